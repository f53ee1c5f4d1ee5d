/*
 * Tests the Worksite library against a local document store. Each test points IMANAGE_STORE at a
 * new temporary folder, opens a connection resolved from UnityInstance.Container and builds a
 * workspace with folders before exercising a service. The services covered are import and search,
 * adding or moving a document into folders, replacing content, copying folder rights to a
 * document, and admin lookups. The static constructor runs COM activation setup before the library
 * registrations, and each test closes its connections at the end.
 */
using System;
using System.Collections.Generic;
using System.IO;
using IManage;
using Unity;
using VelteTix.Core;
using VelteTix.Core.Worksite;
using VelteTix.Core.Worksite.Domain;
using VelteTix.Core.Worksite.Exceptions;
using Xunit;

namespace IMHandler.Tests.CoreWorksite
{
    public class CoreWorksiteTests
    {
        // Registered once: registering again disposes the connections.
        static CoreWorksiteTests()
        {
            global::IManage.Activation.ComActivator.EnsureRegistered(); // VelteTix.Core.Worksite's `new ManDMS()` is the process's first COM activation here
            WorksiteLibraryRegistration.RegisterAll();
        }

        [Fact]
        public void ImportsIntoWorkspaceFolderFindsItAndCloses()
        {
            string dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "cw-" + Guid.NewGuid().ToString("N"))).FullName;
            // Each test sets this to its own new folder before opening a connection, so stores do
            // not carry data across tests.
            Environment.SetEnvironmentVariable("IMANAGE_STORE", dir);
            var connection = UnityInstance.Container.Resolve<IWorksiteConnection>();
            connection.Open("MELLETIA");

            IManWorkspace ws = connection.GetDatabase("CW").CreateWorkspace();
            ws.Name = "ACME.0001";
            // Custom1 and Custom2 on the workspace match the values given to the imported document
            // and used by the search below.
            ws.SetAttributeByID(imProfileAttributeID.imProfileCustom1, "ACME");
            ws.SetAttributeByID(imProfileAttributeID.imProfileCustom2, "0001");
            ws.Update();
            // The workspace is used as a folder to reach its subfolders; the new folder's ObjectID
            // is the import target.
            string folderId = ((IManDocumentFolders)((IManFolder)ws).SubFolders).AddNewDocumentFolder("Documents", "").ObjectID;

            string file = Path.Combine(dir, "letter.txt");
            File.WriteAllText(file, "Dear Sir");
            // Returns the new document's id, later compared with the search hit and the folder
            // contents.
            string id = UnityInstance.Container.Resolve<IDocumentImporter>().Execute(new DocumentImporterSettings
            {
                DatabaseName = "CW", FileName = file, AppName = "TEST", TargetFolderId = folderId, DefaultVisibility = SecurityType.Public,
                ProfileAttributes = new Dictionary<ProfileAttribute, object> { { ProfileAttribute.Description, "Letter to Acme" },
                    { ProfileAttribute.Author, Environment.UserName }, { ProfileAttribute.Class, "LETTER" },
                    { ProfileAttribute.Custom1, "ACME" }, { ProfileAttribute.Custom2, "0001" } }
            });

            var search = new DocumentSearchSettings { Databases = new List<string> { "CW" } };
            search.SearchParameters.Add(ProfileAttribute.Custom1, "ACME");
            search.SearchParameters.Add(ProfileAttribute.Custom2, "0001");
            // Searching by both custom values must find exactly one document.
            var found = Assert.Single(UnityInstance.Container.Resolve<IDocumentSearch>().Execute(search));
            Assert.Equal(id, found.Id);
            // Class, type and operator come back as profile values; TXT is expected for the .txt
            // file and the operator is the current user.
            Assert.Equal(("Letter to Acme", "LETTER", "TXT", Environment.UserName), (found.Description, found.ClassId, found.TypeId, found.OperatorId));
            var inFolder = new List<string>();
            foreach (IManDocument d in connection.GetObject<IManFolder>(folderId).Contents) inFolder.Add(d.ObjectID);
            // The target folder holds the imported document and nothing else.
            Assert.Equal(new[] { id }, inFolder);

