// Stand-in for the document server's object model: the DMS, sessions, databases, work area, users, searches.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using IManage.Store;

namespace IManage
{
    /// <summary>
    /// Models the document server's object model over records kept in Disk, read and written
    /// through Disk.Read and Disk.Write. A ManDMSClass owns a SessionList; Session.Login finds or
    /// adds the user record and marks the session connected, and GetObjectByID and
    /// GetTabWithContentsBySID go through the first connected session, failing when none is.
    /// Session.Resolve splits an id at its last '!' and the first ':' after it, so
    /// "Db!document:12,3" gives database "Db", kind "document" and key "12,3", and then builds a
    /// Document, Folder or WorkAreaFolder from it. The searches keep only databases named in the
    /// given StringList, test each record against every unwrapped parameter or query, and fall back
    /// to an empty list when an argument does not unwrap. A session under ManDMSComClass passes
    /// what Out returns through TearOff.Wrap.
    /// </summary>
    public class ManDMSClass : ManDMS
    {
        static ManDMSClass() { Activation.ComActivator.EnsureRegistered(); }
        readonly SessionList sessions;
        public ManDMSClass() { sessions = new SessionList(this); }
        public string ApplicationName { get; set; }
        public IManSessions Sessions => sessions;
        public IManFolderSearchParameters CreateFolderSearchParameters() => new FolderSearchParams();
        public IManProfileSearchParameters CreateProfileSearchParameters() => new ProfileSearchParams();
        public IManWorkspaceSearchParameters CreateWorkspaceSearchParameters() => new FolderSearchParams();
        public object GetObjectByID(string id) => Current.Out<object>(Current.Resolve(id));
        public IManTabContents GetTabWithContentsBySID(string id) => new TabContents { Tab = (IManTab)Current.Resolve(id) };
        Session Current => sessions.Items.FirstOrDefault(s => s.Connected) ?? throw Util.Fail("No connected session");
    }

    // what a COM client activates (VelteTix.Core.Worksite's `new ManDMS()`): as the server does, its session hands its objects out as COM objects
    [Guid("3e0f6a27-94c1-4d8b-b5a2-71c9e8d40f13")]
    public class ManDMSComClass : ManDMSClass { }

    [ComImport, Guid("3e0f6a27-94c1-4d8b-b5a2-71c9e8d40f13")]
    public class ManDMSCom { }

    [ComImport, Guid("7c2d0b6c-d65b-fea5-5b81-3ea4944591fa")]
    public class ManStringsClass : ManStrings
    {
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] public virtual extern void Add(string value);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] public virtual extern bool Contains(string value);
    }

    [ComImport, Guid("ee5e3cd6-30aa-8bf6-b264-21bd0f1ebf21")]
    public class ManAndQueryClass { }
}

namespace IManage.Store
{
    [Guid("7c2d0b6c-d65b-fea5-5b81-3ea4944591fa")]
    public class StringList : ManStrings
    {
        public readonly List<string> Items = new List<string>();
        public void Add(string value) => Items.Add(value);
        public bool Contains(string value) => Items.Any(i => Util.Eq(i, value));
        public static List<string> Of(object strings) => Util.Unwrap<StringList>(strings)?.Items ?? new List<string>();
    }

    [Guid("ee5e3cd6-30aa-8bf6-b264-21bd0f1ebf21")]
    public class AndQuery : ManAndQuery, IManQueries
    {
        public readonly List<FieldQuery> Items = new List<FieldQuery>();
        public IManFieldQuery AddFieldQuery(imProfileAttributeID attribute) { var q = new FieldQuery { Attr = (int)attribute }; Items.Add(q); return q; }
        public IManQueries Values => this;
        public int Count => Items.Count;
    }

    public class FieldQuery : IManFieldQuery
    {
        public int Attr;
        public readonly StringList List = new StringList();
        public ManStrings Values => List;
    }

    public class Param : IManProfileSearchParameter, IManFolderSearchParameter { public int Attr; public string Value { get; set; } }

