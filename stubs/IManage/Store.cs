// Stand-in for the document server's storage: a plain folder on disk (IMANAGE_STORE, default <temp>/IManageStore)
// holding store.xml (databases, documents, folders, lookups, users) and files/ (document contents).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;
using System.Text.RegularExpressions;
using System.Threading;

namespace IManage.Store
{
    [DataContract(Namespace = "")] public class Data
    {
        [DataMember] public List<DbRec> Dbs = new List<DbRec>();
        [DataMember] public List<UserRec> Users = new List<UserRec>();
        [DataMember] public int NextFolder = 1;
        public DbRec Db(string name) => Dbs.FirstOrDefault(d => Util.Eq(d.Name, name));
        public UserRec User(string name) => Users.FirstOrDefault(u => Util.Eq(u.Name, name));
    }

    [DataContract(Namespace = "")] public class DbRec
    {
        [DataMember] public string Name;
        [DataMember] public int NextDoc = 1;
        [DataMember] public List<DocRec> Docs = new List<DocRec>();
        [DataMember] public List<FolderRec> Folders = new List<FolderRec>();
        [DataMember] public List<Link> Links = new List<Link>();
        [DataMember] public List<LookupRec> Lookups = new List<LookupRec>();
        public DocRec Doc(int number, int version) => Docs.FirstOrDefault(d => d.Number == number && d.Version == version);
        public FolderRec Folder(int id) => Folders.FirstOrDefault(f => f.Id == id);
    }

    [DataContract(Namespace = "")] public class DocRec
    {
        [DataMember] public int Number, Version;
        [DataMember] public string Ext, File, InUseBy, CheckoutPath;
        [DataMember] public Dictionary<int, object> Attrs = new Dictionary<int, object>();
        [DataMember] public SecRec Sec = new SecRec();
        [DataMember] public List<Prop> Related = new List<Prop>();
        public string Key => Number + "." + Version;
        public object Attr(int id) => Attrs.TryGetValue(id, out object v) ? v : null;
    }

    [DataContract(Namespace = "")] public class FolderRec
    {
        [DataMember] public int Id, Parent, Kind, Target, Cell, Order;
        [DataMember] public string Name, Description, Owner, SubType, View, EmailPrefix, FullEmail;
        [DataMember] public bool Hidden;
        [DataMember] public SecRec Sec = new SecRec();
        [DataMember] public List<Prop> Props = new List<Prop>();
        [DataMember] public string[] Custom = new string[3];
        [DataMember] public Dictionary<int, object> Attrs = new Dictionary<int, object>();
        [DataMember] public List<string> Databases = new List<string>();
        [DataMember] public List<Prop> Search = new List<Prop>();
    }

    [DataContract(Namespace = "")] public class SecRec
    {
        [DataMember] public int Visibility = (int)imSecurityType.imPublic;
        [DataMember] public bool Inherited;
        [DataMember] public List<Prop> Users = new List<Prop>(), Groups = new List<Prop>();
        public SecRec Copy(bool inherited) => new SecRec { Visibility = Visibility, Inherited = inherited,
            Users = Users.Select(p => new Prop(p.Name, p.Value)).ToList(), Groups = Groups.Select(p => new Prop(p.Name, p.Value)).ToList() };
    }

    [DataContract(Namespace = "")] public class Prop
    {
        public Prop(string name, string value) { Name = name; Value = value; }
        [DataMember] public string Name, Value;
    }

    [DataContract(Namespace = "")] public class Link { [DataMember] public int Folder; [DataMember] public string Doc; }

    [DataContract(Namespace = "")] public class LookupRec
    {
        [DataMember] public int Attr;
        [DataMember] public string Id, Description, Parent;
        [DataMember] public bool Enabled;
    }

    [DataContract(Namespace = "")] public class UserRec
    {
        [DataMember] public string Name, FullName, Password;
        [DataMember] public List<Prop> Props = new List<Prop>();
        [DataMember] public List<string> Recent = new List<string>(), Worklist = new List<string>();
    }

    public static class Disk
    {
        static readonly object sync = new object();
        static readonly DataContractSerializer serializer = new DataContractSerializer(typeof(Data),
            new[] { typeof(string), typeof(int), typeof(long), typeof(double), typeof(bool), typeof(DateTime), typeof(decimal) });
        static Data cache;
        static string cachedFile;
        static byte[] stored;

