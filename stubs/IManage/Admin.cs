// Stand-in for the document server's administration object model (IMANADMIN) and the client namespaces named in usings.
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using IMANADMIN;

namespace IMANADMIN
{
    /// <summary>
    /// It has no members in this stub, so values reach it only as casts from numbers, unlike the
    /// library's enum, which names its values.
    /// </summary>
    public enum imCustomParentLookups { }

    [ComImport, Guid("1c1f6a0e-2b51-4bf7-9d0a-7e6b3c2a1f01"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface NRTDMS { NRTSessions Sessions { get; } }
    [ComImport, Guid("1c1f6a0e-2b51-4bf7-9d0a-7e6b3c2a1f02"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface NRTSessions { NRTSession Add(string server); }
    [ComImport, Guid("1c1f6a0e-2b51-4bf7-9d0a-7e6b3c2a1f03"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface NRTSession { bool Connected { get; } NRTDatabases Databases { get; } void Login(string userId, string password); void TrustedLogin(); string UserID { get; } }
    [ComImport, Guid("1c1f6a0e-2b51-4bf7-9d0a-7e6b3c2a1f04"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface NRTDatabases { INRTDatabase this[string name] { get; } }
    [ComImport, Guid("0f5d3a52-6c1e-4d7b-9a43-2b8e1c7f4b01"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface INRTDatabase { }
    [ComImport, Guid("1c1f6a0e-2b51-4bf7-9d0a-7e6b3c2a1f05"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface INRTDatabase2
    {
        void InsertChildCustomField(object parentAttribute, string parent, string id, string description, bool enabled);
        void InsertParentCustomField(imCustomParentLookups attribute, string id, string description);
    }

    [ComImport, Guid("1c1f6a0e-2b51-4bf7-9d0a-7e6b3c2a1f06")]
    public class NRTDMSClass : NRTDMS
    {
        public virtual extern NRTSessions Sessions { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] get; }
    }
}

namespace IManage.Store
{
    [Guid("1c1f6a0e-2b51-4bf7-9d0a-7e6b3c2a1f06")]
    public class AdminDms : NRTDMS { public NRTSessions Sessions => TearOff.Wrap<NRTSessions>(new AdminSessions()); }

    public class AdminSessions : NRTSessions { public IMANADMIN.NRTSession Add(string server) => TearOff.Wrap<IMANADMIN.NRTSession>(new AdminSession(server)); }

    public class AdminSession : IMANADMIN.NRTSession
    {
        readonly Session session;
        public AdminSession(string server) { session = new Session(null, server); }
        public bool Connected => session.Connected;
        public string UserID => session.UserID;
        public void Login(string userId, string password) => session.Login(userId, password);
        public void TrustedLogin() => session.TrustedLogin();
        public NRTDatabases Databases => TearOff.Wrap<NRTDatabases>(new AdminDatabases { Session = session });
    }

    public class AdminDatabases : NRTDatabases
    {
        public Session Session;
        public IMANADMIN.INRTDatabase this[string name] => new AdminDatabase(Session.Databases.ItemByName(name).Name);
    }

    public class AdminDatabase : IMANADMIN.INRTDatabase, INRTDatabase2
    {
        readonly string db;
        public AdminDatabase(string db) { this.db = db; }
        public void InsertParentCustomField(imCustomParentLookups attribute, string id, string description) => Insert((int)attribute, null, id, description, true);
        public void InsertChildCustomField(object parentAttribute, string parent, string id, string description, bool enabled)
            => Insert(Convert.ToInt32(parentAttribute) + 1, parent, id, description, enabled);

        void Insert(int attr, string parent, string id, string description, bool enabled) => Disk.Write(d =>
        {
            var lookups = d.Db(db).Lookups;
            lookups.RemoveAll(l => l.Attr == attr && Util.Eq(l.Id, id) && Util.Eq(l.Parent ?? "", parent ?? ""));
            lookups.Add(new LookupRec { Attr = attr, Parent = parent, Id = id, Description = description, Enabled = enabled });
        });
    }
}

namespace IManExt { internal class Placeholder { } }
namespace IManExt2 { internal class Placeholder { } }
