// Stand-ins for the document client's dialogs (IManFileSaveDlgClass, UsrGrpSecurityDlgClass), without a window:
// the save dialog files its file with the profile values it was given, the security dialog carries the ACLs it was
// preset with to the command that uses it.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using IManage;
using IMANEXT2Lib;
using IMANEXTLib;

namespace IManExt.StandIn
{
    [Guid("E542FDFC-F2F4-48A8-832C-098C8DD8CF72")]
    public class FileSaveDialog : IIManFileSaveDlg
    {
        readonly Dictionary<imProfileAttributeID, object> profile = new Dictionary<imProfileAttributeID, object>();
        public string FileName { private get; set; }
        /// <summary>
        /// The owner window handle is discarded, because this stub opens no window; the client's
        /// dialog uses it to parent its window.
        /// </summary>
        public int WindowHandle { set { } }
        public void SetAttributeValueByID(imProfileAttributeID id, object newVal, bool flag) => profile[id] = newVal;
        public object GetAttributeByID(imProfileAttributeID field) => profile.TryGetValue(field, out object value) ? value : null;
        /// <summary>
        /// Files the document at once without showing anything, whereas the client's dialog first
        /// shows a window to the user.
        /// </summary>
        public void Show(int hwndParent) => SaveFile();

        // files into the first folder of the workspace whose client/matter (Custom1/Custom2) match the profile, else
        // unfiled into the profile's database (or the first one); answers the new document's id, null when nothing
        // could take it
        public string SaveFile()
        {
            IManSession session = new ManDMSClass().Sessions.Add(Environment.MachineName);
            session.TrustedLogin();
            string dbName = Value(imProfileAttributeID.imProfileDatabase) as string;
            var names = new ManStringsClass();
            foreach (IManDatabase db in session.Databases) if (dbName == null || string.Equals(dbName, db.Name, StringComparison.OrdinalIgnoreCase)) names.Add(db.Name);
            IManFolder folder = null;
            if (Value(imProfileAttributeID.imProfileCustom1) is string client)
            {
                IManProfileSearchParameters search = session.DMS.CreateProfileSearchParameters();
                search.Add(imProfileAttributeID.imProfileCustom1, client);
                if (Value(imProfileAttributeID.imProfileCustom2) is string matter) search.Add(imProfileAttributeID.imProfileCustom2, matter);
                var workspace = session.SearchWorkspaces(names, search, session.DMS.CreateWorkspaceSearchParameters()).Cast<IManWorkspace>().FirstOrDefault();
                folder = workspace?.DocumentFolders.Cast<IManFolder>().FirstOrDefault() ?? (IManFolder)workspace;
            }
            foreach (IManDatabase db in session.Databases) { dbName = dbName ?? db.Name; break; }
            if (folder == null && dbName == null) return null;
            IManDocument doc = folder != null ? ((IManDocuments2)folder.Contents).CreateDocument() : session.Databases.ItemByName(dbName).CreateDocument();
            if (Value(imProfileAttributeID.imProfileDescription) == null) doc.SetAttributeByID(imProfileAttributeID.imProfileDescription, Path.GetFileNameWithoutExtension(FileName));
            foreach (var attribute in profile.Where(p => p.Key != imProfileAttributeID.imProfileDatabase)) doc.SetAttributeByID(attribute.Key, attribute.Value);
            IManCheckinResult result = doc.CheckInExWithResults(FileName, imCheckinDisposition.imCheckinLeaveAsIs, imCheckinOptions.imCheckinOptionDefaults,
                imHistEvent.imHistEventImport, "IManFileSaveDlg", null, Environment.MachineName);
            if (!result.Succeeded) throw new COMException(result.ErrorMessage, unchecked((int)0x80004005));
            return doc.ObjectID;
        }

        object Value(imProfileAttributeID id) => GetAttributeByID(id) is object v && !(v is string s && s.Length == 0) ? v : null;
    }

    [Guid("5AECD6FA-7FE5-11D2-A6E4-0060083A942D")]
    public class SecurityDialog : UsrGrpSecurityDlg
    {
        object users, userRights, groups, groupRights;
        public object UserNameArray { set => users = value; }
        public object UserAccessRightsArray { set => userRights = value; }
        public object GroupNameArray { set => groups = value; }
        public object GroupAccessRightsArray { set => groupRights = value; }
        /// <summary>
        /// Shows nothing, so the preset arrays reach ApplyTo unedited; the client's dialog opens a
        /// window where the user can change them.
        /// </summary>
        public void Show(int ParentWindow) { }

        public void ApplyTo(IManSecurity security)
        {
            if (users != null) Apply(users, userRights, security.UserACLs.Clear, security.UserACLs.Add);
            if (groups != null) Apply(groups, groupRights, security.GroupACLs.Clear, security.GroupACLs.Add);
        }

        static void Apply(object names, object rights, Action clear, Action<string, imAccessRight> add)
        {
            clear();
            var n = ((IEnumerable)names).Cast<object>().ToList();
            var r = ((IEnumerable)rights).Cast<object>().ToList();
            for (int i = 0; i < n.Count; i++) add(Convert.ToString(n[i]), (imAccessRight)Convert.ToInt32(r[i]));
        }
    }
}