        public static string Dir
        {
            get
            {
                string dir = Environment.GetEnvironmentVariable("IMANAGE_STORE");
                if (string.IsNullOrEmpty(dir)) dir = Path.Combine(Path.GetTempPath(), "IManageStore");
                Directory.CreateDirectory(Path.Combine(dir, "files"));
                return dir;
            }
        }

        public static T Read<T>(Func<Data, T> read) => Write(read, false);
        public static void Write(Action<Data> write) => Write<object>(d => { write(d); return null; }, true);
        public static T Write<T>(Func<Data, T> write) => Write(write, true);

        static T Write<T>(Func<Data, T> action, bool save)
        {
            lock (sync)
            {
                string dir = Dir, file = Path.Combine(dir, "store.xml"), lockFile = Path.Combine(dir, "store.lock");
                for (int i = 0; ; i++)
                {
                    try { new FileStream(lockFile, FileMode.CreateNew).Dispose(); break; }
                    catch (IOException) when (i < 500)
                    {
                        if (DateTime.UtcNow - File.GetLastWriteTimeUtc(lockFile) > TimeSpan.FromSeconds(30)) File.Delete(lockFile);
                        Thread.Sleep(20);
                    }
                }
                try
                {
                    byte[] bytes = File.Exists(file) ? File.ReadAllBytes(file) : new byte[0];
                    if (cache == null || cachedFile != file || !bytes.SequenceEqual(stored))
                    {
                        cache = bytes.Length == 0 ? new Data() : (Data)serializer.ReadObject(new MemoryStream(bytes));
                        cachedFile = file;
                        stored = bytes;
                    }
                    T result = action(cache);
                    if (save)
                    {
                        var m = new MemoryStream();
                        serializer.WriteObject(m, cache);
                        File.WriteAllBytes(file, stored = m.ToArray());
                    }
                    return result;
                }
                catch { if (save) cache = null; throw; }
                finally { File.Delete(lockFile); }
            }
        }

        public static T Clone<T>(T value)
        {
            var s = new DataContractSerializer(typeof(T), new[] { typeof(string), typeof(int), typeof(long), typeof(double), typeof(bool), typeof(DateTime), typeof(decimal) });
            using (var m = new MemoryStream()) { s.WriteObject(m, value); m.Position = 0; return (T)s.ReadObject(m); }
        }
    }

    static class Util
    {
        public static bool Eq(string a, string b) => string.Equals(a, b, StringComparison.OrdinalIgnoreCase);
        public static string Str(object v) => v == null ? null : v is DateTime d ? d.ToString("s") : Convert.ToString(v, CultureInfo.InvariantCulture);
        public static COMException Fail(string message) => new COMException(message, unchecked((int)0x80004005));

        public static bool Like(object actual, string pattern)
        {
            string s = Str(actual) ?? "";
            if (pattern == null || !pattern.Contains("*")) return Eq(s, pattern ?? "");
            return Regex.IsMatch(s, "^" + Regex.Escape(pattern).Replace("\\*", ".*") + "$", RegexOptions.IgnoreCase | RegexOptions.Singleline);
        }

        // searchType as the callers pass it (their own flags or the server's): 1 id, 2 description, 4 exact; none = exact id
        public static bool Matches(string term, string id, string description, object searchType)
        {
            int t = searchType == null ? 5 : Convert.ToInt32(searchType);
            bool byId = (t & 3) != 2, byDescription = (t & 2) != 0, exact = (t & 4) != 0 || (t & 3) == 1;
            if (string.IsNullOrEmpty(term)) return true;
            Func<string, bool> m = v => v != null && (exact ? Eq(v, term) : v.IndexOf(term, StringComparison.OrdinalIgnoreCase) >= 0);
            return byId && m(id) || byDescription && m(description);
        }

        public static bool InScope(bool enabled, object scope)
        {
            int s = scope == null ? 0 : Convert.ToInt32(scope);
            return s == 0 || (s & 1024) != 0 && enabled || (s & 2048) != 0 && !enabled;
        }

        public static object Value(object value) => value == null || value is string || value is int || value is long || value is double
            || value is bool || value is DateTime || value is decimal ? value : value is Enum ? (object)Convert.ToInt32(value) : Str(value);

        public static T Unwrap<T>(object o) where T : class
        {
            if (o == null || !Marshal.IsComObject(o)) return o as T;
            IntPtr unk = Marshal.GetIUnknownForObject(o);
            try { return Marshal.GetObjectForIUnknown(TearOff.Real(unk)) as T ?? o as T; } finally { Marshal.Release(unk); }
        }
    }
}