    public class ProfileSearchParams : IManProfileSearchParameters
    {
        public readonly List<Param> Items;
        public ProfileSearchParams(IEnumerable<Prop> saved = null) { Items = (saved ?? new Prop[0]).Select(p => new Param { Attr = int.Parse(p.Name), Value = p.Value }).ToList(); }
        public void Add(object attribute, string value) => Items.Add(new Param { Attr = Convert.ToInt32(attribute), Value = value });
        public bool Contains(imProfileAttributeID attribute) => Items.Any(p => p.Attr == (int)attribute);
        public IManProfileSearchParameter ItemByAttribute(imProfileAttributeID attribute) => Items.FirstOrDefault(p => p.Attr == (int)attribute) ?? throw Util.Fail("Parameter not found");
        public List<Prop> Save() => Items.Select(p => new Prop(p.Attr.ToString(), p.Value)).ToList();
        public static List<Param> Of(object parameters) => Util.Unwrap<ProfileSearchParams>(parameters)?.Items ?? new List<Param>();
    }

    public class FolderSearchParams : IManFolderSearchParameters, IManWorkspaceSearchParameters
    {
        public readonly List<Param> Items = new List<Param>();
        public void Add(imFolderAttributeID attribute, string value) => Items.Add(new Param { Attr = (int)attribute, Value = value });
        public bool Contains(imFolderAttributeID attribute) => Items.Any(p => p.Attr == (int)attribute);
        public IManFolderSearchParameter ItemByAttribute(imFolderAttributeID attribute) => Items.FirstOrDefault(p => p.Attr == (int)attribute) ?? throw Util.Fail("Parameter not found");
        public static List<Param> Of(object parameters) => Util.Unwrap<FolderSearchParams>(parameters)?.Items ?? new List<Param>();
    }

    public class SessionList : IManSessions
    {
        readonly ManDMSClass dms;
        public readonly List<Session> Items = new List<Session>();
        public SessionList(ManDMSClass dms) { this.dms = dms; }
        public IManSession Add(string server) { var s = new Session(dms, server); Items.Add(s); return TearOff.Wrap<IManSession>(s); }
        public void Clear() { foreach (var s in Items) s.Connected = false; Items.Clear(); }
    }

    public class Session : IManSession, NRTSession
    {
        public Session(IManDMS dms, string server) { DMS = dms; Alias = server; }
        public string Alias { get; }
        public IManDMS DMS { get; }
        public bool Connected { get; set; }
        public string UserID { get; private set; }
        public bool AllVersions { get; set; }
        public int MaxRowsForSearch { get; set; }
        public int MaxRowsNonSearch { get; set; }
        public IManDatabases Databases => TearOff.Wrap<IManDatabases>(new DatabaseList(Disk.Read(d => d.Dbs.Select(db => new Database(this, db.Name)).ToList()), this));
        public IManWorkArea WorkArea => new WorkArea(this);
        public T Out<T>(object managed) where T : class => DMS is ManDMSComClass ? TearOff.Wrap<T>(managed) : (T)managed;
        public void InvalidateDatabaseMembers() { }
        public void TrustedLogin() => Login(Environment.UserName, null);

        public void Login(string userId, string password)
        {
            Disk.Write(d =>
            {
                var u = d.User(userId);
                if (u == null) d.Users.Add(u = new UserRec { Name = userId, FullName = userId, Password = password });
                else if (password != null && u.Password != null && u.Password != password) throw Util.Fail("Login failed for " + userId);
                UserID = u.Name;
            });
            Connected = true;
        }

        public object Resolve(string id)
        {
            int bang = id?.LastIndexOf('!') ?? -1, colon = id?.IndexOf(':', bang + 1) ?? -1;
            if (bang < 0 || colon < 0) throw Util.Fail("Invalid object id " + id);
            string db = id.Substring(0, bang), kind = id.Substring(bang + 1, colon - bang - 1), key = id.Substring(colon + 1);
            if (kind == "workarea") return new WorkAreaFolder(this, key);
            object found = Disk.Read<object>(d =>
            {
                var dbRec = d.Db(db);
                if (dbRec == null) return null;
                if (kind == "document")
                {
                    var parts = key.Split(',');
                    var doc = dbRec.Doc(int.Parse(parts[0]), int.Parse(parts[1]));
                    return doc == null ? null : new Document(this, dbRec.Name, Disk.Clone(doc));
                }
                return kind == "folder" && dbRec.Folder(int.Parse(key)) != null ? new Folder(this, dbRec.Name, int.Parse(key)) : null;
            });
            return found ?? throw Util.Fail("Object not found: " + id);
        }

