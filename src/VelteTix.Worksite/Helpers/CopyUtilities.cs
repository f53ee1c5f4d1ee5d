/*
 * Recreates a template folder tree under another folder collection in Worksite, walking it depth
 * first. Each document, search or tab folder is added to the target with the template's name and
 * description. It then gets either inherited security or a merged copy of the template's group and
 * user rights, followed by the template's properties, view, hidden flag, location and body. New
 * document folders also take profile values from their new parent, and copied search folders that
 * searched the template's own workspace are pointed at the target workspace.
 */
using System;
using IManage;

namespace VelteTix.Worksite.Helpers
{
    /// <summary>
    /// Has only static methods and keeps no state.
    /// </summary>
    public class CopyUtilities
    {
        /// <summary>
        /// Copy folders from a template folder collection to a target folder collection
        /// </summary>
        /// <param name="sourceFolders">Source folder collection</param>
        /// <param name="targetFolders">Target folder collection</param>
        public static void CopyFolders(IManFolders sourceFolders, IManFolders targetFolders)
        {
            // The template's object type picks the copy routine, which casts targetFolders to the
            // matching typed collection; folders of any other type are skipped together with their
            // subfolders.
            foreach (IManFolder folder in sourceFolders)
            {
                switch (folder.ObjectType.ObjectType)
                {
                    case imObjectType.imObjectTypeDocumentFolder:
                        var df = CopyDocumentFolders(folder, targetFolders);
                        // Runs after the template's properties are copied, so values from a folder
                        // parent overwrite same-named template values. It also runs before the
                        // recursion, so subfolders copy properties this folder has already
                        // received.
                        CopyProfileFromParent(df);
                        // Recursion pairs each template's SubFolders with the new folder's
                        // SubFolders, so the copy's depth matches the template's exactly.
                        CopyFolders(folder.SubFolders, df.SubFolders);
                        break;
                    // Search folders and tabs do not call CopyProfileFromParent; only document
                    // folders take profile values from their parent.
                    case imObjectType.imObjectTypeSearchFolder:
                        var sf = CopyDocumentSearchFolder(folder, targetFolders);
                        CopyFolders(folder.SubFolders, sf.SubFolders);
                        break;
                    case imObjectType.imObjectTypeTab:
                        var t = CopyTabFolder(folder, targetFolders);
                        CopyFolders(folder.SubFolders, t.SubFolders);
                        break;
                }
            }
        }

        /// <summary>
        /// Gives a new document folder the profile values of its parent: a folder parent passes on
        /// its additional properties, while a workspace or tab parent passes on its workspace's
        /// non-empty custom attributes. Update is called only after at least one property was
        /// written, so a parent with nothing to give causes no save.
        /// </summary>
        private static void CopyProfileFromParent(IManDocumentFolder folder)
        {
            var p = folder.Parent;
            var processed = false;

            switch (p.ObjectType.ObjectType)
            {
                case imObjectType.imObjectTypeDocumentFolder:
                case imObjectType.imObjectTypeSearchFolder:
                    foreach (IManAdditionalProperty add in p.AdditionalProperties)
                    {
                        // A name already present is overwritten, as in CopyAdditionalProperties.
                        if (folder.AdditionalProperties.ContainsByName(add.Name))
                        {
                            folder.AdditionalProperties.ItemByName(add.Name).Value = add.Value;
                        }
                        else
                        {
                            folder.AdditionalProperties.Add(add.Name, add.Value);
                        }
                        // processed becomes true on the first parent property, whether that
                        // property was added or overwritten.
                        processed = true;
                    }
                    if (processed)
                    {
                        folder.Update();
                    }
                    break;
                case imObjectType.imObjectTypeWorkspace:
                case imObjectType.imObjectTypeTab:
                    // i runs from 1 to 30, covering imProfileCustom1 through imProfileCustom30 by
                    // building each enum name as text.
                    for (var i = 1; i < 31; i++)
                    {
                        var s = string.Format(@"imProfileCustom{0}", i);
                        var attr = (imProfileAttributeID)Enum.Parse(typeof(imProfileAttributeID), s);

                        // Values come from the workspace that contains the parent, even when the
                        // parent is a tab.
                        var w = p.Workspace;
                        var attrval = w.GetAttributeByID(attr);
                        // An attribute the workspace lacks is skipped; one it has is copied only
                        // when its text form is non-empty.
                        if (attrval != null)
                        {
                            var val = Convert.ToString(w.GetAttributeValueByID(attr));
                            if (!string.IsNullOrEmpty(val))
                            {
                                // The property name is the fixed prefix plus the attribute's
                                // integer enum value, not its name.
                                folder.AdditionalProperties.Add(string.Format(@"iMan___{0}", (int)attr), val);
                                processed = true;
                            }
                        }
                    }
                    if (processed)
                    {
                        folder.Update();
                    }
                    break;
            }
        }

