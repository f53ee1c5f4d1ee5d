/*
 * WorksiteStoreFixture builds one store in its own temporary directory and seeds it through the
 * object model; xUnit creates it once for ServiceTests and hands the same instance to every test
 * of the class. Each test resolves a service from UnityInstance.Container and checks its results
 * against the fixture's IDs, or against the document read back through the object model. Most
 * tests make a document of their own with NewDocument, so profile, folder and security changes in
 * one test do not show in another. They still share the seeded folders, lookups and classes.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using IManage;
using IMANADMIN;
using Unity;
using VelteTix.Core;
using VelteTix.Worksite;
using VelteTix.Worksite.Domain;
using VelteTix.Worksite.Services;
using Xunit;

namespace IMHandler.Tests.Worksite
{
    // One store seeded through the object model: lookups ACME (client) / 0001 (matter), workspace ACME.0001 with
    // \Correspondence\Letters and \Documents, workspace BETA.0002 whose Inbox carries profile values and private security,
    // and a template workspace (\Correspondence\Letters, tab Admin).
    public sealed class WorksiteStoreFixture
    {
        public const string Db = "SVC";
        /// <summary>
        /// The field initializer runs before the constructor body, so the directory already exists
        /// when IMANAGE_STORE is pointed at it; the name takes the first 8 hex digits of a GUID.
        /// </summary>
        public readonly string Dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "svc-" + Guid.NewGuid().ToString("N").Substring(0, 8))).FullName;
        public readonly string WorkspaceId, CorrespondenceId, LettersId, DocumentsId, InboxId, TemplateId, DocId;

        public WorksiteStoreFixture()
        {
            // Set before anything opens a connection, as StoreTests does; ServiceTests sets it
            // again for each test.
            Environment.SetEnvironmentVariable("IMANAGE_STORE", Dir);
            // Runs before the first use of Connection, which resolves its factory from
            // UnityInstance.Container.
            WorksiteLibraryRegistrar.RegisterAll();
            // Opened once here; the rest of the fixture and the tests use Connection without
            // opening it again.
            Connection.Open("MELLETIA");
            IManDatabase db = Connection.GetDatabase(Db);
            // Lookups are seeded through a separate admin session, logged in before its Databases
            // are read.
            IMANADMIN.NRTSession admin = new NRTDMSClass().Sessions.Add("MELLETIA");
            admin.TrustedLogin();
            var lookups = (INRTDatabase2)admin.Databases[Db];
            // The imProfileCustom1 value is cast to the parent-lookup enum; ACME and its
            // description "Acme Ltd" are what the lookup and GetDocument tests expect.
            lookups.InsertParentCustomField((imCustomParentLookups)imProfileAttributeID.imProfileCustom1, "ACME", "Acme Ltd");
            // Matter 0001 is added under client ACME only, which is why the lookup test finds it
            // for ACME and not for BETA.
            lookups.InsertChildCustomField(imProfileAttributeID.imProfileCustom1, "ACME", "0001", "Acme v Jones", true);

            // The tuple assignment fills four readonly IDs at once; the Documents folder is
            // created inline and only its ID is kept.
            IManFolder ws = Workspace(db, "ACME", "0001"), corr = Add(ws, "Correspondence"), letters = Add(corr, "Letters");
            (WorkspaceId, CorrespondenceId, LettersId, DocumentsId) = (ws.ObjectID, corr.ObjectID, letters.ObjectID, Add(ws, "Documents").ObjectID);
            IManFolder inbox = Add(Workspace(db, "BETA", "0002"), "Inbox");
            // The Refile tests read these two properties back as the document's Custom1 and
            // Custom2 ("BETA", "0002").
            inbox.AdditionalProperties.Add("iMan___25", "BETA");
            inbox.AdditionalProperties.Add("iMan___26", "0002");
            // One user ACL, one group ACL and private default visibility are what the Refile and
            // CopyFolderSecurityToDocument tests expect to find on a document afterwards.
            inbox.Security.UserACLs.Add("jsmith", (imAccessRight)2);
            inbox.Security.GroupACLs.Add("LEGAL", (imAccessRight)1);
            inbox.Security.DefaultVisibility = imSecurityType.imPrivate;
            InboxId = inbox.ObjectID;
            // Null client and matter give the workspace the name "Template"; the template build
            // test copies its Correspondence\Letters folders and its Admin tab.
            IManFolder template = Workspace(db, null, null);
            Add(Add(template, "Correspondence"), "Letters");
            ((IManTabs)template.SubFolders).AddNewTab("Admin", "Admin");
            TemplateId = template.ObjectID;
            // Has to come last, because NewDocument needs LettersId to be set.
            DocId = NewDocument("first");
        }

        public static T Resolve<T>() => UnityInstance.Container.Resolve<T>();
        /// <summary>
        /// Every access asks the factory for the connection again; no value is cached here.
        /// </summary>
        public IWorksiteConnection Connection => Resolve<IWorksiteConnectionFactory>().GetConnection();

        static IManFolder Workspace(IManDatabase db, string client, string matter)
        {
            IManWorkspace ws = db.CreateWorkspace();
            ws.Name = client == null ? "Template" : client + "." + matter;
            ws.SetAttributeByID(imProfileAttributeID.imProfileCustom1, client);
            ws.SetAttributeByID(imProfileAttributeID.imProfileCustom2, matter);
            ws.Update();
            return (IManFolder)ws;
        }

        static IManFolder Add(IManFolder parent, string name) => ((IManDocumentFolders)parent.SubFolders).AddNewDocumentFolderInheriting(name, name);

        public string LocalFile(string text)
        {
            // A GUID name keeps repeated calls from colliding, and the .txt extension makes the
            // document type TXT at check-in (the stub upper-cases the extension when no type is
            // set).
            string path = Path.Combine(Dir, Guid.NewGuid().ToString("N") + ".txt");
            File.WriteAllText(path, text);
            return path;
        }

        // a letter of ACME.0001 (class LETTER, type TXT) in \Correspondence\Letters
        public string NewDocument(string text)
        {
            // Creating through the Letters folder's contents sets PendingFolder in the stub, so
            // the first check-in also files the new document into Letters.
            IManDocument doc = Connection.GetObject<IManFolder>(LettersId).Contents.CreateDocument();
            foreach (var a in new Dictionary<imProfileAttributeID, string> { { imProfileAttributeID.imProfileDescription, "Letter" },
                { imProfileAttributeID.imProfileClass, "LETTER" }, { imProfileAttributeID.imProfileCustom1, "ACME" }, { imProfileAttributeID.imProfileCustom2, "0001" } })
                doc.SetAttributeByID(a.Key, a.Value);
            // ObjectID is read only after the check-in, because that is where a new document gets
            // its number and version 1.
            Assert.True(doc.CheckInExWithResults(LocalFile(text), imCheckinDisposition.imCheckinLeaveAsIs, imCheckinOptions.imCheckinOptionDefaults,
                imHistEvent.imHistEventImport, "tests", "", "").Succeeded);
            return doc.ObjectID;
        }
    }

    [Collection("Worksite store")]
    public class ServiceTests : IClassFixture<WorksiteStoreFixture>
    {
        const string Db = WorksiteStoreFixture.Db;
        readonly WorksiteStoreFixture _store;
        /// <summary>
        /// xUnit builds a new instance for each test, so the variable is reset to this fixture's
        /// directory each time, in case a test of the shared collection changed it.
        /// </summary>
        public ServiceTests(WorksiteStoreFixture store) { _store = store; Environment.SetEnvironmentVariable("IMANAGE_STORE", store.Dir); }

        static T Resolve<T>() => WorksiteStoreFixture.Resolve<T>();
        /// <summary>
        /// Reads the stored state straight through the object model, to check what the services
        /// leave behind.
        /// </summary>
        IManDocument Stored(string id) => _store.Connection.GetObject<IManDocument>(id);
        static string[] Names(IEnumerable<IFolder> folders) => folders.Select(f => f.Name).ToArray();

        [Fact]
        public void DocumentServiceReadsChecksOutChecksInAndCopiesADocument()
        {
            var documents = Resolve<IDocumentService>();
            // The local path sits in an "out" folder that does not exist yet, so CheckOut has to
            // create it.
            string id = _store.NewDocument("draft"), local = Path.Combine(_store.Dir, "out", "letter.txt");
            IDocument doc = documents.GetDocument(id);
            // Custom1Description and Custom2Description come from the lookups seeded by the
            // fixture, not from the document's own profile.
            Assert.Equal(new[] { "Letter", "ACME", "Acme Ltd", "0001", "Acme v Jones" }, new[] { doc.Description, doc.Custom1, doc.Custom1Description, doc.Custom2, doc.Custom2Description });
            Assert.Equal(id, documents.CheckOut(id, local));
            Assert.Equal("draft", File.ReadAllText(local));
            File.WriteAllText(local, "final");
            documents.CheckIn(id, local);
            Assert.False(Stored(id).CheckedOut);
            string copy = documents.GetCopy(ref id, _store.Dir);
            // Checking in an existing document keeps version 1 in the stub, so the copy is named
            // number_version.ext; for example, document 5 gives Dir\5_1.txt.
            Assert.Equal(Path.Combine(_store.Dir, doc.DocNumber + "_1.txt"), copy);
            Assert.Equal("final", File.ReadAllText(copy));
        }

        [Fact]
        public void DocumentServiceSetsAnAttributeUnlocksAndListsParentFolders()
        {
            var documents = Resolve<IDocumentService>();
            string id = _store.NewDocument("text");
            documents.SetAttributeValue(id, ProfileAttribute.Description, "Reply");
            Assert.Equal("Reply", documents.GetDocument(id).Description);
            // Checks out to a file that LocalFile has already created, then Unlock must clear the
            // check-out.
            documents.CheckOut(id, _store.LocalFile(""));
            Assert.True(documents.Unlock(id));
            Assert.False(Stored(id).CheckedOut);
            // NewDocument files each document only in Letters, so it has exactly one parent
            // folder.
            Assert.Equal(_store.LettersId, Assert.Single(documents.GetparentFolders(id)).Id);
        }

        [Fact]
        public void RefileCopiesTheTargetFoldersProfileAndSecurityToTheDocument()
        {
            string id = _store.NewDocument("text");
            // RefileType.All takes both the Inbox's profile values and its security onto the
            // document.
            Resolve<IDocumentService>().Refile(id, _store.InboxId, RefileType.All);
            IDocument doc = Resolve<IDocumentService>().GetDocument(id);
            Assert.Equal(new[] { "BETA", "0002" }, new[] { doc.Custom1, doc.Custom2 });
            Assert.Equal(SecurityType.Private, doc.DefaultVisibility);
            Assert.True(Stored(id).Security.UserACLs.Contains("jsmith") && Stored(id).Security.GroupACLs.Contains("LEGAL"));
        }

        [Fact]
        public void DocumentServiceGetsADocumentByDatabaseNumberAndVersion()
        {
            IManDocument stored = Stored(_store.NewDocument("text"));
            IDocument doc = Resolve<IDocumentService>().GetDocument(Db, stored.Number, stored.Version);
            Assert.Equal((stored.ObjectID, "Letter"), (doc.Id, doc.Description));
        }

        [Fact]
        public void RefileWritesTheFoldersNumberDateAndBoolFieldsTypedAndNeedsAFolder()
        {
            var documents = Resolve<IDocumentService>();
            string id = _store.NewDocument("text");
            // A folder of its own, so these typed properties do not reach the Inbox or Letters
            // tests; every value is stored as a string.
            IManFolder typed = ((IManDocumentFolders)_store.Connection.GetObject<IManFolder>(_store.WorkspaceId).SubFolders).AddNewDocumentFolder("Typed", "");
            typed.AdditionalProperties.Add("iMan___44", "7");
            typed.AdditionalProperties.Add("iMan___47", "1622505600000");
            // A date string without zero padding, expected back as an unconverted 2021-06-01.
            typed.AdditionalProperties.Add("iMan___48", "2021-6-1");
            // "Y" is expected back as true in a bool field.
            typed.AdditionalProperties.Add("iMan___52", "Y");
            typed.AdditionalProperties.Add("iMan___53", "ADVICE");
            documents.Refile(id, typed.ObjectID, RefileType.Profile);
            IDocument doc = documents.GetDocument(id);
            Assert.Equal((7, new DateTime(2021, 6, 1), true), (doc.Custom20.Value, doc.Custom24.Value, doc.Custom28.Value));
            Assert.Equal("ADVICE", doc.Custom29);
            Assert.Equal(new DateTime(2021, 6, 1, 0, 0, 0, DateTimeKind.Utc).ToLocalTime(), doc.Custom23.Value);
            // A null folder id must fail with ArgumentNullException naming the parameter
            // "folderId".
            Assert.Equal("folderId", Assert.Throws<ArgumentNullException>(() => documents.Refile(id, null, RefileType.Profile)).ParamName);
        }

        [Fact]
        public void FolderServiceAddsAndRemovesADocumentListsSubFoldersAndCopiesSecurity()
        {
            var folders = Resolve<IFolderService>();
            string id = _store.NewDocument("text");
            // Adding the document to Documents gives it two parent folders; removing it leaves
            // only Letters.
            Assert.True(folders.AddDocumentToFolder(id, _store.DocumentsId));
            Assert.Equal(2, Resolve<IDocumentService>().GetparentFolders(id).Count);
            Assert.True(folders.RemoveDocumentFromFolder(id, _store.DocumentsId));
            Assert.Equal(_store.LettersId, Assert.Single(Resolve<IDocumentService>().GetparentFolders(id)).Id);
            // Nothing else in these tests adds folders under ACME's Correspondence, so Letters
            // stays its only subfolder.
            Assert.Equal(new[] { "Letters" }, Names(folders.GetSubFolders(_store.CorrespondenceId)));
            folders.CopyFolderSecurityToDocument(_store.InboxId, id);
            Assert.Equal(SecurityType.Private, Resolve<IDocumentService>().GetDocument(id).DefaultVisibility);
            // Exactly one user ACL must remain on the document after the copy: the one seeded on
            // the Inbox.
            Assert.Equal("jsmith", Assert.Single(Stored(id).Security.UserACLs.Cast<IManUserACL>()).User.Name);
        }

        [Fact]
        public void WorkspaceIsBuiltFromATemplateAndGetsFoldersCreated()
        {
            // TemplateId makes the builder copy the template's folders and tab into the new
            // workspace, with the GAMMA/0003 profile values.
            IWorkspace built = Resolve<IWorkspaceBuilderService>().Execute(new WorkspaceBuilderSettings
            {
                DatabaseName = Db, Name = "GAMMA.0003", OwnerId = Environment.UserName, TemplateId = _store.TemplateId,
                ProfileAttributes = new Dictionary<ProfileAttribute, string> { { ProfileAttribute.Custom1, "GAMMA" }, { ProfileAttribute.Custom2, "0003" } }
            });
            var workspaces = Resolve<IWorkspaceService>();
            Assert.Equal("GAMMA", workspaces.GetWorkspace(built.Id).Custom1);
            // The template's Correspondence folder comes first, then its Admin tab.
            Assert.Equal(new[] { "Correspondence", "Admin" }, Names(workspaces.GetWorkspaceSubFolders(built.Id)));
            // Letters is two levels down, under Correspondence; its id comes back through the out
            // parameter.
            Assert.True(workspaces.WorkspaceHasSpecificFolder(built.Id, "Letters", out string letters));
            var creator = Resolve<IDocumentFolderCreatorService>();
            // Asking for a path that already exists returns the existing folder's id instead of
            // creating a second one.
            Assert.Equal(letters, creator.CreateInWorkspace(built.Id, new[] { "Correspondence", "Letters" }, true));
            // A new leaf under an existing folder is created, and it can then be found by name.
            string drafts = creator.CreateInWorkspace(built.Id, new[] { "Correspondence", "Drafts" }, true);
            Assert.True(workspaces.WorkspaceHasSpecificFolder(built.Id, "Drafts", out string found));
            Assert.Equal(drafts, found);
        }

        [Fact]
        public void WorkspaceFolderAndProfiledFolderSearchesFindTheSeededFolders()
        {
            var dbs = new List<string> { Db };
            // Only the ACME.0001 workspace has Custom1 ACME; BETA, the template and GAMMA have
            // other values.
            IWorkspace ws = Assert.Single(Resolve<IWorkspaceSearchService>().Execute(new WorkspaceSearchSettings
                { Databases = dbs, SearchParameters = new Dictionary<WorkspaceSearchAttributes, string> { { WorkspaceSearchAttributes.ProfileCustom1, "ACME" } } }));
            Assert.Equal(_store.WorkspaceId, ws.Id);
            // The folder search is rooted at the workspace's numeric id and goes down the
            // backslash path from there.
            IFolder letters = Assert.Single(Resolve<IFolderSearchService>().Execute(new FolderSearchSettings
            {
                Databases = dbs, SearchParameters = new Dictionary<FolderSearchAttributes, string>
                    { { FolderSearchAttributes.RootFolderId, ws.WorkspaceId.ToString() }, { FolderSearchAttributes.FolderPath, @"\Correspondence\Letters" } }
            }));
            Assert.Equal(_store.LettersId, letters.Id);
            // Combines a workspace profile filter (Custom1 BETA) with a folder-name filter, so
            // only BETA's Inbox matches.
            IFolder inbox = Assert.Single(Resolve<IProfiledFoldersSearchService>().Execute(new ProfiledFoldersSearchSettings
            {
                Databases = dbs, ProfileSearchParameters = new Dictionary<WorkspaceSearchAttributes, string[]> { { WorkspaceSearchAttributes.ProfileCustom1, new[] { "BETA" } } },
                FolderSearchParameters = new Dictionary<WorkspaceSearchAttributes, string> { { WorkspaceSearchAttributes.Name, "Inbox" } }
            }));
            Assert.Equal(_store.InboxId, inbox.Id);
        }

        [Fact]
        public void UserClassAndTypeSearchesFindWhatTheStoreHolds()
        {
            var users = Resolve<IUserSearchService>();
            // Expects the store to know the current OS user by that id.
            Assert.Equal(Environment.UserName, users.GetById(Db, Environment.UserName).Name);
            Assert.Equal(Environment.UserName, Assert.Single(users.Search(Db, Environment.UserName, FilterAttributeType.Id)).Name);
            var classes = Resolve<IDocumentClassSearchService>();
            Assert.Equal("LETTER", classes.GetById(Db, "LETTER").Id);
            // The partial text "LET" with FilterAttributeType.Both must match only class LETTER.
            Assert.Equal("LETTER", Assert.Single(classes.Search(Db, "LET", FilterAttributeType.Both)).Id);
            // Only this test sets a subclass, so REPLY must be LETTER's only subclass and have
            // LETTER as its parent.
            Resolve<IDocumentService>().SetAttributeValue(_store.NewDocument("reply"), ProfileAttribute.SubClass, "REPLY");
            IDocumentClass reply = Assert.Single(classes.GetById(Db, "LETTER").SubClasses);
            Assert.Equal(("REPLY", "LETTER"), (reply.Id, reply.Parent.Id));
            var types = Resolve<IDocumentTypeSearchService>();
            // The TXT type comes from the .txt files checked in; its application extension is
            // expected back in lower case.
            Assert.Equal("txt", types.GetById(Db, "TXT").ApplicationExtension);
            // No stored document has a DOCX type.
            Assert.Empty(types.Search(Db, "DOCX", FilterAttributeType.Id));
        }

        [Fact]
        public void CustomLookupsFindTheClientAndTheMatterUnderIt()
        {
            var clients = Resolve<ICustom1LookupService>();
            clients.DatabaseName = Db;
            Assert.True(clients.Exists("ACME"));
            Assert.Equal("Acme Ltd", clients.GetById("ACME").Description);
            // The lower-case text still finds the ACME client.
            Assert.Equal("ACME", Assert.Single(clients.FilterBy("acme", FilterAttributeType.FullName)).Id);
            var matters = Resolve<ICustom2LookupService>();
            matters.DatabaseName = Db;
            Assert.True(matters.Exists("0001", "ACME"));
            // Matter 0001 is checked under each client: it exists under ACME, not under BETA.
            Assert.False(matters.Exists("0001", "BETA"));
            Assert.Equal("Acme v Jones", matters.GetById("0001", "ACME").Description);
            // An unknown matter gives null rather than an exception.
            Assert.Null(matters.GetById("0009", "ACME"));
            // "Jones" matches the matter description "Acme v Jones".
            Assert.Equal("0001", Assert.Single(matters.FilterBy("ACME", "Jones", FilterAttributeType.FullName, FilterScope.EnabledOnly)).Id);
        }

        [Fact]
        public void PathBuilderBuildsClientMatterFolderAndWorkAreaPaths()
        {
            var paths = Resolve<IPathBuilderService>();
            // The path is "\!workarea:recent\" followed by the workspace, Correspondence and
            // Letters ids, joined by backslashes.
            Assert.Equal(@"\!workarea:recent\" + string.Join(@"\", _store.WorkspaceId, _store.CorrespondenceId, _store.LettersId),
                paths.Build("ACME", "0001", @"Correspondence\Letters"));
            // A folder name that does not exist at the end of the path is dropped, leaving the
            // path of the deepest folder that does exist.
            Assert.Equal(@"\!workarea:recent\" + string.Join(@"\", _store.WorkspaceId, _store.CorrespondenceId, _store.LettersId),
                paths.Build("ACME", "0001", @"Correspondence\Letters\NoSuchFolder"));
            // When even the first folder is missing, only the workspace id follows the work-area
            // prefix.
            Assert.Equal(@"\!workarea:recent\" + _store.WorkspaceId, paths.Build("ACME", "0001", "NoSuchFolder"));
            Assert.Equal(@"\!workarea:worklist", paths.Build(WorkAreaPath.Worklist));
        }
    }
}
