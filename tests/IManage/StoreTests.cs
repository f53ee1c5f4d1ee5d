/*
 * Runs the Worksite services end to end against a store kept in a fresh temporary directory that
 * IMANAGE_STORE points to. The steps are: open a connection, build a workspace with
 * Custom1/Custom2 values, create a folder in it, import a file there, find the file by those
 * values, then check it out, edit it, check it in and copy it. Afterwards it checks how
 * WorksiteConnection treats an IManSession it did not log in itself. The variable is restored and
 * the directory deleted in the finally block, even when an assertion fails.
 */
using System;
using System.Collections.Generic;
using System.IO;
using IManage;
using VelteTix.Worksite;
using VelteTix.Worksite.Domain;
using VelteTix.Worksite.Exceptions;
using VelteTix.Worksite.Services;
using Xunit;

namespace IMHandler.Tests.IManage
{
    /// <summary>
    /// xUnit runs the tests of one collection one after another, not in parallel; this class and
    /// ServiceTests both set the process-wide IMANAGE_STORE variable, so they must not overlap.
    /// </summary>
    [Collection("Worksite store")]
    public class StoreTests
    {
        [Fact]
        public void WorksiteServicesFileFindAndCheckOutADocumentInTheStore()
        {
            // A new GUID in "N" form (32 hex digits) gives each run its own empty store directory.
            string store = Path.Combine(Path.GetTempPath(), "IManageStoreTest" + Guid.NewGuid().ToString("N"));
            // Kept so the finally block can put the variable back; a null here means it was unset,
            // and setting null again removes it.
            string previous = Environment.GetEnvironmentVariable("IMANAGE_STORE");
            Environment.SetEnvironmentVariable("IMANAGE_STORE", store);
            try
            {
                using (var connection = new WorksiteConnection())
                {
                    connection.Open("TESTSERVER");
                    var factory = new WorksiteConnectionFactory(connection);
                    connection.GetDatabase("TESTDB");
                    var workspace = new WorkspaceBuilderService(factory).Execute(new WorkspaceBuilderSettings
                    {
                        DatabaseName = "TESTDB", Name = "Acme v Jones", Description = "Acme v Jones", OwnerId = connection.SessionObject.UserID,
                        ProfileAttributes = new Dictionary<ProfileAttribute, string> { { ProfileAttribute.Custom1, "ACME" }, { ProfileAttribute.Custom2, "0001" } }
                    });
                    string folderId = new DocumentFolderCreatorService(factory).CreateInWorkspace(workspace.Id, new[] { "Correspondence" }, true);

                    // The source file lives inside the store directory, so the recursive delete at
                    // the end removes it too.
                    string file = Path.Combine(store, "letter.txt");
                    File.WriteAllText(file, "first");
                    string docId = new DocumentImporterService(factory).Execute(new DocumentImporterSettings
                    {
                        DatabaseName = "TESTDB", FileName = file, TargetFolderId = folderId,
                        ProfileAttributes = new Dictionary<ProfileAttribute, object>
                            { { ProfileAttribute.Description, "Letter" }, { ProfileAttribute.Class, "CORR" }, { ProfileAttribute.Custom1, "ACME" }, { ProfileAttribute.Custom2, "0001" } }
                    });

                    var found = new DocumentSearchService(factory).Execute(new DocumentSearchSettings
                    {
                        Databases = new List<string> { "TESTDB" },
                        SearchParameters = new Dictionary<ProfileAttribute, string> { { ProfileAttribute.Custom1, "ACME" }, { ProfileAttribute.Custom2, "0001" } }
                    });
                    // Searching only by the two custom values must return exactly the imported
                    // document, with the description it was imported with.
                    Assert.Equal(docId, Assert.Single(found).Id);
                    Assert.Equal("Letter", found[0].Description);

                    var documents = new DocumentService(factory);
                    string local = Path.Combine(store, "checkedout.txt");
                    documents.CheckOut(docId, local);
                    Assert.Equal("first", File.ReadAllText(local));
                    // The local copy is changed between check-out and check-in, so the "second"
                    // read back from GetCopy proves the check-in stored the new content.
                    File.WriteAllText(local, "second");
                    documents.CheckIn(docId, local);

                    // GetCopy takes the id by ref, so a separate variable is passed and docId
                    // keeps its value for the parent-folder check below.
                    string id = docId;
                    Assert.Equal("second", File.ReadAllText(documents.GetCopy(ref id, store)));
                    Assert.Equal(folderId, Assert.Single(documents.GetparentFolders(docId)).Id);
                }

                // This session is not logged in yet, so Open on it must throw
                // InvalidSessionException.
                IManSession session = new ManDMSClass().Sessions.Add("TESTSERVER");
                var external = new WorksiteConnection();
                Assert.Throws<InvalidSessionException>(() => external.Open(session));
                // The session is logged in only after the failed Open; disposing that connection
                // must still leave the session connected.
                session.TrustedLogin();
                external.Dispose();
                Assert.True(session.Connected);
            }
            finally
            {
                Environment.SetEnvironmentVariable("IMANAGE_STORE", previous);
                Directory.Delete(store, true);
            }
        }
    }
}