        /// <summary>
        /// Copy document folder
        /// </summary>
        /// <param name="templateFolder">folder to copy</param>
        /// <param name="targetFolders">containing folder</param>
        /// <returns></returns>
        private static IManDocumentFolder CopyDocumentFolders(IManFolder templateFolder, IManFolders targetFolders)
        {
            // These casts hold because CopyFolders calls this only for document-folder templates;
            // the target collection must be a document-folder collection.
            var templateDocumentFolder = (IManDocumentFolder)templateFolder;
            var documentFolders = (IManDocumentFolders)targetFolders;
            IManDocumentFolder documentFolder;
            // An inheriting folder takes its rights from its new parent; otherwise the template's
            // explicit ACLs are merged into the new folder's security.
            if (templateFolder.Security.Inherited)
            {
                documentFolder = documentFolders.AddNewDocumentFolderInheriting(templateDocumentFolder.Name, templateDocumentFolder.Description);
            }
            else
            {
                documentFolder = documentFolders.AddNewDocumentFolder(templateDocumentFolder.Name, templateDocumentFolder.Description);
                CopySecurity(templateDocumentFolder.Security, documentFolder.Security);
            }
            CopyFolderProperties(templateDocumentFolder, documentFolder);
            return documentFolder;
        }

        /// <summary>
        /// Copy search folder
        /// </summary>
        /// <param name="templateFolder">folder to copy</param>
        /// <param name="targetFolders">containing folder</param>
        /// <returns></returns>
        private static IManDocumentSearchFolder CopyDocumentSearchFolder(IManFolder templateFolder, IManFolders targetFolders)
        {
            // The template's database names and search parameters are passed straight to the add
            // call.
            var templateSearchFolder = (IManDocumentSearchFolder)templateFolder;
            var documentSearchFolders = (IManDocumentSearchFolders)targetFolders;
            IManDocumentSearchFolder documentSearchFolder;
            if (templateFolder.Security.Inherited)
            {
                documentSearchFolder = documentSearchFolders.AddNewDocumentSearchFolderInheriting(
                    templateSearchFolder.Name, templateSearchFolder.Description, templateSearchFolder.DatabaseNames, templateSearchFolder.ProfileSearchParameters);
            }
            else
            {
                documentSearchFolder = documentSearchFolders.AddNewDocumentSearchFolder(
                    templateSearchFolder.Name, templateSearchFolder.Description, templateSearchFolder.DatabaseNames, templateSearchFolder.ProfileSearchParameters);
                CopySecurity(templateSearchFolder.Security, documentSearchFolder.Security);
            }
            CopyFolderProperties(templateSearchFolder, documentSearchFolder);

            var ps = templateSearchFolder.ProfileSearchParameters;
            // Only a folder-ID criterion equal to the template's own workspace FolderID is
            // changed: with template workspace 100 and target workspace 250, the criterion "100"
            // becomes "250", while a criterion naming any other folder stays as copied.
            if (ps.Contains(imProfileAttributeID.imProfileFolderID) && ps.ItemByAttribute(imProfileAttributeID.imProfileFolderID).Value == Convert.ToString(templateSearchFolder.Workspace.FolderID))
            {
                // The criterion is overwritten when the new folder already has one and added
                // otherwise, then Update saves it; folders without such a criterion are not
                // updated here.
                var tps = documentSearchFolder.ProfileSearchParameters;
                if (tps.Contains(imProfileAttributeID.imProfileFolderID))
                {
                    tps.ItemByAttribute(imProfileAttributeID.imProfileFolderID).Value = Convert.ToString(documentSearchFolder.Workspace.FolderID);
                }
                else
                {
                    tps.Add(imProfileAttributeID.imProfileFolderID, Convert.ToString(documentSearchFolder.Workspace.FolderID));
                }
                documentSearchFolder.Update();
            }
            return documentSearchFolder;
        }