        public IManContents SearchDocuments(ManStrings databases, IManProfileSearchParameters parameters, bool flag)
            => new ContentList(FindDocuments(StringList.Of(databases), ProfileSearchParams.Of(parameters), flag));

        public List<Document> FindDocuments(List<string> dbs, List<Param> ps, bool recursive = false)
        {
            var docs = Disk.Read(d => d.Dbs.Where(db => dbs.Any(n => Util.Eq(n, db.Name))).SelectMany(db => db.Docs
                .Where(doc => AllVersions || doc.Version == db.Docs.Where(x => x.Number == doc.Number).Max(x => x.Version))
                .Where(doc => ps.All(p => DocMatches(db, doc, p, recursive)))
                .Select(doc => new Document(this, db.Name, Disk.Clone(doc)))).ToList());
            return MaxRowsForSearch > 0 ? docs.Take(MaxRowsForSearch).ToList() : docs;
        }

        static bool DocMatches(DbRec db, DocRec doc, Param p, bool recursive)
        {
            switch (p.Attr)
            {
                case 0: return Util.Like(db.Name, p.Value);
                case 1: return Util.Like(doc.Number, p.Value);
                case 2: return Util.Like(doc.Version, p.Value);
                case 19: return Util.Like(doc.InUseBy, p.Value);
                case 89: // the containing folder (by id or object id), or with a recursive search any folder above it
                    return db.Links.Where(l => l.Doc == doc.Key).Any(l => Folder.Above(db, l.Folder).Take(recursive ? int.MaxValue : 1)
                        .Any(f => Util.Like(f, p.Value) || Util.Like(db.Name + "!folder:" + f, p.Value)));
                case (int)imProfileAttributeID.imProfileFolderID:
                    return db.Links.Where(l => l.Doc == doc.Key).Any(l => Util.Like(l.Folder, p.Value) || Util.Like(Folder.RootId(db, l.Folder), p.Value));
                default: return Util.Like(doc.Attr(p.Attr), p.Value);
            }
        }

        public IManFolders SearchWorkspaces(ManStrings databases, IManProfileSearchParameters profileParameters, IManWorkspaceSearchParameters workspaceParameters)
        {
            var dbs = StringList.Of(databases);
            var ps = ProfileSearchParams.Of(profileParameters);
            var ws = FolderSearchParams.Of(workspaceParameters);
            return new FolderList(this, Disk.Read(d => d.Dbs.Where(db => dbs.Any(n => Util.Eq(n, db.Name))).SelectMany(db => db.Folders
                .Where(f => f.Kind == (int)imObjectType.imWorkspaceFolder && ws.All(p => Folder.Matches(db, f, p))
                    && ps.All(p => Util.Like(p.Attr == 5 ? f.Owner : f.Attrs.TryGetValue(p.Attr, out object v) ? v : null, p.Value)))
                .Select(f => (IManFolder)new Folder(this, db.Name, f.Id))).ToList()));
        }
    }

    public class DatabaseList : IManDatabases
    {
        readonly List<Database> items;
        readonly Session session;
        public DatabaseList(List<Database> items, Session session) { this.items = items; this.session = session; }
        public IEnumerator GetEnumerator() => items.GetEnumerator();

        // a database comes into being the first time it is opened by name
        public IManDatabase ItemByName(string name)
        {
            if (string.IsNullOrEmpty(name)) throw Util.Fail("Database name missing");
            return new Database(session, Disk.Write(d => (d.Db(name) ?? Add(d, new DbRec { Name = name })).Name));
        }

        static DbRec Add(Data d, DbRec db) { d.Dbs.Add(db); return db; }
    }

