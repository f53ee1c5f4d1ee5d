// Stand-ins for the document client's commands (OpenCmdClass, SaveAsOptionCmdClass, CopyNewVersionCmdClass,
// IManBrowseCmdClass): each reads the context keys its callers put, acts on the IManage stand-in and answers
// under the keys they read.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using IManage;
using IManage.Store;

namespace IManExt.StandIn
{
    [Guid("E7A3DADC-521E-11D2-A6E1-0060083A942D")]
    public class OpenCommand : Command, IMANEXTLib.OpenCmd
    {
        List<IManDocument> Documents => Items<IManDocument>("SelectedNRTDocuments");
        bool ReadOnly => Flag("IManExt.OpenCmd.ReadOnly");

        // a document checked out by someone else opens read-only only
        protected override bool CanRun() => Documents.Count > 0
            && (ReadOnly || Documents.All(d => d.InUseBy == null || string.Equals(d.InUseBy.Name, d.Database.Session.UserID, StringComparison.OrdinalIgnoreCase)));

        protected override void Run()
        {
            foreach (IManDocument doc in Documents)
            {
                string path = Path.Combine(Path.GetTempPath(), "IManExt", doc.Database.Name,
                    doc.Number + "_" + doc.Version + (string.IsNullOrEmpty(doc.Extension) ? "" : "." + doc.Extension));
                if (File.Exists(path)) File.SetAttributes(path, FileAttributes.Normal);
                if (ReadOnly)
                {
                    doc.GetCopy(path, imGetCopyOptions.imNativeFormat);
                    File.SetAttributes(path, FileAttributes.ReadOnly);
                }
                else doc.CheckOut(path, imCheckOutOptions.imReplaceExistingFile, DateTime.Now, null);
                if (Flag("IManExt.OpenCmd.NoCmdUI") && Flag("IManExt.OpenCmd.Integration")) Context.Add("IManExt.OpenCmd.ING.FileLocation", path);
            }
        }
    }

    [Guid("25788508-989C-11D4-8106-00C04F610E2C")]
    public class SaveAsOptionCommand : Command
    {
        const string Key = "IManExt.SaveAsOptionCmd.";
        protected override bool CanRun() => Own<IManDocument>(Item("NRTDocument")) != null;

        // without a window the choice is the first one the bag enables, in the dialog's order; the type offered is
        // the one naming the document's extension, else the first
        protected override void Run()
        {
            int option = Flag("IManExt.CheckIn.EnableNewVersion") ? 0 : Flag("IManExt.CheckIn.EnableNewDocument") ? 1
                : Flag("IManExt.CheckIn.EnableReplaceOriginal") ? 2 : Flag(Key + "ShowLocalSaveAs") ? 9 : -1;
            Context.Add(Key + "SaveAsOption", option);
            if (option == -1 || !Flag(Key + "ShowSaveAsTypeOption")) return;
            string[] types = (Item(Key + "SaveAsTypesArray") as IEnumerable)?.Cast<object>().Select(Convert.ToString).ToArray() ?? new string[0];
            string ext = Own<IManDocument>(Item("NRTDocument")).Extension;
            int index = types.Length == 0 ? -1 : Math.Max(0, Array.FindIndex(types, t => !string.IsNullOrEmpty(ext) && t.IndexOf(ext, StringComparison.OrdinalIgnoreCase) >= 0));
            Context.Add(Key + "SaveAsTypesString", index < 0 ? null : types[index]);
            Context.Add(Key + "SaveAsTypesIndex", index);
        }
    }

    [Guid("D1F90551-2AA7-11D4-AADC-00C04F6803D1")]
    public class CopyNewVersionCommand : Command
    {
        List<IManDocument> Documents => Items<IManDocument>("SelectedNRTDocuments");
        protected override bool CanRun() => Documents.Count == 1 && Documents[0].CheckedOut;

        // the new version takes the checked-out local file (or the stored one), the profile and folders of the
        // original, and the security set in the bag's user/group dialog; the original stays checked out
        protected override void Run()
        {
            IManDocument doc = Documents[0];
            string db = doc.Database.Name;
            Disk.Write(d =>
            {
                DbRec dbRec = d.Db(db);
                DocRec source = dbRec.Doc(doc.Number, doc.Version), rec = Disk.Clone(source);
                rec.Version = dbRec.Docs.Where(x => x.Number == rec.Number).Max(x => x.Version) + 1;
                rec.InUseBy = rec.CheckoutPath = null;
                rec.File = Path.Combine("files", db, rec.Number + "_" + rec.Version + Path.GetExtension(source.File));
                File.Copy(File.Exists(source.CheckoutPath) ? source.CheckoutPath : Path.Combine(Disk.Dir, source.File), Path.Combine(Disk.Dir, rec.File), true);
                rec.Attrs[(int)imProfileAttributeID.imCreateDate] = rec.Attrs[(int)imProfileAttributeID.imEditDate] = DateTime.Now;
                dbRec.Docs.Add(rec);
                dbRec.Links.AddRange(dbRec.Links.Where(l => l.Doc == source.Key).Select(l => new Link { Folder = l.Folder, Doc = rec.Key }).ToList());
            });
            IManDocument created = doc.LatestVersion;
            Own<SecurityDialog>(Item("UsrGrpSecurityDlg"))?.ApplyTo(created.Security);
            created.Update();
            Context.Add("IManExt.CopyNewVersionCmd.NewDocument", created);
            Context.Add("IManExt.Refresh", true);
        }
    }

    [Guid("59B6450B-068F-543C-BA63-DC8EC86E4A43")]
    public class BrowseCommand : Command
    {
        IManSession Session => Own<IManSession>(Item("NRTDMS")) ?? Items<IManSession>("SelectedNRTSessions").FirstOrDefault();
        protected override bool CanRun() => Session != null && Session.Connected;

        // selects what the default location (a path of object ids) holds, its sub-folders included: the first
        // selectable object, or all of them with multiple selection
        protected override void Run()
        {
            string location = Item("IManExt2.DefaultLocation") as string;
            string id = location?.Split('\\').LastOrDefault(s => s.Length > 0);
            var selectable = (Item("IManExt2.BrowseCmd.SelectableObjectTypes") as IEnumerable)?.Cast<object>().Select(Convert.ToInt32).ToList();
            var found = new List<object>();
            if (id != null) Collect(Own<IManFolder>(Session.DMS.GetObjectByID(id)), selectable, found);
            object[] selected = (Flag("IManExt2.MultiFileSelection") ? found : found.Take(1)).ToArray();
            Context.Add("IManExt2.BrowseCmd.SelectedObjects", selected);
            Context.Add("IManExt.Refresh", selected.Length > 0);
        }

        static void Collect(IManFolder folder, List<int> selectable, List<object> found)
        {
            if (folder == null) return;
            foreach (object item in folder.Contents)
                if (Own<IManObject>(item) is IManObject o && (selectable == null || selectable.Contains((int)o.ObjectType.ObjectType))) found.Add(Own<object>(item));
            foreach (object sub in folder.SubFolders) Collect(Own<IManFolder>(sub), selectable, found);
        }
    }
}
