// Stand-in for the document server's object model: documents (profiles, versions, stored files, check-out/check-in,
// copies, related documents), folder contents and update results.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace IManage.Store
{
    public class Document : IManDocument, NRTDocument, IManObject
    {
        readonly Session session;
        readonly string db;
        readonly DocRec rec;
        bool isNew;
        public int PendingFolder;

        public Document(Session session, string db, DocRec rec) { this.session = session; this.db = db; isNew = rec == null; this.rec = rec ?? new DocRec(); }

        public string ObjectID => db + "!document:" + rec.Number + "," + rec.Version;
        public string ID => ObjectID;
        public bool HasObjectID => !isNew;
        public int Number => rec.Number;
        public int Version => rec.Version;
        public IManObjectType ObjectType => Folder.Com<IManObjectType>(new ObjType((int)imObjectType.imDocument));
        public IManDatabase Database => new Database(session, db);
        public string Description => Util.Str(rec.Attr(3));
        public string Name => Util.Str(rec.Attr(4)) ?? Description;
        public string Comment => Util.Str(rec.Attr(24));
        public string Extension => rec.Ext;
        public IManUser Author => UserOf(5);
        public IManUser Operator => UserOf(6);
        public bool CheckedOut => rec.InUseBy != null;
        public IManUser InUseBy => CheckedOut ? new User(rec.InUseBy) : null;
        IManUser UserOf(int attr) => rec.Attr(attr) == null ? null : new User(Util.Str(rec.Attr(attr)));
        public IManDocumentClass Class => rec.Attr(8) == null ? null : new DocumentClass(db, Util.Str(rec.Attr(8)), null);
        public IManDocumentClass SubClass => rec.Attr(9) == null ? null : new DocumentClass(db, Util.Str(rec.Attr(9)), (DocumentClass)Class);
        public IManDocumentType Type => rec.Attr(7) == null ? null : new DocumentType(Util.Str(rec.Attr(7)), rec.Ext);
        public IManSecurity Security => session.Out<IManSecurity>(new Security(session, () => rec.Sec, a => a(rec.Sec)));
        public IManRelatedDocuments RelatedDocuments => new Related(this);

        public IManFolders Folders => session.Out<IManFolders>(new FolderList(session, Disk.Read(d => d.Db(db).Links.Where(l => l.Doc == rec.Key)
            .Select(l => (IManFolder)new Folder(session, db, l.Folder)).ToList())));

        public IManDocument LatestVersion => Disk.Read(d => new Document(session, db, Disk.Clone(d.Db(db).Docs.Where(x => x.Number == rec.Number).OrderBy(x => x.Version).Last())));
        NRTDocument NRTDocument.LatestVersion => (NRTDocument)LatestVersion;

        public object GetAttributeValueByID(imProfileAttributeID attribute)
        {
            switch ((int)attribute)
            {
                case 0: return db;
                case 1: return rec.Number;
                case 2: return rec.Version;
                case 19: return rec.InUseBy;
                default: return Folder.Attribute(db, rec.Attrs, (int)attribute);
            }
        }

        public void SetAttributeByID(object attribute, object value)
        {
            int attr = Convert.ToInt32(attribute);
            if (value == null) rec.Attrs.Remove(attr); else rec.Attrs[attr] = Util.Value(value);
        }

        DocRec Stored(Data d) => (isNew ? null : d.Db(db).Doc(rec.Number, rec.Version)) ?? throw Util.Fail("Document not found: " + ObjectID);
        string StoredFile => System.IO.Path.Combine(Disk.Dir, Disk.Read(d => Stored(d).File) ?? throw Util.Fail("Document has no content: " + ObjectID));

        public void Update() => Disk.Write(d =>
        {
            var s = Stored(d);
            rec.Attrs[(int)imProfileAttributeID.imEditProfileDate] = DateTime.Now;
            s.Attrs = Disk.Clone(rec.Attrs);
            s.Sec = rec.Sec.Copy(rec.Sec.Inherited);
        });

        public IManProfileUpdateResult UpdateWithResults() => session.Out<IManProfileUpdateResult>(Outcome.Run(Update));

        public void CheckOut(string path, imCheckOutOptions options, object dueDate, object comments)
        {
            Disk.Write(d =>
            {
                var s = Stored(d);
                if (s.InUseBy != null && !Util.Eq(s.InUseBy, session.UserID)) throw Util.Fail("Document is checked out by " + s.InUseBy);
                if (File.Exists(path) && ((int)options & 1) == 0) throw Util.Fail("File exists: " + path);
                Directory.CreateDirectory(System.IO.Path.GetDirectoryName(System.IO.Path.GetFullPath(path)));
                File.Copy(System.IO.Path.Combine(Disk.Dir, s.File), path, true);
                rec.InUseBy = s.InUseBy = session.UserID;
                rec.CheckoutPath = s.CheckoutPath = path;
            });
        }

        public void GetCopy(string path, imGetCopyOptions options)
        {
            Directory.CreateDirectory(System.IO.Path.GetDirectoryName(System.IO.Path.GetFullPath(path)));
            File.Copy(StoredFile, path, true);
        }

        public bool UnlockDocument()
        {
            Disk.Write(d => { var s = Stored(d); rec.InUseBy = s.InUseBy = rec.CheckoutPath = s.CheckoutPath = null; });
            return true;
        }

        public void CheckIn(string path, imCheckinDisposition disposition, imCheckinOptions options, ref object result)
        {
            CheckInCore(path, disposition, options, null);
            result = this;
        }

        public IManCheckinResult CheckInWithResults(string path, imCheckinDisposition disposition, imCheckinOptions options)
            => Outcome.Run(() => CheckInCore(path, disposition, options, null), this);

        /// <summary>
        /// This stub ignores historyEvent, application and location and keeps no history, unlike
        /// the iManage object model, which records the check-in in the document's history with
        /// them.
        /// </summary>
        public IManCheckinResult CheckInExWithResults(string path, imCheckinDisposition disposition, imCheckinOptions options, imHistEvent historyEvent, string application, string comment, string location)
            => Outcome.Run(() => CheckInCore(path, disposition, options, comment), this);

        void CheckInCore(string path, imCheckinDisposition disposition, imCheckinOptions options, string comment)
        {
            if (!File.Exists(path)) throw Util.Fail("File not found: " + path);
            string user = session.UserID, ext = System.IO.Path.GetExtension(path).TrimStart('.');
            Disk.Write(d =>
            {
                var dbRec = d.Db(db) ?? throw Util.Fail("Database not found: " + db);
                DocRec s;
                if (isNew)
                {
                    rec.Number = dbRec.NextDoc++;
                    rec.Version = 1;
                    foreach (int attr in new[] { 5, 6 }) if (rec.Attr(attr) == null) rec.Attrs[attr] = user;
                    if (rec.Attr(7) == null && ext.Length > 0) rec.Attrs[7] = ext.ToUpperInvariant();
                    rec.Attrs[(int)imProfileAttributeID.imCreateDate] = DateTime.Now;
                    dbRec.Docs.Add(s = new DocRec { Number = rec.Number, Version = 1 });
                    if (PendingFolder > 0) dbRec.Links.Add(new Link { Folder = PendingFolder, Doc = rec.Key });
                }
                else
                {
                    s = Stored(d);
                    if (s.InUseBy != null && !Util.Eq(s.InUseBy, user)) throw Util.Fail("Document is checked out by " + s.InUseBy);
                }
                if (!string.IsNullOrEmpty(comment) && rec.Attr(24) == null) rec.Attrs[24] = comment;
                if (ext.Length > 0) rec.Ext = ext;
                rec.File = System.IO.Path.Combine("files", db, rec.Number + "_" + rec.Version + (ext.Length > 0 ? "." + ext : ""));
                Directory.CreateDirectory(System.IO.Path.Combine(Disk.Dir, "files", db));
                File.Copy(path, System.IO.Path.Combine(Disk.Dir, rec.File), true);
                rec.Attrs[(int)imProfileAttributeID.imEditDate] = rec.Attrs[(int)imProfileAttributeID.imEditProfileDate] = DateTime.Now;
                rec.Attrs[(int)imProfileAttributeID.imFileCreateDate] = File.GetCreationTime(path);
                rec.Attrs[(int)imProfileAttributeID.imFileModifyDate] = File.GetLastWriteTime(path);
                rec.InUseBy = options == imCheckinOptions.imKeepCheckedOut ? user : null;
                if (rec.InUseBy == null) rec.CheckoutPath = null;
                s.Attrs = Disk.Clone(rec.Attrs);
                s.Sec = rec.Sec.Copy(rec.Sec.Inherited);
                s.Ext = rec.Ext; s.File = rec.File; s.InUseBy = rec.InUseBy; s.CheckoutPath = rec.CheckoutPath;
                var u = d.User(user);
                if (u != null) { u.Worklist.Remove(ObjectID); u.Worklist.Insert(0, ObjectID); }
            });
            isNew = false;
            if (disposition == imCheckinDisposition.imCheckinDispositionRemoveLocalCopy) File.Delete(path);
        }

        class Related : IManRelatedDocuments
        {
            readonly Document doc;
            public Related(Document doc) { this.doc = doc; }
            void Change(Action<List<Prop>> change) { Disk.Write(d => change(doc.Stored(d).Related)); change(doc.rec.Related); }
            public bool Contains(IManContent content)
            {
                var other = Util.Unwrap<Document>(content);
                return other != null && Disk.Read(d => doc.Stored(d).Related.Any(p => p.Name == other.Number.ToString()));
            }
            public void AddRelation(int number, string comment) => Change(l => { l.RemoveAll(p => p.Name == number.ToString()); l.Add(new Prop(number.ToString(), comment)); });
            public void RemoveRelation(int number)
            {
                if (!Disk.Read(d => doc.Stored(d).Related.Any(p => p.Name == number.ToString()))) throw Util.Fail("Relation not found: " + number);
                Change(l => l.RemoveAll(p => p.Name == number.ToString()));
            }
        }
    }

    public class ContentList : IManContents, IManDocuments, IManDocuments2
    {
        readonly Session session;
        readonly string db;
        readonly int folder;
        readonly List<Document> found;

        public ContentList(IEnumerable<Document> found) { this.found = found.ToList(); }
        public ContentList(Session session, string db, int folder) { this.session = session; this.db = db; this.folder = folder; }

        List<Document> Items => found ?? Disk.Read(d => d.Db(db).Links.Where(l => l.Folder == folder)
            .Select(l => l.Doc.Split('.')).Select(k => d.Db(db).Doc(int.Parse(k[0]), int.Parse(k[1]))).Where(x => x != null)
            .Select(x => new Document(session, db, Disk.Clone(x))).ToList());
        public IEnumerator GetEnumerator() => Items.GetEnumerator();

        string Key(object content) => Util.Unwrap<Document>(content) is Document doc && doc.HasObjectID ? doc.Number + "." + doc.Version : throw Util.Fail("Not a stored document");
        void InFolder(Action<DbRec> change) { if (found != null) throw Util.Fail("Search results cannot be changed"); Disk.Write(d => change(d.Db(db))); }

        public IManDocument CreateDocument() { InFolder(_ => { }); return new Document(session, db, null) { PendingFolder = folder }; }
        public bool Contains(IManContent content) => found == null && Disk.Read(d => d.Db(db).Links.Any(l => l.Folder == folder && l.Doc == Key(content)));
        public void RemoveByObject(IManContent content) { string key = Key(content); InFolder(db => db.Links.RemoveAll(l => l.Folder == folder && l.Doc == key)); }

        public IManContent AddDocumentReference(IManDocument document)
        {
            string key = Key(document);
            InFolder(db => { if (!db.Links.Any(l => l.Folder == folder && l.Doc == key)) db.Links.Add(new Link { Folder = folder, Doc = key }); });
            return session.Out<IManContent>(session.Resolve(Util.Unwrap<Document>(document).ObjectID)); // a reference of its own, as the server's
        }
    }

    public class Outcome : IManCheckinResult, IManProfileUpdateResult, IManProfileErrors
    {
        readonly List<IManProfileError> errors = new List<IManProfileError>();
        public bool Succeeded { get; private set; }
        public string ErrorMessage { get; private set; }
        public IManDocument Result { get; private set; }
        public IManProfileErrors ErrorList => this;
        public IEnumerator GetEnumerator() => errors.GetEnumerator();

        public static Outcome Run(Action action, IManDocument document = null)
        {
            var r = new Outcome { Result = document };
            try { action(); r.Succeeded = true; }
            catch (Exception e) { r.ErrorMessage = e.Message; r.errors.Add(new ProfileError { Description = e.Message, ErrorCode = e.HResult }); }
            return r;
        }

        class ProfileError : IManProfileError
        {
            public imProfileAttributeID AttribID => 0;
            public string Description { get; set; }
            public int ErrorCode { get; set; }
        }
    }
}
