// VelteTix.Worksite with its extensibility commands: connect, build a workspace, file a document, find it, open it.
using System;
using System.Collections.Generic;
using System.IO;
using Unity;
using VelteTix.Core;
using VelteTix.Worksite;
using VelteTix.Worksite.Domain;
using VelteTix.Worksite.Extensibility;
using VelteTix.Worksite.Extensibility.Commands;
using VelteTix.Worksite.Services;

static class Program
{
    /// <summary>
    /// Every service and command in Main is looked up in the one shared UnityInstance.Container.
    /// </summary>
    static T Resolve<T>() => UnityInstance.Container.Resolve<T>();

    static void Main()
    {
        string store = Path.Combine(Path.GetTempPath(), "WorksiteExample");
        if (Directory.Exists(store)) Directory.Delete(store, true);
        Environment.SetEnvironmentVariable("IMANAGE_STORE", store);
        // Both registrars run before the first Resolve, so the container is filled before anything
        // is looked up in it.
        WorksiteLibraryRegistrar.RegisterAll();
        WorksiteExtensibilityLibraryRegistrar.RegisterAll();

        IWorksiteConnection connection = Resolve<IWorksiteConnectionFactory>().GetConnection();
        connection.Open("MELLETIA");
        // UserID is read from the session after Open and also becomes the workspace's OwnerId
        // below.
        Console.WriteLine("Connected to MELLETIA as " + connection.SessionObject.UserID + " (store " + store + ")");

        // One dictionary serves as the workspace profile and as the search parameters, so the
        // search looks for the same ACME and 0001.
        var client = new Dictionary<ProfileAttribute, string> { { ProfileAttribute.Custom1, "ACME" }, { ProfileAttribute.Custom2, "0001" } };
        IWorkspace workspace = Resolve<IWorkspaceBuilderService>().Execute(new WorkspaceBuilderSettings
            { DatabaseName = "EXAMPLE", Name = "Acme v Jones", Description = "Acme v Jones", OwnerId = connection.SessionObject.UserID, ProfileAttributes = client });
        // The returned folder id is the TargetFolderId of the import below.
        string folderId = Resolve<IDocumentFolderCreatorService>().CreateInWorkspace(workspace.Id, new[] { "Correspondence", "Letters" }, true);
        Console.WriteLine("Built workspace '" + workspace.Name + "' " + workspace.Id + " with folder \\Correspondence\\Letters " + folderId);

        string file = Path.Combine(store, "letter.txt");
        File.WriteAllText(file, "Dear Mr Jones, ...");
        // The profile repeats Custom1 and Custom2 from client, which is what the search on client
        // matches; here the values are typed object, while client holds strings.
        string docId = Resolve<IDocumentImporterService>().Execute(new DocumentImporterSettings
        {
            DatabaseName = "EXAMPLE", FileName = file, TargetFolderId = folderId,
            ProfileAttributes = new Dictionary<ProfileAttribute, object> { { ProfileAttribute.Description, "Letter to Mr Jones" }, { ProfileAttribute.Class, "LETTER" }, { ProfileAttribute.Custom1, "ACME" }, { ProfileAttribute.Custom2, "0001" } }
        });
        Console.WriteLine("Filed " + file + " as " + docId);

        foreach (IDocument doc in Resolve<IDocumentSearchService>().Execute(new DocumentSearchSettings { Databases = new List<string> { "EXAMPLE" }, SearchParameters = client }))
            Console.WriteLine("Found " + doc.Id + ": '" + doc.Description + "' type " + doc.TypeId + ", client " + doc.Custom1 + ", matter " + doc.Custom2);

        // The document's FileLocation is read straight back to print its content.
        OpenDocumentCmdResult opened = Resolve<IOpenDocumentCmd>().Execute(new OpenDocumentCmdSettings { DocumentId = docId, NoUserInterface = true, IntegratedMode = true });
        Console.WriteLine("Opened " + docId + " at " + opened.FileLocation + ": \"" + File.ReadAllText(opened.FileLocation) + "\"");
        // Close ends the connection opened at the start of Main.
        connection.Close();
    }
}
