/*
 * Exercises the document-store adapter directly, without the exe. It covers unattended and
 * attended import, check-out, check-in, copies, searches by client and matter or by folder,
 * profile updates, connection properties and input checks. All tests share one static store folder
 * set in IMANAGE_STORE. Each instance takes a new client code P1, P2 and so on and builds a
 * workspace for it, so client-and-matter searches see only that test's documents. The adapter
 * connects in the constructor, and results are read back through services resolved from
 * UnityInstance.Container.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using PritaNex;
using PritaNex.Domain;
using Unity;
using VelteTix.Core;
using VelteTix.Worksite;
using VelteTix.Worksite.Services;
using Xunit;
using WsAttr = VelteTix.Worksite.Domain.ProfileAttribute;

namespace IMHandler.Tests.PritaNex
{
    // Runs only when the client's command stand-ins (stubs/IManExt) are built beside the tests.
    public sealed class NeedsClientCommandsFact : FactAttribute
    {
        /// <summary>
        /// xUnit skips a test whose Skip is set, so these tests report this reason when the DLL is
        /// absent from the test output folder.
        /// </summary>
        public NeedsClientCommandsFact()
        {
            if (!File.Exists(Path.Combine(Path.GetDirectoryName(typeof(AdapterTests).Assembly.Location), "IManExt.StandIn.dll")))
                Skip = "stubs/IManExt (IManExt.StandIn.dll) is not built";
        }
    }

    // Each job through `new WorksiteAdapter()` on a store of its own; each test gets a fresh client/matter workspace
    // holding \Documents\Legal and \Correspondence\Letters.
    [Collection("Worksite store")]
    public class AdapterTests
    {
        /// <summary>
        /// The database name and the matter code used by every workspace here.
        /// </summary>
        const string Db = "MHCDMS", Matter = "M1";
        static readonly string Store = NewDir();
        static int _count;
        /// <summary>
        /// A static counter, read once per instance, so each test's client code differs.
        /// </summary>
        readonly string _client = "P" + ++_count;
        readonly WorksiteAdapter _adapter;

        public AdapterTests()
        {
            // Set before connecting, so the adapter works on the shared store.
            Environment.SetEnvironmentVariable("IMANAGE_STORE", Store);
            _adapter = new WorksiteAdapter();
            _adapter.Connect("MELLETIA");
            var workspace = Resolve<IWorkspaceBuilderService>().Execute(new WorkspaceBuilderSettings
            {
                DatabaseName = Db, Name = _client + "." + Matter, OwnerId = Environment.UserName,
                ProfileAttributes = new Dictionary<WsAttr, string> { { WsAttr.Custom1, _client }, { WsAttr.Custom2, Matter } }
            });
            Resolve<IDocumentFolderCreatorService>().CreateInWorkspace(workspace.Id, new[] { "Documents", "Legal" }, true);
            Resolve<IDocumentFolderCreatorService>().CreateInWorkspace(workspace.Id, new[] { "Correspondence", "Letters" }, true);
        }

        static T Resolve<T>() => UnityInstance.Container.Resolve<T>();

        static string NewDir() => Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "pnx-" + Guid.NewGuid().ToString("N").Substring(0, 8))).FullName;

        static string NewFile(string text, string name = "Advice.txt")
        {
            string path = Path.Combine(NewDir(), name);
            File.WriteAllText(path, text);
            return path;
        }

        /// <summary>
        /// A profile for this test's client.matter with class LEGAL; callers may add further
        /// entries.
        /// </summary>
        ProfileDataItems Profile(string description)
        {
            var profile = new ProfileDataItems();
            profile.Add(ProfileAttribute.Custom1, _client);
            profile.Add(ProfileAttribute.Custom2, Matter);
            profile.Add(ProfileAttribute.Description, description);
            profile.Add(ProfileAttribute.Class, "LEGAL");
            return profile;
        }

        /// <summary>
        /// Files text as a new Advice.txt whose description is the text itself, into
        /// \Documents\Legal unless folder says otherwise, and returns the document id.
        /// </summary>
        string Import(string text, string folder = "\\Documents\\Legal") => _adapter.ImportDocument(new ImportDocumentInput
            { DatabaseName = Db, FilePath = NewFile(text), ProfileAttributes = Profile(text), DestinationFolderPath = folder });

        /// <summary>
        /// Reads the store's checked-out flag for the id through the connection factory.
        /// </summary>
        static bool CheckedOut(string id) => Resolve<IWorksiteConnectionFactory>().GetConnection().GetObject<global::IManage.IManDocument>(id).CheckedOut;

        /// <summary>
        /// Sorted ids, so comparisons do not depend on result order.
        /// </summary>
        static string[] Ids(Documents docs) => Enumerable.Range(0, docs.Count()).Select(i => docs[i].Id).OrderBy(x => x).ToArray();

        [Fact]
        public void ImportUnattendedFilesIntoTheMattersFolder()
        {
            ProfileDataItems profile = Profile("advice");
            // A second Description entry is added, but the stored description stays advice, so the
            // later entry does not replace the first.
            profile.Add(ProfileAttribute.Description, "repeated");
            string id = _adapter.ImportDocument(new ImportDocumentInput
                { DatabaseName = Db, FilePath = NewFile("advice"), ProfileAttributes = profile, DestinationFolderPath = "Documents\\Legal" });
            Assert.Equal("\\Documents\\Legal", Assert.Single(Resolve<IDocumentService>().GetparentFolders(id)).FolderPath);
            var doc = Resolve<IDocumentService>().GetDocument(id);
            Assert.Equal(new[] { _client, Matter, "advice" }, new[] { doc.Custom1, doc.Custom2, doc.Description });
        }

        [NeedsClientCommandsFact]
        public void ImportAttendedSavesThroughTheSaveDialog()
        {
            // No database or destination folder is given; with ShowFileSaveDialog the filing goes
            // through the save dialog, and the matter then holds just this document.
            string id = _adapter.ImportDocument(new ImportDocumentInput { FilePath = NewFile("memo"), ProfileAttributes = Profile("memo"), ShowFileSaveDialog = true });
            Assert.Equal(new[] { id }, Ids(_adapter.SearchDocumentsByClientAndMatter(new SearchDocumentsByClientAndMatterInput { Database = Db, ClientId = _client, MatterId = Matter })));
        }

        [NeedsClientCommandsFact]
        public void CheckOutIntegratedOpensTheDocumentLocally()
        {
            string id = Import("opened");
            // IntegratedCheckout opens the document locally; the returned path holds its content.
            CheckOutDocumentOutput output = _adapter.CheckOutDocument(new CheckOutDocumentInput { DocumentId = id, IntegratedCheckout = true });
            Assert.Equal(id, output.DocumentId);
            Assert.Equal("opened", File.ReadAllText(output.FilePath));
        }

        [Fact]
        public void CheckOutToAPathWritesTheFileThere()
        {
            string id = Import("draft"), path = Path.Combine(NewDir(), "draft.txt");
            CheckOutDocumentOutput output = _adapter.CheckOutDocument(new CheckOutDocumentInput { DocumentId = id, CheckoutFilePath = path });
            Assert.Equal(new[] { id, path, "draft" }, new[] { output.DocumentId, output.FilePath, File.ReadAllText(path) });
            // Checking out to a path marks the document checked out in the store.
            Assert.True(CheckedOut(id));
        }

        [Fact]
        public void CheckInStoresTheEditedFile()
        {
            string id = Import("draft"), path = Path.Combine(NewDir(), "draft.txt");
            _adapter.CheckOutDocument(new CheckOutDocumentInput { DocumentId = id, CheckoutFilePath = path });
            File.WriteAllText(path, "final");
            // Check-in stores the edited file and clears the checked-out flag; a later copy reads
            // final.
            _adapter.CheckInDocument(new CheckInDocumentInput { DocumentId = id, FilePath = path });
            Assert.False(CheckedOut(id));
            Assert.Equal("final", File.ReadAllText(_adapter.GetCopy(new GetCopyInput { DocumentId = id, Path = NewDir() }).FilePath));
        }

        [Fact]
        public void GetCopyWritesTheLatestVersionIntoTheFolder()
        {
            string id = Import("brief"), dir = NewDir();
            // The trailing backslash on the folder is accepted; the returned path, once converted
            // to forward slashes, lies directly in dir.
            GetDocumentOutput output = _adapter.GetCopy(new GetCopyInput { DocumentId = id, Path = dir + "\\", LatestVersion = true });
            Assert.Equal(new[] { id, dir, "brief" }, new[] { output.DocumentId, Path.GetDirectoryName(output.FilePath.Replace('\\', '/')), File.ReadAllText(output.FilePath) });
        }

        [Fact]
        public void SearchByClientAndMatterFindsTheMattersDocuments()
        {
            string[] ids = { Import("one"), Import("two", "\\Correspondence\\Letters") };
            Documents docs = _adapter.SearchDocumentsByClientAndMatter(new SearchDocumentsByClientAndMatterInput { Database = Db, ClientId = _client, MatterId = Matter });
            Assert.Equal(ids.OrderBy(x => x), Ids(docs));
            // Both documents carry the client in Custom1 from their profile, whichever folder they
            // are in.
            Assert.Equal(new[] { "one|" + _client, "two|" + _client }, docs.Select(d => d.Description + "|" + d.Custom1).OrderBy(x => x));
        }

        [Fact]
        public void SearchByFolderFindsOnlyThatFoldersDocuments()
        {
            string legal = Import("legal");
            Import("letter", "\\Correspondence\\Letters");
            // Only \Documents\Legal is searched, so the letter is left out.
            Documents docs = _adapter.SearchDocumentsByFolder(new SearchDocumentsByFolderInput { Database = Db, ClientId = _client, MatterId = Matter, FolderPath = "\\Documents\\Legal" });
            Assert.Equal(new[] { legal }, Ids(docs));
        }

        [Fact]
        public void UpdateDocumentSetsTheGivenProfileValues()
        {
            string id = Import("old");
            var profile = new ProfileDataItems();
            profile.Add(ProfileAttribute.Description, "new");
            profile.Add(ProfileAttribute.Comment, "reviewed");
            // Only Description and Comment are given, and Custom1 keeps its value.
            _adapter.UpdateDocument(new UpdateDocumentInput { DocumentId = id, ProfileAttributes = profile });
            var doc = Resolve<IDocumentService>().GetDocument(id);
            Assert.Equal(new[] { "new", "reviewed", _client }, new[] { doc.Description, doc.Comment, doc.Custom1 });
        }

        [Fact]
        public void ConnectWithCredentialsOpensTheSessionTheConnectionPropertiesSet()
        {
            var adapter = new WorksiteAdapter();
            // Credentials go with Connect. Properties set on the adapter afterward reach the
            // connection the factory returns and read back the same from both.
            adapter.Connect("MELLETIA", "pnx-user", "secret");
            adapter.MaxRowsForSearch = 250;
            adapter.MaxRowsNonSearch = 40;
            adapter.ApplicationName = "PritaNex tests";
            IWorksiteConnection connection = Resolve<IWorksiteConnectionFactory>().GetConnection();
            Assert.Equal("pnx-user", connection.SessionObject.UserID);
            Assert.Equal(new object[] { 250, 40, "PritaNex tests" }, new object[] { connection.MaxRowsForSearch, connection.MaxRowsNonSearch, connection.ApplicationName });
            Assert.Equal(new object[] { 250, 40, "PritaNex tests" }, new object[] { adapter.MaxRowsForSearch, adapter.MaxRowsNonSearch, adapter.ApplicationName });
        }

        [Fact]
        public void ConnectionPropertiesNeedAConnection()
        {
            var adapter = new WorksiteAdapter();
            // Before Connect, reading and setting these properties both throw Exception, with
            // different messages for get and set.
            Assert.Equal("Require connection to Worksite before getting value.", Assert.Throws<Exception>(() => adapter.MaxRowsForSearch).Message);
            Assert.Equal("Require connection to Worksite before setting value.", Assert.Throws<Exception>(() => adapter.ApplicationName = "x").Message);
        }

        [Fact]
        public void InputChecksRefuseIncompleteInput()
        {
            string id = Import("checked");
            // Assert.Throws needs the exact exception type, so each line pins the type the adapter
            // throws. An empty file name gives NullReferenceException and a missing check-in file
            // gives FileNotFoundException. A checkout folder that does not exist gives plain
            // Exception, a null GetCopy gives ArgumentNullException naming input, and a folder
            // search without FolderPath gives NullReferenceException. An update with no profile
            // values gives Exception.
            Assert.Equal("FileName cannot be null or empty.", Assert.Throws<NullReferenceException>(() =>
                _adapter.ImportDocument(new ImportDocumentInput { DatabaseName = Db, FilePath = "", ProfileAttributes = Profile("x") })).Message);
            Assert.Throws<FileNotFoundException>(() => _adapter.CheckInDocument(new CheckInDocumentInput { DocumentId = id, FilePath = Path.Combine(NewDir(), "gone.txt") }));
            Assert.Throws<Exception>(() => _adapter.CheckOutDocument(new CheckOutDocumentInput { DocumentId = id, CheckoutFilePath = Path.Combine(Store, "no-such-dir", "x.txt") }));
            Assert.Equal("input", Assert.Throws<ArgumentNullException>(() => _adapter.GetCopy(null)).ParamName);
            Assert.Throws<NullReferenceException>(() => _adapter.SearchDocumentsByFolder(new SearchDocumentsByFolderInput { Database = Db, ClientId = _client, MatterId = Matter }));
            Assert.Equal("ProfileAttributes collection contains insufficient members.",
                Assert.Throws<Exception>(() => _adapter.UpdateDocument(new UpdateDocumentInput { DocumentId = id, ProfileAttributes = new ProfileDataItems() })).Message);
        }
    }
}
