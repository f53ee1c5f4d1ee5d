/*
 * Runs the IMHandler database jobs end to end. A class fixture starts a local database server
 * process when nothing listens on port 1433. Each test seeds rows through Sql and builds a
 * client.matter workspace with Attachments, then launches the exe under mono through Exe. It
 * checks the run log, whether a message box appeared, what xdg-open was given, the store's
 * documents and the DAIMXRef cross-reference rows. Track references come from one static counter,
 * and all tests share one store folder set in IMANAGE_STORE.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using PritaNex;
using PritaNex.Domain;
using Unity;
using VelteTix.Core;
using VelteTix.Worksite.Services;
using Xunit;
using WsAttr = VelteTix.Worksite.Domain.ProfileAttribute;

namespace IMHandler.Tests.Jobs
{
    // Starts the practice database stand-in on 1433 with a fresh database file when nothing listens there.
    public class KeyhouseServer : IDisposable
    {
        /// <summary>
        /// Null when a server was already listening, and Dispose then does nothing.
        /// </summary>
        Process _server;
        /// <summary>
        /// A unique temp path per fixture, so each server started here begins with a new database
        /// file.
        /// </summary>
        readonly string _db = Path.Combine(Path.GetTempPath(), "keyhouse-" + Guid.NewGuid().ToString("N") + ".db");

        public KeyhouseServer()
        {
            // A successful connection means a server is already up and is reused; a refused
            // connection throws SocketException, which is the cue to start one.
            try { using (new TcpClient("127.0.0.1", 1433)) return; } catch (SocketException) { }
            string bin = Path.GetDirectoryName(typeof(KeyhouseServer).Assembly.Location);
            var psi = new ProcessStartInfo("dotnet", Path.GetFullPath(Path.Combine(bin, "../../../../stubs/SqlServer/bin/Debug/net10.0/SqlServer.dll")))
                { UseShellExecute = false, RedirectStandardOutput = true };
            // The started server takes its database file and port from these variables.
            psi.EnvironmentVariables["KEYHOUSE_DB"] = _db;
            psi.EnvironmentVariables["KEYHOUSE_PORT"] = "1433";
            _server = Process.Start(psi);
            // Blocks until the server prints a line containing Listening, so no test connects too
            // early; a null line means its output ended, which also ends the wait.
            for (string line = ""; line != null && !line.Contains("Listening"); ) line = _server.StandardOutput.ReadLine();
        }

        public void Dispose()
        {
            if (_server == null) return;
            // Only a live process is killed, and the wait of up to five seconds comes before the
            // database file is deleted.
            if (!_server.HasExited) _server.Kill();
            _server.WaitForExit(5000);
            File.Delete(_db);
        }
    }

    // The database jobs run as a user runs them (mono IMHandler.exe <switches>) against the practice database stand-in.
    [Collection("IMHandler.exe")]
    public class DatabaseJobTests : IClassFixture<KeyhouseServer>
    {
        /// <summary>
        /// Every Sql call opens a new connection with this string; Enlist=false keeps those
        /// connections out of any ambient transaction.
        /// </summary>
        const string Db = "Server=dbserver.example; Database=keyhouse; User Id=keyhouse; Password=x; Enlist=false";
        static readonly string Bin = Path.GetDirectoryName(typeof(DatabaseJobTests).Assembly.Location);
        static readonly string Store = NewDir();
        /// <summary>
        /// _tr starts at a random multiple of 100 from 10,000,000 to 89,999,900, and each
        /// attachment takes the next value: a start of 12345600 gives 12345601, then 12345602.
        /// _matter numbers the clients D1, D2 and so on.
        /// </summary>
        static int _tr = new Random().Next(100000, 900000) * 100, _matter;

        /// <summary>
        /// Set in the test process before each test, so the adapter calls made here and every exe
        /// started by Exe (which inherits the environment) use the same store.
        /// </summary>
        public DatabaseJobTests() => Environment.SetEnvironmentVariable("IMANAGE_STORE", Store);

        /// <summary>
        /// Outcome of one exe run: Log is the run log text, Opened what xdg-open received, Box
        /// whether a window titled IMHandler was seen.
        /// </summary>
        class Run { public string Log, Opened; public bool Box; }

        static string NewDir() => Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "imh-" + Guid.NewGuid().ToString("N").Substring(0, 8))).FullName;

        /// <summary>
        /// Returns the command's trimmed standard output; all output is read before WaitForExit so
        /// a full pipe cannot block the child.
        /// </summary>
        static string Tool(string file, string args)
        {
            var psi = new ProcessStartInfo(file, args) { UseShellExecute = false, RedirectStandardOutput = true };
            using (var p = Process.Start(psi)) { string o = p.StandardOutput.ReadToEnd(); p.WaitForExit(); return o.Trim(); }
        }

        // As IMHandlerJobTests runs the exe: own temp folder, a recording xdg-open, message boxes answered with Return.
        static Run Exe(params string[] args)
        {
            // A fresh temp folder per run keeps each run's IMHandlerWrk log apart; its bin folder
            // holds the recording xdg-open.
            string temp = NewDir(), tools = Directory.CreateDirectory(Path.Combine(temp, "bin")).FullName, opened = Path.Combine(tools, "opened");
            // The script appends its arguments to the opened file, one line per call, instead of
            // opening anything.
            File.WriteAllText(Path.Combine(tools, "xdg-open"), "#!/bin/sh\necho \"$*\" >> " + opened + "\n");
            Tool("chmod", "+x " + tools + "/xdg-open");
            var psi = new ProcessStartInfo("mono", string.Join(" ", new[] { Path.Combine(Bin, "IMHandler.exe") }.Concat(args).Select(a => "'" + a + "'"))) { UseShellExecute = false };
            psi.EnvironmentVariables["TMPDIR"] = temp;
            // MONO_IOMAP=all lets mono resolve the backslash Windows-style paths the tests pass
            // in.
            psi.EnvironmentVariables["MONO_IOMAP"] = "all";
            // Putting tools first makes the exe find this xdg-open before any other.
            psi.EnvironmentVariables["PATH"] = tools + ":" + Environment.GetEnvironmentVariable("PATH");
            var run = new Run();
            using (var p = Process.Start(psi))
            {
                // Polls for up to 30 rounds of two seconds, about a minute. Each round, a window
                // titled exactly IMHandler is answered with Return, so a message box cannot hold
                // the run open.
                for (int i = 0; i < 30 && !p.WaitForExit(2000); i++)
                {
                    string w = Tool("xdotool", "search --name ^IMHandler$").Split('\n')[0];
                    if (w != "") { run.Box = true; Tool("xdotool", "key --window " + w + " Return"); }
                }
                // A run still going after polling is killed; its exit code is then not 0, so the
                // assertion reports it as not ending.
                if (!p.HasExited) p.Kill();
                Assert.True(p.WaitForExit(10000) && p.ExitCode == 0, "IMHandler did not end");
            }
            // The log lies somewhere under TMPDIR/IMHandlerWrk; SingleOrDefault gives null when no
            // log was written and throws if there are two.
            string log = Directory.GetFiles(Path.Combine(temp, "IMHandlerWrk"), "IMHandler.log", SearchOption.AllDirectories).SingleOrDefault();
            run.Log = log == null ? "" : File.ReadAllText(log);
            run.Opened = File.Exists(opened) ? File.ReadAllText(opened).Trim() : "";
            return run;
        }

        static List<object[]> Sql(string sql, params object[] values)
        {
            using (var conn = new SqlConnection(Db))
            using (var cmd = new SqlCommand(sql, conn))
            {
                conn.Open();
                for (int i = 0; i < values.Length; i++) cmd.Parameters.AddWithValue("@p" + i, values[i]);
                var rows = new List<object[]>();
                using (var r = cmd.ExecuteReader())
                    while (r.Read()) { var row = new object[r.FieldCount]; r.GetValues(row); rows.Add(row); }
                return rows;
            }
        }

        // A new client.matter with a Documents\Legal folder, and a diary attachment row for each file (a missing file too).
        static int[] Attachments(out string matter, params string[] files)
        {
            // Each call makes a new client D<n> with matter 0001, for example D3.0001, and hands
            // that text back through matter.
            string client = "D" + System.Threading.Interlocked.Increment(ref _matter), cm = matter = client + ".0001";
            var adapter = new WorksiteAdapter();
            adapter.Connect("MELLETIA");
            // The workspace's Custom1 and Custom2 carry the client and matter codes separately.
            var ws = UnityInstance.Container.Resolve<IWorkspaceBuilderService>().Execute(new WorkspaceBuilderSettings
            {
                DatabaseName = "MHCDMS", Name = matter, OwnerId = Environment.UserName,
                ProfileAttributes = new Dictionary<WsAttr, string> { { WsAttr.Custom1, client }, { WsAttr.Custom2, "0001" } }
            });
            UnityInstance.Container.Resolve<IDocumentFolderCreatorService>().CreateInWorkspace(ws.Id, new[] { "Documents", "Legal" }, true);
            adapter.Disconnect();
            return files.Select(f =>
            {
                // Interlocked keeps track references unique even if calls overlap.
                int tr = System.Threading.Interlocked.Increment(ref _tr);
                string path = Path.Combine(NewDir(), f);
                // Names starting with missing get a row but no file, for the not-found paths;
                // every other file holds its own name as text, which the get test reads back.
                if (!f.StartsWith("missing")) File.WriteAllText(path, f);
                // FILEPATH is stored in the backslash form Win produces.
                Sql("INSERT INTO [dbo].[DiaryAttachments] ([TRACKREFERENCE], [CASECODE], [DOCUMENT], [DOCCLASS], [FILEPATH]) VALUES (@p0, @p1, @p2, @p3, @p4)",
                    tr, cm, "Diary " + f, "LEGAL", Win(path));
                return tr;
            }).ToArray();
        }

        static string Win(string path) => path.Replace('/', '\\');

        /// <summary>
        /// Run logs end lines with \r\n; after a filing run the last line is the new document id,
        /// which the tests compare with the store.
        /// </summary>
        static string LastLine(string log) => log.Split(new[] { "\r\n" }, StringSplitOptions.None).Last();

        /// <summary>
        /// Returns the one DAIMXRef row for a track reference as [track reference, document id,
        /// file path] strings, or null when there is none; a second row for the same reference
        /// makes SingleOrDefault throw.
        /// </summary>
        static string[] XRef(int tr) => Sql("SELECT [TrackReference], [IMDocID], [FILEPATH] FROM [dbo].[DAIMXRef] WHERE [TrackReference] = @p0", tr)
            .Select(r => r.Select(v => v.ToString()).ToArray()).SingleOrDefault();

        static List<Document> InStore(string clientMatter)
        {
            var adapter = new WorksiteAdapter();
            adapter.Connect("MELLETIA");
            string[] cm = clientMatter.Split('.');
            Documents docs = adapter.SearchDocumentsByClientAndMatter(new SearchDocumentsByClientAndMatterInput { Database = "MHCDMS", ClientId = cm[0], MatterId = cm[1] });
            adapter.Disconnect();
            // Documents is read by position, so the list is built by index with each item cast to
            // Document.
            return Enumerable.Range(0, docs.Count()).Select(i => (Document)docs[i]).ToList();
        }

        [Fact]
        public void ActivateTurnsEveryIManageRowOnThenOff()
        {
            // Two inactive rows whose IDs sit just above the track reference base.
            Sql("INSERT INTO [dbo].[IManage] ([ID], [Active]) VALUES (@p0, 0), (@p1, 0)", _tr + 1, _tr + 2);
            Exe("-activate:yes");
            Assert.All(Sql("SELECT [Active] FROM [dbo].[IManage]"), r => Assert.True(Convert.ToBoolean(r[0])));
            Exe("-activate:no");
            Assert.All(Sql("SELECT [Active] FROM [dbo].[IManage]"), r => Assert.False(Convert.ToBoolean(r[0])));
            // UNION ALL yields one count row per table, so two rows come back whenever both
            // DAIMXRef and DAIMXRefRetired can be queried.
            Assert.Equal(2, Sql("SELECT COUNT(*) FROM [dbo].[DAIMXRef] UNION ALL SELECT COUNT(*) FROM [dbo].[DAIMXRefRetired]").Count);
        }

        [Fact]
        public void StoreByTrackReferenceFilesOnceAndCrossReferences()
        {
            // tr[0] has a real file; tr[1] has only a row.
            int[] tr = Attachments(out string matter, "Witness.statement.docx", "missing.docx");
            Run first = Exe("-store:yes", "-tr:" + tr[0]);
            Assert.False(first.Box);
            Document doc = Assert.Single(InStore(matter));
            // The log's last line is the new id; the description comes from the DOCUMENT column,
            // the class from DOCCLASS, and the type WORDX from the .docx extension.
            Assert.Equal(new[] { LastLine(first.Log), "Diary Witness.statement.docx", "LEGAL", "WORDX" }, new[] { doc.Id, doc.Description, doc.ClassId, doc.TypeId });
            Assert.Equal(new[] { tr[0].ToString(), doc.Id, Sql("SELECT [FILEPATH] FROM [dbo].[DiaryAttachments] WHERE [TRACKREFERENCE] = @p0", tr[0])[0][0].ToString() }, XRef(tr[0]));
            Run again = Exe("-store:yes", "-tr:" + tr[0]);
            Assert.False(again.Box);
            // A repeated store finds the cross-reference: the log text before the document
            // description ends with the existing id, and the run ends with the already-filed
            // message.
            Assert.EndsWith("IM Doc ID: " + doc.Id, again.Log.Split(new[] { "\r\n  Doc Desc" }, StringSplitOptions.None)[0]);
            Assert.EndsWith("\r\nDocument already in IManage.", again.Log);
            Assert.Single(InStore(matter));
            Run missing = Exe("-store:yes", "-tr:" + tr[1]);
            // A row whose file is absent shows a message box and adds no cross-reference.
            Assert.True(missing.Box);
            Assert.EndsWith("Existence Check succeeded, result: False", missing.Log);
            Assert.Null(XRef(tr[1]));
        }

        [Fact]
        public void SweepFilesTheUnmatchedAttachmentsOnce()
        {
            int[] tr = Attachments(out string matter, "A.txt", "missing.txt", "B.pdf");
            // Sweep takes no track reference. It works through the attachment rows, filing the two
            // with files and logging the one without.
            Run first = Exe("-sweep:yes");
            Assert.EndsWith("Sweep complete", first.Log);
            Assert.Contains("Cannot find / access trackreference \"" + tr[1] + "\"", first.Log);
            var ids = InStore(matter).Select(d => d.Id).OrderBy(x => x).ToList();
            // The matter holds exactly the two documents the cross-references point to.
            Assert.Equal(ids, new[] { XRef(tr[0])[1], XRef(tr[2])[1] }.OrderBy(x => x));
            Assert.Null(XRef(tr[1]));
            // A second sweep files nothing new for this matter.
            Run second = Exe("-sweep:yes");
            Assert.EndsWith("Sweep complete", second.Log);
            Assert.Equal(ids, InStore(matter).Select(d => d.Id).OrderBy(x => x));
        }

        [Fact]
        public void GetByTrackReferenceStoresAnUnfiledOneThenOpensIt()
        {
            int[] tr = Attachments(out string matter, "Advice.txt");
            Run stored = Exe("-get:yes", "-tr:" + tr[0]);
            Assert.False(stored.Box);
            // The first get files the unfiled attachment and records its cross-reference.
            Assert.Equal(Assert.Single(InStore(matter)).Id, XRef(tr[0])[1]);
            Run again = Exe("-get:yes", "-tr:" + tr[0]);
            Assert.Single(InStore(matter));
            // The file's content is its own name (see Attachments). Both runs log the path of the
            // local copy and pass that same path, with forward slashes, to xdg-open.
            Assert.All(new[] { stored, again }, r => { Assert.Equal("Advice.txt", File.ReadAllText(r.Log)); Assert.Equal(r.Log.Replace('\\', '/'), r.Opened); });
        }
    }
}
