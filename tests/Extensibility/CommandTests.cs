/*
 * Runs the extensibility commands and services resolved from UnityInstance.Container on a shared
 * store folder and checks their results against that store. The constructor runs before each test:
 * it registers the libraries, opens a connection and creates a workspace for a new client id with
 * Custom2 M1 and a Documents folder. Import files a local text file into that folder with
 * Profile's attributes, and Search lists the ids of every document whose Custom1 is the test's
 * client, so each test sees only its own documents.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using IManage;
using Unity;
using VelteTix.Core;
using VelteTix.Worksite;
using VelteTix.Worksite.Extensibility;
using VelteTix.Worksite.Extensibility.Commands;
using VelteTix.Worksite.Extensibility.Domain;
using VelteTix.Worksite.Extensibility.Services;
using VelteTix.Worksite.Services;
using Xunit;
using WsAttr = VelteTix.Worksite.Domain.ProfileAttribute;

namespace IMHandler.Tests.Extensibility
{
    // The extensibility commands as PritaNex resolves them, driving the client's commands (stubs/IManExt) on a store of
    // their own: each test gets a fresh client/matter workspace with one document folder.
    [Collection("Worksite store")]
    public class CommandTests
    {
        /// <summary>
        /// One folder for the whole class; the random part keeps separate runs apart.
        /// </summary>
        static readonly string Store = Path.Combine(Path.GetTempPath(), "ext-" + Guid.NewGuid().ToString("N").Substring(0, 8));
        static int _count;
        /// <summary>
        /// xUnit makes a new instance for each test, so each test gets its own client id, C1, C2
        /// and so on.
        /// </summary>
        readonly string _client = "C" + ++_count;
        readonly IManDocumentFolder _folder;

        public CommandTests()
        {
            Environment.SetEnvironmentVariable("IMANAGE_STORE", Store);
            WorksiteLibraryRegistrar.RegisterAll();
            WorksiteExtensibilityLibraryRegistrar.RegisterAll();
            IWorksiteConnection connection = Resolve<IWorksiteConnectionFactory>().GetConnection();
            connection.Open("MELLETIA");
            IManWorkspace workspace = connection.GetDatabase("EXT").CreateWorkspace();
            workspace.Name = _client;
            workspace.SetAttributeByID(imProfileAttributeID.imProfileCustom1, _client);
            workspace.SetAttributeByID(imProfileAttributeID.imProfileCustom2, "M1");
            workspace.Update();
            _folder = ((IManDocumentFolders)workspace.DocumentFolders).AddNewDocumentFolder("Documents", "Documents");
        }

        static T Resolve<T>() => UnityInstance.Container.Resolve<T>();

        /// <summary>
        /// A new dictionary on each read, giving a document Custom1 set to this test's client,
        /// Custom2 M1 and class DOC.
        /// </summary>
        Dictionary<WsAttr, object> Profile => new Dictionary<WsAttr, object> { { WsAttr.Custom1, _client }, { WsAttr.Custom2, "M1" }, { WsAttr.Class, "DOC" } };

        static string LocalFile(string text)
        {
            string path = Path.Combine(Store, Guid.NewGuid().ToString("N") + ".txt");
            File.WriteAllText(path, text);
            return path;
        }

        string Import(string text) => Resolve<IDocumentImporterService>().Execute(new DocumentImporterSettings
            { DatabaseName = "EXT", FileName = LocalFile(text), TargetFolderId = _folder.ObjectID, ProfileAttributes = Profile });

        List<string> Search() => Resolve<IDocumentSearchService>().Execute(new DocumentSearchSettings
            { Databases = new List<string> { "EXT" }, SearchParameters = new Dictionary<WsAttr, string> { { WsAttr.Custom1, _client } } }).Select(d => d.Id).ToList();

        [Fact]
        public void OpenDocumentCmdChecksTheDocumentOutToALocalFile()
        {
            string id = Import("letter to the client");
            // The command returns the local file it wrote and leaves the document checked out.
            OpenDocumentCmdResult result = Resolve<IOpenDocumentCmd>().Execute(new OpenDocumentCmdSettings { DocumentId = id, NoUserInterface = true, IntegratedMode = true });
            Assert.Equal("letter to the client", File.ReadAllText(result.FileLocation));
            Assert.True(Resolve<IWorksiteConnectionFactory>().GetConnection().GetObject<IManDocument>(id).CheckedOut);
        }

        [Fact]
        public void EnhancedFileSaveCmdFilesTheFileInTheClientMatterWorkspace()
        {
            // No folder or database is given; the search shows the saved file was filed under this
            // test's client.
            EnhancedFileSaveCmdResult result = Resolve<IEnhancedFileSaveCmd>().Execute(new EnhancedFileSaveCmdSettings { FileName = LocalFile("saved"), ProfileAttributes = Profile });
            Assert.False(result.Cancel);
            Assert.Equal(new[] { result.NewDocumentId }, Search());
        }

        [Fact]
        public void DocumentImporterWithDialogReturnsTheSavedDocument()
        {
            // Runs WorksiteExtensibilityLibraryRegistration, a different registration from the
            // constructor's, before the dialog importer is resolved.
            WorksiteExtensibilityLibraryRegistration.RegisterAll();
            string id = Resolve<IDocumentImporterWithDialog>().Execute(new DocumentImporterWithDialogSettings { FileName = LocalFile("imported"), ProfileAttributes = Profile });
            Assert.Equal(new[] { id }, Search());
        }

        [Fact]
        public void ShowSaveAsOptionsCmdAnswersTheFirstEnabledOptionAndTheMatchingType()
        {
            // With EnableNewVersion false the disposition must be NewDocument, and the draft is a
            // .txt file, so the Text entry at index 1 is picked over PDF.
            var settings = new ShowSaveAsOptionsCmdSettings { DocumentId = Import("draft"), EnableNewVersion = false, ShowSaveAsTypeOptions = true, SaveAsTypeOptions = new[] { "PDF (*.pdf)", "Text (*.txt)" } };
            ShowSaveAsOptionsCmdResult result = Resolve<IShowSaveAsOptionsCmd>().Execute(settings);
            Assert.Equal(SaveAsDisposition.NewDocument, result.SaveAsDisposition);
            Assert.Equal("Text (*.txt)", result.SelectedSaveAsType);
            Assert.Equal(1, result.SelectedSaveAsTypeIndex);
        }

        [Fact]
        public void ShowBrowserDialogCmdSelectsTheDocumentsAtTheDefaultLocation()
        {
            var ids = new[] { Import("one"), Import("two") };
            // The location built from the client and M1 is where the imported documents are
            // expected.
            string location = Resolve<IPathBuilderService>().Build(_client, "M1");
            ShowBrowserDialogCmdResult result = Resolve<IShowBrowserDialogCmd>().Execute(new ShowBrowserDialogCmdSettings { DefaultLocation = location, MultiFileSelection = true });
            Assert.False(result.Cancel);
            // Both documents come back in import order.
            Assert.Equal(ids, result.Documents);
        }

        [Fact]
        public void CopyNewVersionWhenCheckedOutCmdMakesAVersionFromTheLocalFile()
        {
            string id = Import("version one"), path = Path.Combine(Store, _client + ".txt");
            // The check-out puts the document at path, which is then overwritten so the command
            // has new content to take.
            Resolve<IDocumentService>().CheckOut(id, path);
            File.WriteAllText(path, "version two");
            CopyNewVersionWhenCheckedOutCmdResult result = Resolve<ICopyNewVersionWhenCheckedOutCmd>().Execute(new CopyNewVersionWhenCheckedOutCmdSettings { DocumentId = id });
            // GetCopy takes the id by ref and writes a copy under Store, returning its path.
            string newId = result.NewDocumentId, copy = Resolve<IDocumentService>().GetCopy(ref newId, Store);
            // The new version is version 2 and holds the edited text.
            Assert.Equal(2, Resolve<IDocumentService>().GetDocument(newId).VersionNumber);
            Assert.Equal("version two", File.ReadAllText(copy));
        }

        [Fact]
        public void ACommandThatCannotRunReturnsNull()
        {
            // copying a new version needs the document checked out
            Assert.Null(Resolve<ICopyNewVersionWhenCheckedOutCmd>().Execute(new CopyNewVersionWhenCheckedOutCmdSettings { DocumentId = Import("not checked out") }));
        }
    }
}