    public class Database : IManDatabase, INRTDatabase
    {
        readonly Session session;
        public Database(Session session, string name) { this.session = session; Name = name; }
        public string Name { get; }
        public IManSession Session => session;
        public IManDocument CreateDocument() => new Document(session, Name, null);
        public IManWorkspace CreateWorkspace() => new Folder(session, Name, new FolderRec { Kind = (int)imObjectType.imWorkspaceFolder, Owner = session.UserID });
        public IManDocument GetDocument(int number, int version) => (IManDocument)session.Resolve(Name + "!document:" + number + "," + version);
        public IManUser GetUser(string userId) => Disk.Read(d => d.User(userId)) == null ? null : new User(userId);

        public IManCustomAttributes SearchCustomAttributes(string value, object attribute, object searchType = null, object scope = null, bool flag = true)
            => Lookups(Name, Convert.ToInt32(attribute), null, value, searchType, scope);

        public static CustomAttributeList Lookups(string db, int attr, string parent, string value, object searchType, object scope)
            => new CustomAttributeList(Disk.Read(d => d.Db(db).Lookups
                .Where(l => l.Attr == attr && Util.Eq(l.Parent ?? "", parent ?? "") && Util.InScope(l.Enabled, scope) && Util.Matches(value, l.Id, l.Description, searchType))
                .OrderBy(l => l.Id, StringComparer.OrdinalIgnoreCase).Select(l => new CustomAttribute(db, l)).ToList()));

        public IManDocumentClasses SearchDocumentClasses(string value, object searchType, bool flag = true)
            => new DocumentClassList(DocumentClass.All(Name, null).Where(c => Util.Matches(value, c.ID, c.Description, searchType)));

        public IManDocumentTypes SearchDocumentTypes(string value, object searchType, bool flag)
            => new DocumentTypeList(Disk.Read(d => d.Db(Name).Docs.Where(x => x.Attr(7) != null).GroupBy(x => Util.Str(x.Attr(7)), StringComparer.OrdinalIgnoreCase)
                .Select(g => new DocumentType(g.Key, g.Last().Ext)).ToList()).Where(t => Util.Matches(value, t.ID, t.Description, searchType)).ToList());

        public IManUsers SearchUsers(string value, object searchType, bool flag)
            => new UserList(Disk.Read(d => d.Users.Where(u => Util.Matches(value, u.Name, u.FullName, searchType)).Select(u => new User(u.Name)).ToList()));
    }

    public class User : IManUser, INRTUser
    {
        public User(string name) { Name = name; }
        public string Name { get; }
        string P(string key) => Disk.Read(d => d.User(Name)?.Props.FirstOrDefault(p => p.Name == key)?.Value);
        public string FullName => Disk.Read(d => d.User(Name)?.FullName) ?? Name;
        public string Custom1 => P("Custom1");
        public string Custom2 => P("Custom2");
        public string Custom3 => P("Custom3");
        public string DomainName => P("DomainName");
        public string Email => P("Email");
        public string Email2 => P("Email2");
        public string Email3 => P("Email3");
        public string Email4 => P("Email4");
        public string Email5 => P("Email5");
        public string Extension => P("Extension");
        public string Fax => P("Fax");
        public string Location => P("Location");
        public string Mobile => P("Mobile");
        public string Other => P("Other");
        public string Pager => P("Pager");
        public string Phone => P("Phone");
    }

    public class UserList : IManUsers
    {
        readonly List<User> items;
        public UserList(List<User> items) { this.items = items; }
        public IEnumerator GetEnumerator() => items.GetEnumerator();
    }

    public class Group : IManGroup { public Group(string name) { Name = name; } public string Name { get; } }

    public class CustomAttribute : IManCustomAttribute
    {
        readonly string db;
        readonly LookupRec rec;
        public CustomAttribute(string db, LookupRec rec) { this.db = db; this.rec = rec; }
        public string ID => rec.Id;
        public string Name => rec.Id;
        public string Description => rec.Description;
        public bool Enabled => rec.Enabled;
        public imProfileAttributeID Type => (imProfileAttributeID)rec.Attr;
        public IManCustomAttributes GetChildList(string value, object searchType = null, object scope = null, bool flag = true)
            => Database.Lookups(db, rec.Attr + 1, rec.Id, value, searchType, scope);
    }

