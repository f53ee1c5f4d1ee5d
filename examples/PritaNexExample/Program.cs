// PritaNex's adapter as a COM caller uses it (through IWorksiteAdapter, omitted optional arguments as Missing):
// connect, import, check out to a path, check in, update a profile value, search.
using System;
using System.Collections.Generic;
using System.IO;
using PritaNex;
using PritaNex.Domain;
using Unity;
using VelteTix.Core;
using VelteTix.Worksite.Services;
using WsAttr = VelteTix.Worksite.Domain.ProfileAttribute;

static class Program
{
    static void Main()
    {
        string store = Path.Combine(Path.GetTempPath(), "PritaNexExample");
        // Deleting any earlier store gives each run an empty directory, and IMANAGE_STORE is set
        // before the adapter exists, so every later call that reads the variable finds this run's
        // path.
        if (Directory.Exists(store)) Directory.Delete(store, true);
        Environment.SetEnvironmentVariable("IMANAGE_STORE", store);

        IWorksiteAdapter adapter = new WorksiteAdapter();
        // The adapter is connected here and disconnected only at the end, so every call in between
        // runs in this one session.
        adapter.Connect("MELLETIA", Type.Missing, Type.Missing);
        Console.WriteLine("Connected to MELLETIA (trusted login, store " + store + ")");

        // the matter's workspace, as the document server would already hold it
        var workspace = UnityInstance.Container.Resolve<IWorkspaceBuilderService>().Execute(new WorkspaceBuilderSettings
        {
            DatabaseName = "MHCDMS", Name = "ACME.0001", OwnerId = Environment.UserName,
            ProfileAttributes = new Dictionary<WsAttr, string> { { WsAttr.Custom1, "ACME" }, { WsAttr.Custom2, "0001" } }
        });
        // Builds the folder path Documents then Legal inside the workspace just made; the import
        // below names the same path as Documents\\Legal, so this step comes before that call.
        UnityInstance.Container.Resolve<IDocumentFolderCreatorService>().CreateInWorkspace(workspace.Id, new[] { "Documents", "Legal" }, true);

        string file = Path.Combine(store, "advice.txt");
        File.WriteAllText(file, "Advice, first draft");
        // Custom1 and Custom2 repeat the workspace's ACME and 0001, the values the search at the
        // end looks for; Class and Description reappear in its output as ClassId and Description.
        var profile = new ProfileDataItems();
        profile.Add(ProfileAttribute.Custom1, "ACME");
        profile.Add(ProfileAttribute.Custom2, "0001");
        profile.Add(ProfileAttribute.Class, "ADVICE");
        profile.Add(ProfileAttribute.Description, "Advice on appeal");
        string id = adapter.ImportDocument(new ImportDocumentInput { DatabaseName = "MHCDMS", FilePath = file, ProfileAttributes = profile, DestinationFolderPath = "Documents\\Legal" });
        Console.WriteLine("Imported " + file + " into ACME.0001 \\Documents\\Legal as " + id);

        // Directory.CreateDirectory returns the work directory whether or not it already existed,
        // so the checkout target is store\\work\\advice.txt, a different file from the imported
        // store\\advice.txt.
        string local = Path.Combine(Directory.CreateDirectory(Path.Combine(store, "work")).FullName, "advice.txt");
        CheckOutDocumentOutput output = adapter.CheckOutDocument(new CheckOutDocumentInput { DocumentId = id, CheckoutFilePath = local });
        // Reads back from output.FilePath, the path the adapter reports, rather than from local.
        Console.WriteLine("Checked out " + output.DocumentId + " to " + output.FilePath + ": \"" + File.ReadAllText(output.FilePath) + "\"");
        // The checked-out copy is overwritten before CheckInDocument, which is then given that
        // same path.
        File.WriteAllText(local, "Advice, final");
        adapter.CheckInDocument(new CheckInDocumentInput { DocumentId = id, FilePath = local });
        Console.WriteLine("Checked in " + local + " as " + id);

        // The update carries only Comment, the last value the search output prints.
        var update = new ProfileDataItems();
        update.Add(ProfileAttribute.Comment, "approved by partner");
        adapter.UpdateDocument(new UpdateDocumentInput { DocumentId = id, ProfileAttributes = update });
        Console.WriteLine("Updated " + id + ": Comment = \"approved by partner\"");

        foreach (IDocument doc in adapter.SearchDocumentsByClientAndMatter(new SearchDocumentsByClientAndMatterInput { Database = "MHCDMS", ClientId = "ACME", MatterId = "0001" }))
            Console.WriteLine("Found " + doc.Id + ": '" + doc.Description + "' class " + doc.ClassId + ", comment '" + doc.Comment + "'");
        adapter.Disconnect();
    }
}