            connection.Close();
        }

        // A fresh store with workspace ACME.0001, its folders Documents, Letters and Archive, and one document filed in Documents.
        static (IWorksiteConnection Connection, string DocId, IManFolder Documents, IManFolder Letters, IManFolder Archive) Store()
        {
            Environment.SetEnvironmentVariable("IMANAGE_STORE", Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "cw-" + Guid.NewGuid().ToString("N"))).FullName);
            var connection = UnityInstance.Container.Resolve<IWorksiteConnection>();
            connection.Open("MELLETIA");
            IManWorkspace ws = connection.GetDatabase("CW").CreateWorkspace();
            ws.Name = "ACME.0001";
            ws.Update();
            var folders = (IManDocumentFolders)((IManFolder)ws).SubFolders;
            // Three sibling folders under the workspace, created in this order.
            IManFolder documents = folders.AddNewDocumentFolder("Documents", ""), letters = folders.AddNewDocumentFolder("Letters", ""), archive = folders.AddNewDocumentFolder("Archive", "");
            IManDocument doc = documents.Contents.CreateDocument();
            string file = Path.Combine(Environment.GetEnvironmentVariable("IMANAGE_STORE"), "note.txt");
            File.WriteAllText(file, "note");
            // Checks the note file in as the document's content; if check-in fails, the assertion
            // stops the test before the tuple is returned.
            Assert.True(doc.CheckInExWithResults(file, imCheckinDisposition.imCheckinLeaveAsIs, imCheckinOptions.imCheckinOptionDefaults, imHistEvent.imHistEventImport, "tests", "", "").Succeeded);
            return (connection, doc.ObjectID, documents, letters, archive);
        }

        static string[] FoldersOf(IWorksiteConnection connection, string docId)
        {
            var ids = new List<string>();
            foreach (IManFolder f in connection.GetObject<IManDocument>(docId).Folders) ids.Add(f.ObjectID);
            // Sorted so the comparison ignores the order the folders are listed in.
            ids.Sort();
            return ids.ToArray();
        }

        [Fact]
        public void FolderManagerCopiesAndMovesADocumentIntoAFolder()
        {
            var store = Store();
            var folders = UnityInstance.Container.Resolve<IFolderManager>();
            // Without the third argument the document stays in Documents as well; the expected
            // array assumes ObjectIDs sort in creation order.
            Assert.True(folders.AddDocumentToFolder(store.DocId, store.Letters.ObjectID));
            Assert.Equal(new[] { store.Documents.ObjectID, store.Letters.ObjectID }, FoldersOf(store.Connection, store.DocId));
            // Passing true moves it: afterwards Archive is its only folder, so both earlier
            // folders lost it.
            Assert.True(folders.AddDocumentToFolder(store.DocId, store.Archive.ObjectID, true));
            Assert.Equal(new[] { store.Archive.ObjectID }, FoldersOf(store.Connection, store.DocId));
            store.Connection.Close();
        }

        [Fact]
        public void DocumentManagerReplacesTheContentAgainAndAgain()
        {
            var store = Store();
            var documents = UnityInstance.Container.Resolve<IDocumentManager>();
            foreach (string text in new[] { "first", "second" })
            {
                string file = Path.Combine(Environment.GetEnvironmentVariable("IMANAGE_STORE"), text + ".txt");
                File.WriteAllText(file, text);
                // Called twice on the same document; afterwards it is not checked out and a native
                // copy holds the second text.
                documents.ReplaceWithFile(store.DocId, file);
            }
            IManDocument doc = store.Connection.GetObject<IManDocument>(store.DocId);
            Assert.False(doc.CheckedOut);
            string copy = Path.Combine(Environment.GetEnvironmentVariable("IMANAGE_STORE"), "copy.txt");
            doc.GetCopy(copy, imGetCopyOptions.imNativeFormat);
            Assert.Equal("second", File.ReadAllText(copy));
            store.Connection.Close();
        }

        [Fact]
        public void FolderManagerReplacesTheDocumentsRightsWithTheFolders()
        {
            var store = Store();
            // The folder gets one user and one group entry; the rights are cast from plain numbers
            // and compared as numbers.
            store.Letters.Security.UserACLs.Add("jsmith", (imAccessRight)2);
            store.Letters.Security.GroupACLs.Add("LEGAL", (imAccessRight)1);
            IManDocument doc = store.Connection.GetObject<IManDocument>(store.DocId);
            // A user entry the folder lacks, which must be gone after the copy.
            doc.Security.UserACLs.Add("former", (imAccessRight)3);
            doc.Update();
            UnityInstance.Container.Resolve<IFolderManager>().CopyFolderSecurityToDocument(store.Letters.ObjectID, store.DocId);
            IManSecurity security = store.Connection.GetObject<IManDocument>(store.DocId).Security;
            var rights = new List<string>();
            foreach (IManUserACL acl in security.UserACLs) rights.Add(acl.User.Name + "=" + (int)acl.Right);
            foreach (IManGroupACL acl in security.GroupACLs) rights.Add(acl.Group.Name + "=" + (int)acl.Right);
            // Only the folder's entries remain, so the document's rights were replaced, not
            // merged.
            Assert.Equal(new[] { "jsmith=2", "LEGAL=1" }, rights);
            store.Connection.Close();
        }

        [Fact]
        public void AdminConnectionCreatesAClientsMatterThatTheLookupFindsAndCloses()
        {
            var store = Store();
            var admin = UnityInstance.Container.Resolve<IWorksiteAdminConnection>();
            admin.Open("MELLETIA");
            var clients = UnityInstance.Container.Resolve<ICustom1Lookup>();
            clients.DatabaseName = "CW";
            Assert.Equal("ACME", clients.Create("ACME", "Acme Ltd").Id);
            var matters = UnityInstance.Container.Resolve<ICustom2Lookup>();
            matters.DatabaseName = "CW";
            Assert.Equal("Acme v Jones", matters.Create("ACME", "0001", "Acme v Jones").Description);
            // GetById takes the Custom2 id first, then the Custom1 id it belongs to.
            Assert.Equal("0001", matters.GetById("0001", "ACME").Id);
            Assert.Null(matters.GetById("0009", "ACME"));
            Assert.True(matters.Exists("0001", "ACME"));
            // The same Custom2 id under another Custom1 value does not exist, so lookups are
            // scoped by both.
            Assert.False(matters.Exists("0001", "BETA"));
            admin.Close();
            // Once closed, reading AdminSession throws.
            Assert.Throws<InvalidSessionException>(() => admin.AdminSession);
            store.Connection.Close();
        }
    }
}