    public class CustomAttributeList : IManCustomAttributes
    {
        readonly List<CustomAttribute> items;
        public CustomAttributeList(List<CustomAttribute> items) { this.items = items; }
        public int Count => items.Count;
        public IManCustomAttribute ItemByIndex(int index) => items[index - 1];
        public IEnumerator GetEnumerator() => items.GetEnumerator();
    }

    public class DocumentClass : IManDocumentClass
    {
        readonly string db;
        public DocumentClass(string db, string id, DocumentClass parent) { this.db = db; ID = id; Parent = parent; }
        public string ID { get; }
        public string Name => ID;
        public string Description => ID;
        public IManDocumentClass Parent { get; }
        public bool SubClassRequired => false;
        public IManDocumentClasses GetSubClasses(string value, imSearchAttributeType searchType, bool flag)
            => new DocumentClassList(All(db, this).Where(c => Util.Matches(value, c.ID, c.Description, searchType)));

        // classes and sub-classes are those the stored documents carry
        public static List<DocumentClass> All(string db, DocumentClass parent) => Disk.Read(d => d.Db(db).Docs
            .Where(x => x.Attr(parent == null ? 8 : 9) != null && (parent == null || Util.Eq(Util.Str(x.Attr(8)), parent.ID)))
            .Select(x => Util.Str(x.Attr(parent == null ? 8 : 9))).Distinct(StringComparer.OrdinalIgnoreCase)
            .Select(id => new DocumentClass(db, id, parent)).ToList());
    }

    public class DocumentClassList : IManDocumentClasses
    {
        readonly List<DocumentClass> items;
        public DocumentClassList(IEnumerable<DocumentClass> items) { this.items = items.ToList(); }
        public int Count => items.Count;
        public IManDocumentClass ItemByIndex(int index) => items[index - 1];
        public IEnumerator GetEnumerator() => items.GetEnumerator();
    }

    public class DocumentType : IManDocumentType
    {
        public DocumentType(string id, string extension) { ID = id; ApplicationExtension = extension; }
        public string ID { get; }
        public string Name => ID;
        public string Description => ID;
        public string ApplicationExtension { get; }
    }

    public class DocumentTypeList : IManDocumentTypes
    {
        readonly List<DocumentType> items;
        public DocumentTypeList(List<DocumentType> items) { this.items = items; }
        public int Count => items.Count;
        public IManDocumentType Item(int index) => items[index - 1];
        public IEnumerator GetEnumerator() => items.GetEnumerator();
    }

    public class WorkArea : IManWorkArea
    {
        readonly Session session;
        public WorkArea(Session session) { this.session = session; }
        public IManFolder CheckedOutList => new WorkAreaFolder(session, "checkedout");
        public IManFolder FavoritesFolder => new WorkAreaFolder(session, "favorites");
        public IManFolder RecentWorkspaces => new WorkAreaFolder(session, "recent");
        public IManFolder SubscriptionFolder => new WorkAreaFolder(session, "subscriptions");
        public IManFolder Worklist => new WorkAreaFolder(session, "worklist");

        public IManFolders SearchFolders(ManStrings databases, IManFolderSearchParameters parameters)
            => SearchProfiledFoldersEx(databases, null, parameters);

        public IManFolders SearchProfiledFoldersEx(ManStrings databases, ManAndQuery query, IManFolderSearchParameters parameters)
        {
            var dbs = StringList.Of(databases);
            var ps = FolderSearchParams.Of(parameters);
            var qs = Util.Unwrap<AndQuery>(query)?.Items ?? new List<FieldQuery>();
            return new FolderList(session, Disk.Read(d => d.Dbs.Where(db => dbs.Any(n => Util.Eq(n, db.Name))).SelectMany(db => db.Folders
                .Where(f => f.Kind != (int)imObjectType.imWorkspaceFolder && ps.All(p => Folder.Matches(db, f, p))
                    && qs.All(q => q.List.Items.Any(v => Util.Like(f.Props.FirstOrDefault(p => p.Name == "iMan___" + q.Attr)?.Value, v))))
                .Select(f => (IManFolder)new Folder(session, db.Name, f.Id))).ToList()));
        }
    }
}