        /// <summary>
        /// Copy tab folder
        /// </summary>
        /// <param name="templateFolder">folder to copy</param>
        /// <param name="targetFolders">containing folder</param>
        /// <returns></returns>
        private static IManTab CopyTabFolder(IManFolder templateFolder, IManFolders targetFolders)
        {
            // Tabs follow the same order as document folders: create, set security, then copy
            // properties.
            var templateTab = (IManTab)templateFolder;
            var tabs = (IManTabs)targetFolders;
            IManTab tab;
            if (templateFolder.Security.Inherited)
            {
                tab = tabs.AddNewTabInheriting(templateTab.Name, templateTab.Description);
            }
            else
            {
                tab = tabs.AddNewTab(templateTab.Name, templateTab.Description);
                CopySecurity(templateTab.Security, tab.Security);
            }
            CopyFolderProperties(templateTab, tab);
            return tab;
        }

        /// <summary>
        /// Copy security information for a folder
        /// </summary>
        /// <param name="sourceSecurity">Source security</param>
        /// <param name="targetSecurity">Target security</param>
        private static void CopySecurity(IManSecurity sourceSecurity, IManSecurity targetSecurity)
        {
            // Merges rather than replaces: a group found in both gets the template's right, a
            // group only in the template is added, and the target's rights for other groups stay.
            var groupAcls = targetSecurity.GroupACLs;
            foreach (IManGroupACL acl in sourceSecurity.GroupACLs)
            {
                if (groupAcls.Contains(acl.Group.Name))
                {
                    groupAcls.ItemByName(acl.Group.Name).Right = acl.Right;
                }
                else
                {
                    groupAcls.Add(acl.Group.Name, acl.Right);
                }
            }

            // User entries are merged by user name under the same rules.
            var userAcls = targetSecurity.UserACLs;
            foreach (IManUserACL acl in sourceSecurity.UserACLs)
            {
                if (userAcls.Contains(acl.User.Name))
                {
                    userAcls.ItemByName(acl.User.Name).Right = acl.Right;
                }
                else
                {
                    userAcls.Add(acl.User.Name, acl.Right);
                }
            }
        }

        /// <summary>
        /// Copy properties of a folder
        /// </summary>
        /// <param name="templateFolder">stock folder to copy from</param>
        /// <param name="folder">matter folder to copy to</param>
        private static void CopyFolderProperties(IManFolder templateFolder, IManFolder folder)
        {
            // Additional properties are merged by name, while custom properties are copied by
            // position.
            CopyAdditionalProperties(templateFolder.AdditionalProperties, folder.AdditionalProperties);
            CopyCustomProperties(templateFolder.CustomProperties, folder.CustomProperties);

            folder.View = templateFolder.View;
            folder.Hidden = templateFolder.Hidden;
            // A folder with a parent gets both the grid cell and the order from the template; a
            // top-level folder gets only the order.
            if (folder.Parent != null)
            {
                folder.Location.Cell = templateFolder.Location.Cell;
                folder.Location.Order = templateFolder.Location.Order;
            }
            else
            {
                folder.Location.Order = templateFolder.Location.Order;
            }

            // When the template is a bodied folder, its Body is copied and the new folder is cast
            // to the same interface.
            var bodiedf = templateFolder as IManBodiedFolder;
            if (bodiedf != null)
            {
                ((IManBodiedFolder)folder).Body = bodiedf.Body;
            }
        }

        /// <summary>
        /// Copy additional properties for a folder
        /// </summary>
        /// <param name="templateAdditionalProperties">additional properties to copy from</param>
        /// <param name="additionalProperties">additional properties to copy to</param>
        private static void CopyAdditionalProperties(IManAdditionalProperties templateAdditionalProperties, IManAdditionalProperties additionalProperties)
        {
            // The collection is indexed from 1, so i runs from 1 to Count; an empty template
            // collection copies nothing.
            for (var i = 1; i <= templateAdditionalProperties.Count; i++)
            {
                var res = templateAdditionalProperties.ItemByIndex(i);
                if (additionalProperties.ContainsByName(res.Name))
                {
                    additionalProperties.ItemByName(res.Name).Value = res.Value;
                }
                else
                {
                    additionalProperties.Add(res.Name, res.Value);
                }
            }
        }

        /// <summary>
        /// Copy custom properties for a folder
        /// </summary>
        /// <param name="templateCustomProperties">custom properties to copy from</param>
        /// <param name="customProperties">custom properties to copy to</param>
        private static void CopyCustomProperties(IManCustomProperties templateCustomProperties, IManCustomProperties customProperties)
        {
            // Exactly the first three custom properties are copied by index, so both collections
            // need at least three items.
            for (var i = 1; i <= 3; i++)
            {
                customProperties.ItemByIndex(i).Value = templateCustomProperties.ItemByIndex(i).Value;
            }
        }
    }
}
