/*
 * Runs IMHandler.exe's store, get, preview, print and list jobs end to end under mono and checks
 * the results in the document store. Each test instance gets its own root temp folder and a new
 * store folder in IMANAGE_STORE, removed in Dispose. Matter builds a client.matter workspace with
 * two folders, and Import files documents directly through the adapter. A test seeds the store,
 * runs the exe through ExeIn, and compares the log, message-box flag and xdg-open record with what
 * InStore finds. The shared IMHandler.exe collection keeps xUnit from running this class in
 * parallel with the database job tests; both set the process-wide IMANAGE_STORE.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using PritaNex;
using PritaNex.Domain;
using Unity;
using VelteTix.Core;
using VelteTix.Worksite.Services;
using Xunit;
using WsAttr = VelteTix.Worksite.Domain.ProfileAttribute;

namespace IMHandler.Tests.Jobs
{
    // Each job runs as a user runs it: mono IMHandler.exe <switches>, in its own temp folder, with the store shared.
    [Collection("IMHandler.exe")]
    public class IMHandlerJobTests : IDisposable
    {
        static readonly string Bin = Path.GetDirectoryName(typeof(IMHandlerJobTests).Assembly.Location);
        /// <summary>
        /// Static, so client codes C1, C2 and so on stay unique across the fresh instance xUnit
        /// creates for each test.
        /// </summary>
        static int _matter;
        /// <summary>
        /// Everything a test creates on disk goes under this root, so Dispose can remove it with
        /// one rm -rf.
        /// </summary>
        readonly string _root = Path.Combine(Path.GetTempPath(), "imh-" + Guid.NewGuid().ToString("N"));

        /// <summary>
        /// A store folder of its own for each test, inherited by every exe the test starts.
        /// </summary>
        public IMHandlerJobTests() => Environment.SetEnvironmentVariable("IMANAGE_STORE", NewDir());

        public void Dispose() => Tool("rm", "-rf " + _root);

        /// <summary>
        /// Temp is the run's TMPDIR; tests use it to check where copies were written.
        /// </summary>
        class Run { public string Log, Opened, Temp; public bool Box; }

        string NewDir() => Directory.CreateDirectory(Path.Combine(_root, Guid.NewGuid().ToString("N").Substring(0, 8))).FullName;

        /// <summary>
        /// Gives paths the backslash form used in the exe's switches; MONO_IOMAP maps them back.
        /// </summary>
        static string Win(string path) => path.Replace('/', '\\');

        static string Tool(string file, string args)
        {
            var psi = new ProcessStartInfo(file, args) { UseShellExecute = false, RedirectStandardOutput = true };
            using (var p = Process.Start(psi)) { string o = p.StandardOutput.ReadToEnd(); p.WaitForExit(); return o.Trim(); }
        }

        // Starts the exe (from dir), answers a message box with Return when one shows, and returns the run log
        // (empty when none was written) and what the desktop shell (a recording xdg-open) was asked to open.
        Run ExeIn(string dir, params string[] args)
        {
            // Each run gets its own TMPDIR, so its IMHandlerWrk log is the only one found below.
            var run = new Run { Temp = NewDir() };
            string tools = Directory.CreateDirectory(Path.Combine(run.Temp, "bin")).FullName, opened = Path.Combine(tools, "opened");
            File.WriteAllText(Path.Combine(tools, "xdg-open"), "#!/bin/sh\necho \"$*\" >> " + opened + "\n");
            Tool("chmod", "+x " + tools + "/xdg-open");
            // dir chooses which copy of IMHandler.exe runs; the hand-off test passes a copied
            // folder.
            var psi = new ProcessStartInfo("mono", string.Join(" ", new[] { Path.Combine(dir, "IMHandler.exe") }.Concat(args).Select(a => "'" + a + "'")))
                { UseShellExecute = false };
            psi.EnvironmentVariables["TMPDIR"] = run.Temp;
            psi.EnvironmentVariables["MONO_IOMAP"] = "all";
            // The stubs folder comes after the recording xdg-open and before the system path, so
            // its commands win over system ones but cannot replace xdg-open.
            psi.EnvironmentVariables["PATH"] = tools + ":" + Path.GetFullPath(Path.Combine(Bin, "../../../../stubs")) + ":" + Environment.GetEnvironmentVariable("PATH");
            using (var p = Process.Start(psi))
            {
                // Up to 30 waits of two seconds; any window titled exactly IMHandler gets Return,
                // and Box records that one appeared.
                for (int i = 0; i < 30 && !p.WaitForExit(2000); i++)
                {
                    string w = Tool("xdotool", "search --name ^IMHandler$").Split('\n')[0];
                    if (w != "") { run.Box = true; Tool("xdotool", "key --window " + w + " Return"); }
                }
                if (!p.HasExited) p.Kill();
                // A run that had to be killed exits nonzero and fails here.
                Assert.True(p.WaitForExit(10000) && p.ExitCode == 0, "IMHandler did not end");
            }
            // Null, leaving Log empty, when the run wrote no log, as the get-without-id test
            // expects.
            string log = Directory.GetFiles(Path.Combine(run.Temp, "IMHandlerWrk"), "IMHandler.log", SearchOption.AllDirectories).SingleOrDefault();
            run.Log = log == null ? "" : File.ReadAllText(log);
            run.Opened = File.Exists(opened) ? File.ReadAllText(opened).Trim() : "";
            return run;
        }

        /// <summary>
        /// Runs the exe from the test output folder.
        /// </summary>
        Run Exe(params string[] args) => ExeIn(Bin, args);

        static string LastLine(string log) => log.Split(new[] { "\r\n" }, StringSplitOptions.None).Last();

        string NewFile(string name, string text)
        {
            string path = Path.Combine(NewDir(), name);
            File.WriteAllText(path, text);
            return path;
        }

        static WorksiteAdapter Adapter()
        {
            var adapter = new WorksiteAdapter();
            adapter.Connect("MELLETIA");
            return adapter;
        }

        // A new client.matter whose workspace holds Documents\Legal and Correspondence\Letters.
        static string Matter()
        {
            // Client codes C1, C2 and so on, with matter 0001, returned as C1.0001.
            string client = "C" + System.Threading.Interlocked.Increment(ref _matter), matter = "0001";
            var adapter = Adapter();
            var ws = UnityInstance.Container.Resolve<IWorkspaceBuilderService>().Execute(new WorkspaceBuilderSettings
            {
                DatabaseName = "MHCDMS", Name = client + "." + matter, OwnerId = Environment.UserName,
                ProfileAttributes = new Dictionary<WsAttr, string> { { WsAttr.Custom1, client }, { WsAttr.Custom2, matter } }
            });
            var folders = UnityInstance.Container.Resolve<IDocumentFolderCreatorService>();
            folders.CreateInWorkspace(ws.Id, new[] { "Documents", "Legal" }, true);
            folders.CreateInWorkspace(ws.Id, new[] { "Correspondence", "Letters" }, true);
            adapter.Disconnect();
            return client + "." + matter;
        }

        /// <summary>
        /// Files a document directly, without the exe: the description is the file name without
        /// extension, the class is LEGAL, and the new document id is returned.
        /// </summary>
        static string Import(string clientMatter, string folder, string path)
        {
            var profile = new ProfileDataItems();
            // Splitting C1.0001 on the dot gives C1 for Custom1 and 0001 for Custom2.
            profile.Add(ProfileAttribute.Custom1, clientMatter.Split('.')[0]);
            profile.Add(ProfileAttribute.Custom2, clientMatter.Split('.')[1]);
            profile.Add(ProfileAttribute.Description, Path.GetFileNameWithoutExtension(path));
            profile.Add(ProfileAttribute.Class, "LEGAL");
            var adapter = Adapter();
            string id = adapter.ImportDocument(new ImportDocumentInput { DatabaseName = "MHCDMS", FilePath = path, ProfileAttributes = profile, DestinationFolderPath = folder });
            adapter.Disconnect();
            return id;
        }

        static List<Document> InStore(string clientMatter, string folder = null)
        {
            var adapter = Adapter();
            string[] cm = clientMatter.Split('.');
            // Without folder, the whole client.matter is searched; with one, only that folder,
            // written as Documents\Legal or Correspondence\Letters.
            Documents docs = folder == null
                ? adapter.SearchDocumentsByClientAndMatter(new SearchDocumentsByClientAndMatterInput { Database = "MHCDMS", ClientId = cm[0], MatterId = cm[1] })
                : adapter.SearchDocumentsByFolder(new SearchDocumentsByFolderInput { Database = "MHCDMS", ClientId = cm[0], MatterId = cm[1], FolderPath = folder });
            adapter.Disconnect();
            return Enumerable.Range(0, docs.Count()).Select(i => (Document)docs[i]).ToList();
        }

        [Fact]
        public void StoreFilesTwoFilesIntoTheMattersLegalFolder()
        {
            string matter = Matter(), letter = NewFile("Letter.to.client.docx", "letter"), scan = NewFile("Scan.PDF", "scan");
            Run first = Exe("-store:yes", "-path:" + Win(letter), "-matter:" + matter, "-class:LETTER");
            Run second = Exe("-store:yes", "-path:" + Win(scan), "-matter:" + matter, "-class:MEMO", "-docname:Court order");
            Assert.False(first.Box || second.Box);
            // The exe copies the source into its IMHandlerWrk folder, logged with a backslash
            // after the folder name, and leaves the original file in place.
            Assert.Contains("Document copied successfully: " + first.Temp + "/IMHandlerWrk\\", first.Log);
            Assert.True(File.Exists(letter));
            Assert.Contains("Creator: " + Environment.UserName, first.Log);
            var docs = InStore(matter, "Documents\\Legal").ToDictionary(d => d.Id);
            // Each run's last log line is its new id; both ids, and only these, are in
            // Documents\Legal.
            Assert.Equal(new[] { LastLine(first.Log), LastLine(second.Log) }.OrderBy(x => x), docs.Keys.OrderBy(x => x));
            Document a = docs[LastLine(first.Log)], b = docs[LastLine(second.Log)];
            // The type follows the extension (.docx to WORDX, .PDF to ACROBAT), and the
            // description is the file name without extension unless -docname is given. The class
            // stays LEGAL even though LETTER and MEMO were passed.
            Assert.Equal(new[] { "WORDX", "Letter.to.client", "LEGAL" }, new[] { a.TypeId, a.Description, a.ClassId });
            Assert.Equal(new[] { "ACROBAT", "Court order", "LEGAL" }, new[] { b.TypeId, b.Description, b.ClassId });
            // Author and operator are the user running the tests.
            Assert.All(new[] { a.AuthorId, a.OperatorId, b.AuthorId, b.OperatorId }, u => Assert.Equal(Environment.UserName, u));
        }

        [Fact]
        public void StoreWithoutMatterShowsTheMessageAndLogsIt()
        {
            Run run = Exe("-store:yes", "-path:" + Win(NewFile("Note.txt", "note")), "-class:DOC");
            Assert.True(run.Box);
            Assert.EndsWith("Invalid client, matter, or client and matter have not been passed.", run.Log);
        }

        [Fact]
        public void StoreWithNoMatchingWorkspaceIsFiledThroughTheSaveDialog()
        {
            // A workspace is created, but none for NOWS.0009.
            Matter();
            Run run = Exe("-store:yes", "-path:" + Win(NewFile("Memo.doc", "memo")), "-matter:NOWS.0009", "-class:DOC");
            Assert.False(run.Box);
            // The unattended import fails for lack of a workspace, and the save-dialog path files
            // the document; the id on the last log line is the only document under NOWS.0009.
            Assert.Contains("Unattended Import failed", run.Log);
            Assert.Equal(LastLine(run.Log), Assert.Single(InStore("NOWS.0009")).Id);
        }

        [Fact]
        public void GetChecksTheDocumentOutAndOpensIt()
        {
            string id = Import(Matter(), "Documents\\Legal", NewFile("Advice.docx", "advice"));
            Run run = Exe("-get:yes", "-docid:" + id);
            Assert.False(run.Box);
            // For a get, the log holds the checked-out file's path with backslashes, and xdg-open
            // receives the same path with forward slashes.
            Assert.Equal("advice", File.ReadAllText(run.Log));
            Assert.Equal(run.Log.Replace('\\', '/'), run.Opened);
        }

        [Fact]
        public void GetWithoutDocumentIdShowsTheMessage()
        {
            // Without -docid a message box shows and no log is written.
            Run run = Exe("-get:yes");
            Assert.True(run.Box);
            Assert.Equal("", run.Log);
        }

        [Fact]
        public void PreviewCopiesTheLatestVersionIntoTheLogFolderOrTemp()
        {
            string id = Import(Matter(), "Documents\\Legal", NewFile("Brief.txt", "brief")), dir = NewDir();
            // -log:dir sends the copy into that folder; without it, the copy lands under the run's
            // TMPDIR.
            Run toDir = Exe("-get:yes", "-forpreview:yes", "-docid:" + id, "-log:" + dir), toTemp = Exe("-get:yes", "-forpreview:yes", "-docid:" + id);
            Assert.StartsWith(dir, toDir.Log.Replace('\\', '/'));
            Assert.StartsWith(toTemp.Temp, toTemp.Log.Replace('\\', '/'));
            Assert.All(new[] { toDir, toTemp }, r => Assert.Equal("brief", File.ReadAllText(r.Log)));
            // Preview copies the file but opens nothing.
            Assert.Equal("", toDir.Opened + toTemp.Opened);
        }

        [Fact]
        public void PrintHandsThePreviewCopyToTheShell()
        {
            string id = Import(Matter(), "Documents\\Legal", NewFile("Bill.txt", "bill"));
            // Print writes the preview copy and passes it to xdg-open.
            Run run = Exe("-print:yes", "-docid:" + id);
            Assert.Equal("bill", File.ReadAllText(run.Log));
            Assert.Equal(run.Log.Replace('\\', '/'), run.Opened);
        }

        [Fact]
        public void ListGivesTheMattersIdsOrOneClassFolder()
        {
            string matter = Matter();
            string legal = Import(matter, "Documents\\Legal", NewFile("A.txt", "a")), letter = Import(matter, "Correspondence\\Letters", NewFile("B.txt", "b"));
            // Without -class the log lists every id in the matter, one per line, in no set order;
            // with -class:LETTER it lists only the Correspondence\Letters document.
            Assert.Equal(new[] { legal, letter }.OrderBy(x => x), Exe("-list:yes", "-matter:" + matter).Log.Split(new[] { "\r\n" }, StringSplitOptions.None).OrderBy(x => x));
            Assert.Equal(letter, Exe("-list:yes", "-matter:" + matter, "-class:LETTER").Log);
        }

        [Fact]
        public void HandOffRunsIMHandlerBesideTheExeAndWaits()
        {
            string matter = Matter(), id = Import(matter, "Documents\\Legal", NewFile("C.txt", "c")), dir = NewDir();
            // The build output is copied into a new folder and linked there as IMHandler, so the
            // exe runs from a folder other than Bin.
            foreach (string f in Directory.GetFiles(Bin)) File.Copy(f, Path.Combine(dir, Path.GetFileName(f)));
            Tool("ln", "-s " + Bin + " " + Path.Combine(dir, "IMHandler"));
            Assert.Equal(id, ExeIn(dir, "-list:yes", "-matter:" + matter).Log);
            Run stored = ExeIn(dir, "-store:yes", "-path:" + Win(NewFile("Order.pdf", "order")), "-matter:" + matter, "-class:MEMO", "-docname:Court order");
            // Storing from that folder files into Documents\Legal with the -docname description,
            // just as a run from Bin does.
            Assert.Equal("Court order", InStore(matter, "Documents\\Legal").Single(d => d.Id == LastLine(stored.Log)).Description);
        }
    }
}
