using System;
using System.Collections.Generic;
using System.IO;
using IManage;
using Unity;
using VelteTix.Core;
using VelteTix.Core.Worksite;
using VelteTix.Core.Worksite.Domain;
using Xunit;

namespace IMHandler.Tests.CoreWorksite
{
    public class CoreWorksiteTests
    {
        [Fact]
        public void ImportsIntoWorkspaceFolderFindsItAndCloses()
        {
            string dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "cw-" + Guid.NewGuid().ToString("N"))).FullName;
            Environment.SetEnvironmentVariable("IMANAGE_STORE", dir);
            global::IManage.Activation.ComActivator.EnsureRegistered(); // 005's `new ManDMS()` is the process's first COM activation here
            WorksiteLibraryRegistration.RegisterAll();
            var connection = UnityInstance.Container.Resolve<IWorksiteConnection>();
            connection.Open("MELLETIA");

            IManWorkspace ws = connection.GetDatabase("CW").CreateWorkspace();
            ws.Name = "ACME.0001";
            ws.SetAttributeByID(imProfileAttributeID.imProfileCustom1, "ACME");
            ws.SetAttributeByID(imProfileAttributeID.imProfileCustom2, "0001");
            ws.Update();
            string folderId = ((IManDocumentFolders)((IManFolder)ws).SubFolders).AddNewDocumentFolder("Documents", "").ObjectID;

            string file = Path.Combine(dir, "letter.txt");
            File.WriteAllText(file, "Dear Sir");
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
            var found = Assert.Single(UnityInstance.Container.Resolve<IDocumentSearch>().Execute(search));
            Assert.Equal(id, found.Id);
            Assert.Equal(("Letter to Acme", "LETTER", "TXT", Environment.UserName), (found.Description, found.ClassId, found.TypeId, found.OperatorId));
            var inFolder = new List<string>();
            foreach (IManDocument d in connection.GetObject<IManFolder>(folderId).Contents) inFolder.Add(d.ObjectID);
            Assert.Equal(new[] { id }, inFolder);

            connection.Close();
        }
    }
}
