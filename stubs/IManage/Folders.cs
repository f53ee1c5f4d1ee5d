// Stand-in for the document server's object model: workspaces, folders, tabs, search folders, shortcuts, work area lists.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace IManage.Store
{
    public class Folder : IManDocumentFolder, IManDocumentSearchFolder, IManTab, IManWorkspace, IManFolderShortcut
    {
        readonly Session session;
        readonly string db;
        int id;
        FolderRec pending;
        ProfileSearchParams search;

        public Folder(Session session, string db, int id) { this.session = session; this.db = db; this.id = id; }
        public Folder(Session session, string db, FolderRec pending) { this.session = session; this.db = db; this.pending = pending; }

        FolderRec R => pending ?? Disk.Read(d => d.Db(db).Folder(id)) ?? throw Util.Fail("Folder deleted: " + ObjectID);
        void Mut(Action<FolderRec> change) { if (pending != null) change(pending); else Disk.Write(d => change(d.Db(db).Folder(id))); }

        public string ObjectID => db + "!folder:" + id;
        public int FolderID => id;
        public IManObjectType ObjectType => Com<IManObjectType>(new ObjType(R.Kind));
        public string Name { get => R.Name; set => Mut(r => r.Name = value); }
        public string Description { get => R.Description; set => Mut(r => r.Description = value); }
        public IManUser Owner { get => R.Owner == null ? null : new User(R.Owner); set => Mut(r => r.Owner = value?.Name); }
        public string SubType { set => Mut(r => r.SubType = value); }
        public bool Hidden { get => R.Hidden; set => Mut(r => r.Hidden = value); }
        public object View { get => R.View; set => Mut(r => r.View = Util.Str(value)); }
        public string EmailPrefix => R.EmailPrefix;
        public string FullEmail => R.FullEmail;
        public IManDatabase Database => new Database(session, db);
        public bool IsRootLevelFolder => R.Parent == 0;
        public IManFolder Parent => R.Parent == 0 ? null : new Folder(session, db, R.Parent);
        public IManSecurity Security => session.Out<IManSecurity>(new Security(session, () => R.Sec, a => Mut(r => a(r.Sec))));
        public IManAdditionalProperties AdditionalProperties => Com<IManAdditionalProperties>(new PropList(() => R.Props, a => Mut(r => a(r.Props))));
        public IManCustomProperties CustomProperties => new CustomProps(this);
        public IManFolderLocation Location => new FolderLocation(this);
        public IManContents Contents => Com<IManContents>(R.Kind != (int)imObjectType.imDocumentSearchFolder ? new ContentList(session, db, id)
            : new ContentList(session.FindDocuments(R.Databases, new ProfileSearchParams(R.Search).Items)));
        public IManFolders SubFolders => Children(null);
        public IManFolders DocumentFolders => Children(imObjectType.imDocumentFolder);

        public IManWorkspace Workspace
        {
            get
            {
                int root = Disk.Read(d => RootId(d.Db(db), id));
                return Disk.Read(d => d.Db(db).Folder(root)?.Kind) == (int)imObjectType.imWorkspaceFolder ? new Folder(session, db, root) : null;
            }
        }

        public IManFolders Path => new FolderList(session, () => Disk.Read(d =>
        {
            var path = new List<IManFolder>();
            for (var f = d.Db(db).Folder(id); f != null; f = f.Parent == 0 ? null : d.Db(db).Folder(f.Parent)) path.Insert(0, new Folder(session, db, f.Id));
            return path;
        }));

        FolderList Children(imObjectType? kind) => new FolderList(session, () => Disk.Read(d => d.Db(db).Folders
            .Where(f => f.Parent == id && id != 0 && (kind == null || f.Kind == (int)kind)).OrderBy(f => f.Order).ThenBy(f => f.Id)
            .Select(f => (IManFolder)new Folder(session, db, f.Id)).ToList()), this);

        public Folder AddChild(imObjectType kind, string name, string description, bool inheriting, Action<FolderRec> more = null)
        {
            int newId = Disk.Write(d =>
            {
                var parent = d.Db(db).Folder(id) ?? throw Util.Fail("Folder not found: " + ObjectID);
                var f = new FolderRec { Id = d.NextFolder++, Parent = id, Kind = (int)kind, Name = name, Description = description, Owner = session.UserID,
                    Sec = inheriting ? parent.Sec.Copy(true) : new SecRec { Visibility = parent.Sec.Visibility } };
                more?.Invoke(f);
                d.Db(db).Folders.Add(f);
                return f.Id;
            });
            return new Folder(session, db, newId);
        }

        public ManStrings DatabaseNames { get { var s = new StringList(); s.Items.AddRange(R.Databases); return s; } }
        public IManProfileSearchParameters ProfileSearchParameters => search ?? (search = new ProfileSearchParams(R.Search));

        public IManFolder Resolve() => new Folder(session, db, R.Target);
        public IManObjectType TargetType => Com<IManObjectType>(new ObjType(Disk.Read(d => d.Db(db).Folder(R.Target)?.Kind ?? 0)));

        public object GetAttributeByID(imProfileAttributeID attribute) => GetAttributeValueByID(attribute);
        public object GetAttributeValueByID(imProfileAttributeID attribute) => Attribute(db, R.Attrs, (int)attribute);
        public void SetAttributeByID(object attribute, object value)
            => Mut(r => { if (value == null) r.Attrs.Remove(Convert.ToInt32(attribute)); else r.Attrs[Convert.ToInt32(attribute)] = Util.Value(value); });
        /// <summary>
        /// Refresh does nothing here because every getter rereads the store, unlike the library,
        /// whose objects reload from the server.
        /// </summary>
        public void Refresh() { }
        public IManProfileUpdateResult UpdateAllWithResults(string path) => Outcome.Run(Update);

        public void Update()
        {
            if (search != null) Mut(r => r.Search = search.Save());
            if (pending == null) return;
            id = Disk.Write(d =>
            {
                pending.Id = d.NextFolder++;
                d.Db(db).Folders.Add(pending);
                var user = d.User(session.UserID);
                if (user != null) { user.Recent.Remove(db + "!folder:" + pending.Id); user.Recent.Insert(0, db + "!folder:" + pending.Id); }
                return pending.Id;
            });
            pending = null;
        }

        public static object Attribute(string db, Dictionary<int, object> attrs, int attr)
        {
            if (attrs.TryGetValue(attr, out object value)) return value;
            if (attr < 60 || attr > 73) return null;
            int custom = attr < 72 ? attr - 35 : attr - 19;
            string id = Util.Str(Attribute(db, attrs, custom)), parent = custom == 26 || custom == 54 ? Util.Str(Attribute(db, attrs, custom - 1)) : null;
            return id == null ? null : Disk.Read(d => d.Db(db).Lookups.FirstOrDefault(l => l.Attr == custom && Util.Eq(l.Id, id) && Util.Eq(l.Parent ?? "", parent ?? ""))?.Description);
        }

        public static IEnumerable<int> Above(DbRec db, int id)
        {
            for (var f = db.Folder(id); f != null; f = db.Folder(f.Parent)) yield return f.Id;
        }

        public static int RootId(DbRec db, int id)
        {
            for (var f = db.Folder(id); f != null; f = db.Folder(f.Parent)) if (f.Parent == 0) return f.Id;
            return id;
        }

        public static bool Matches(DbRec db, FolderRec f, Param p)
        {
            switch (p.Attr)
            {
                case 1: return Util.Like(f.Id, p.Value);
                case 2: return Util.Like(f.Name, p.Value);
                case 3: return Util.Like(f.Description, p.Value);
                case 4: return Util.Like(f.Owner, p.Value);
                case 5: case 6: return Util.Like(f.SubType, p.Value);
                case 7: return Util.Like(f.Parent, p.Value);
                case 8: return Util.Like(RootId(db, f.Id), p.Value);
                default: return false;
            }
        }

        public static T Com<T>(object managed) where T : class => TearOff.Wrap<T>(managed);

        class CustomProps : IManCustomProperties
        {
            readonly Folder f;
            public CustomProps(Folder f) { this.f = f; }
            public IManCustomProperty ItemByIndex(int index) => new CustomProp { f = f, i = index - 1 };
        }

        class CustomProp : IManCustomProperty
        {
            public Folder f;
            public int i;
            public object Value { get => f.R.Custom[i]; set => f.Mut(r => r.Custom[i] = Util.Str(value)); }
        }

        class FolderLocation : IManFolderLocation
        {
            readonly Folder f;
            public FolderLocation(Folder f) { this.f = f; }
            public int Cell { get => f.R.Cell; set => f.Mut(r => r.Cell = value); }
            public int Order { get => f.R.Order; set => f.Mut(r => r.Order = value); }
        }
    }

    public class FolderList : IManFolders, IManDocumentFolders, IManDocumentSearchFolders, IManTabs
    {
        readonly Func<List<IManFolder>> items;
        readonly Folder parent;
        public FolderList(Session session, List<IManFolder> items) : this(session, () => items) { }
        public FolderList(Session session, Func<List<IManFolder>> items, Folder parent = null) { this.items = items; this.parent = parent; }
        public int Count => items().Count;
        public IManFolder ItemByIndex(int index) => items()[index - 1];
        public IEnumerator GetEnumerator() => items().GetEnumerator();
        Folder Parent => parent ?? throw Util.Fail("Folders cannot be added to this list");
        public IManDocumentFolder AddNewDocumentFolder(string name, string description) => Parent.AddChild(imObjectType.imDocumentFolder, name, description, false);
        public IManDocumentFolder AddNewDocumentFolderInheriting(string name, string description) => Parent.AddChild(imObjectType.imDocumentFolder, name, description, true);
        public IManTab AddNewTab(string name, string description) => Parent.AddChild(imObjectType.imTabFolder, name, description, false);
        public IManTab AddNewTabInheriting(string name, string description) => Parent.AddChild(imObjectType.imTabFolder, name, description, true);
        public IManDocumentSearchFolder AddNewDocumentSearchFolder(string name, string description, ManStrings databases, IManProfileSearchParameters parameters)
            => AddSearch(name, description, databases, parameters, false);
        public IManDocumentSearchFolder AddNewDocumentSearchFolderInheriting(string name, string description, ManStrings databases, IManProfileSearchParameters parameters)
            => AddSearch(name, description, databases, parameters, true);
        IManDocumentSearchFolder AddSearch(string name, string description, ManStrings databases, IManProfileSearchParameters parameters, bool inheriting)
            => Parent.AddChild(imObjectType.imDocumentSearchFolder, name, description, inheriting, f =>
            {
                f.Databases = StringList.Of(databases).ToList();
                f.Search = ProfileSearchParams.Of(parameters).Select(p => new Prop(p.Attr.ToString(), p.Value)).ToList();
            });
    }

    public class ObjType : IManObjectType
    {
        readonly int kind;
        public ObjType(int kind) { this.kind = kind; }
        public imObjectType ObjectType => (imObjectType)kind;
        public bool SupportsType(imObjectType type) => (int)type == kind;
    }

    public class TabContents : IManTabContents { public IManTab Tab { get; set; } }

    public class Security : IManSecurity
    {
        readonly Session session;
        readonly Func<SecRec> get;
        readonly Action<Action<SecRec>> mut;
        public Security(Session session, Func<SecRec> get, Action<Action<SecRec>> mut) { this.session = session; this.get = get; this.mut = mut; }
        public object DefaultVisibility
        {
            get => (imSecurityType)get().Visibility;
            set { int v = Convert.ToInt32(value); if (v != 0) mut(s => s.Visibility = v); }
        }
        public bool Inherited => get().Inherited;
        public IManUserACLs UserACLs => session.Out<IManUserACLs>(new AclList(() => get().Users, a => mut(s => a(s.Users)), false));
        public IManGroupACLs GroupACLs => session.Out<IManGroupACLs>(new AclList(() => get().Groups, a => mut(s => a(s.Groups)), true));
    }

    public class AclList : IManUserACLs, IManGroupACLs
    {
        readonly Func<List<Prop>> get;
        public readonly Action<Action<List<Prop>>> Mut;
        readonly bool groups;
        public AclList(Func<List<Prop>> get, Action<Action<List<Prop>>> mut, bool groups) { this.get = get; Mut = mut; this.groups = groups; }
        public void Add(string name, imAccessRight right) => Mut(l => { l.RemoveAll(p => Util.Eq(p.Name, name)); l.Add(new Prop(name, ((int)right).ToString())); });
        public void Clear() => Mut(l => l.Clear());
        public bool Contains(string name) => get().Any(p => Util.Eq(p.Name, name));
        public int Count => get().Count;
        Acl Item(string name) => Contains(name) ? new Acl(this, get().First(p => Util.Eq(p.Name, name)).Name, groups) : throw Util.Fail("No access entry for " + name);
        IManUserACL IManUserACLs.ItemByName(string name) => Item(name);
        IManGroupACL IManGroupACLs.ItemByName(string name) => Item(name);
        public IEnumerator GetEnumerator() => get().Select(p => new Acl(this, p.Name, groups)).ToList().GetEnumerator();
        public string Right(string name) => get().First(p => Util.Eq(p.Name, name)).Value;
    }

    public class Acl : IManUserACL, IManGroupACL
    {
        readonly AclList list;
        readonly string name;
        readonly bool group;
        public Acl(AclList list, string name, bool group) { this.list = list; this.name = name; this.group = group; }
        public IManUser User => group ? null : Folder.Com<IManUser>(new User(name));
        public IManGroup Group => group ? Folder.Com<IManGroup>(new Group(name)) : null;
        public imAccessRight Right
        {
            get => (imAccessRight)int.Parse(list.Right(name));
            set => list.Mut(l => l.First(p => Util.Eq(p.Name, name)).Value = ((int)value).ToString());
        }
    }

    public class PropList : IManAdditionalProperties
    {
        readonly Func<List<Prop>> get;
        readonly Action<Action<List<Prop>>> mut;
        public PropList(Func<List<Prop>> get, Action<Action<List<Prop>>> mut) { this.get = get; this.mut = mut; }
        public void Add(string name, string value) => mut(l => { var p = l.FirstOrDefault(x => x.Name == name); if (p != null) p.Value = value; else l.Add(new Prop(name, value)); });
        public bool ContainsByName(string name) => get().Any(p => p.Name == name);
        public int Count => get().Count;
        public IManAdditionalProperty ItemByIndex(int index) => Folder.Com<IManAdditionalProperty>(new PropItem(this, get()[index - 1].Name));
        public IManAdditionalProperty ItemByName(string name) => ContainsByName(name) ? Folder.Com<IManAdditionalProperty>(new PropItem(this, name)) : throw Util.Fail("No property " + name);
        public IEnumerator GetEnumerator() => get().Select(p => new PropItem(this, p.Name)).ToList().GetEnumerator();

        class PropItem : IManAdditionalProperty
        {
            readonly PropList list;
            public PropItem(PropList list, string name) { this.list = list; Name = name; }
            public string Name { get; }
            public string Value { get => list.get().FirstOrDefault(p => p.Name == Name)?.Value; set => list.Add(Name, value); }
        }
    }

    public class WorkAreaFolder : IManFolder
    {
        readonly Session session;
        readonly string kind;
        public WorkAreaFolder(Session session, string kind) { this.session = session; this.kind = kind; }
        public string ObjectID => "!workarea:" + kind;
        public IManObjectType ObjectType => Folder.Com<IManObjectType>(new ObjType((int)(kind == "favorites" ? imObjectType.imFavoritesFolder
            : kind == "subscriptions" ? imObjectType.imSubscriptionFolder : imObjectType.imDocumentFolder)));
        public string Name => kind;
        public string Description => kind;
        public IManUser Owner => new User(session.UserID);
        public IManDatabase Database => Disk.Read(d => d.Dbs.Select(db => new Database(session, db.Name)).FirstOrDefault());
        public int FolderID => 0;
        public bool IsRootLevelFolder => true;
        public IManFolder Parent => null;
        public IManWorkspace Workspace => null;
        public IManFolders Path => new FolderList(session, new List<IManFolder> { this });
        public IManSecurity Security { get { var s = new SecRec { Visibility = (int)imSecurityType.imPrivate }; return new Security(session, () => s, a => a(s)); } }
        public bool Hidden { get => false; set { } }
        public object View { get => null; set { } }
        public string EmailPrefix => null;
        public string FullEmail => null;
        public IManFolderLocation Location => null;
        public IManCustomProperties CustomProperties => null;
        public IManAdditionalProperties AdditionalProperties { get { var l = new List<Prop>(); return new PropList(() => l, a => a(l)); } }
        UserRec U(Data d) => d.User(session.UserID) ?? new UserRec();

        public IManFolders SubFolders => new FolderList(session, () => kind != "recent" ? new List<IManFolder>()
            : Disk.Read(d => U(d).Recent.ToList()).Select(id => { try { return session.Resolve(id) as IManFolder; } catch { return null; } }).Where(f => f != null).ToList());

        public IManContents Contents => new ContentList(kind == "checkedout"
            ? Disk.Read(d => d.Dbs.SelectMany(db => db.Docs.Where(x => Util.Eq(x.InUseBy, session.UserID)).Select(x => new Document(session, db.Name, Disk.Clone(x)))).ToList())
            : kind == "worklist" ? Disk.Read(d => U(d).Worklist.ToList()).Select(id => { try { return session.Resolve(id) as Document; } catch { return null; } }).Where(x => x != null).ToList()
            : new List<Document>());
    }
}
