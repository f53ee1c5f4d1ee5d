/*
 * Copies a tree of folders from a template collection into a target collection, then recurses into
 * each folder's subfolders. Each plain, search and tab folder is recreated with its security,
 * properties, view settings and body. CopyFolders dispatches on object type to one creator per
 * kind. Each creator builds the new folder, copies ACLs only when the template does not inherit
 * them, and then calls CopyFolderProperties. Plain document folders also receive their new
 * parent's profile data through CopyProfileFromParent, after the template's properties were
 * copied.
 */
using IManage;
using System;

namespace VelteTix.Core.Worksite
{
    public class CopyUtilities
    {
        #region public methods
        /// <summary>
        /// The walk is depth first: each folder's whole subtree is finished before the next sibling
        /// starts. Object types other than the three handled cases fall through the switch, so
        /// neither they nor their children are copied.
        /// </summary>
        public static void CopyFolders(IManFolders sourceFolders, IManFolders targetFolders)
        {
            foreach (IManFolder sourceFolder in sourceFolders)
            {
                switch (sourceFolder.ObjectType.ObjectType)
                {
                    case imObjectType.imFolder:
                        // This runs before CopyProfileFromParent, so for a property name present
                        // on both the template folder and the new parent, the parent's value wins.
                        var documentFolder = CopyDocumentFolders(sourceFolder, targetFolders);
                        // Only plain document folders take their parent's profile; search folders
                        // and tabs skip this step.
                        CopyProfileFromParent(documentFolder);
                        CopyFolders(sourceFolder.SubFolders, documentFolder.SubFolders);
                        break;
                    case imObjectType.imSearchFolder:
                        var targetDocumentSearchFolder = CopyDocumentSearchFolder(sourceFolder, targetFolders);
                        CopyFolders(sourceFolder.SubFolders, targetDocumentSearchFolder.SubFolders);
                        break;
                    case imObjectType.imTab:
                        var targetTabFolder = CopyTabFolder(sourceFolder, targetFolders);
                        CopyFolders(sourceFolder.SubFolders, targetTabFolder.SubFolders);
                        break;
                }
            }
        }
        #endregion

        #region private methods
        /// <summary>
        /// Gives a newly created folder the profile data of its parent. Folder and search folder
        /// parents pass on their additional properties by name. Workspace and tab parents pass on
        /// their non-empty custom attributes 1 to 30, as properties named after each attribute's
        /// numeric ID. Update is called once at the end, and only when at least one property was
        /// written. A parent of any other type leaves the folder unchanged.
        /// </summary>
        static void CopyProfileFromParent(IManDocumentFolder folder)
        {
            var parentFolder = folder.Parent;
            bool profileToSave = false;

            switch (parentFolder.ObjectType.ObjectType)
            {
                case imObjectType.imFolder:
                case imObjectType.imSearchFolder:
                    foreach (IManAdditionalProperty ap in parentFolder.AdditionalProperties)
                    {
                        // A name already present is overwritten, as in CopyAdditionalProperties.
                        if (folder.AdditionalProperties.ContainsByName(ap.Name))
                        {
                            folder.AdditionalProperties.ItemByName(ap.Name).Value = ap.Value;
                        }
                        else
                        {
                            folder.AdditionalProperties.Add(ap.Name, ap.Value);
                        }
                        profileToSave = true;
                    }
                    if (profileToSave) folder.Update();
                    break;

                case imObjectType.imWorkspace:
                case imObjectType.imTab:
                    // The loop runs from 1 to 30 inclusive, building imProfileCustom1 through
                    // imProfileCustom30; Enum.Parse throws ArgumentException if a built name is
                    // not a member of imProfileAttributeID.
                    for (int i = 1; i < 31; i++)
                    {
                        string attributeName = string.Format("imProfileCustom{0}", i);
                        var attributeId = (imProfileAttributeID)Enum.Parse(typeof(imProfileAttributeID), attributeName);
                        IManWorkspace workspace = parentFolder.Workspace;
                        object attribute = workspace.GetAttributeByID(attributeId);

                        // Attributes the workspace does not return are skipped, as are values that
                        // convert to null or an empty string.
                        if (null == attribute)
                            continue;

                        string attributeValue = Convert.ToString(workspace.GetAttributeValueByID(attributeId));
                        if (string.IsNullOrEmpty(attributeValue))
                            continue;

                        // The key uses the enum's integer value, not its name, after the iMan___
                        // prefix; an attribute whose enum value is N is stored as iMan___N.
                        folder.AdditionalProperties.Add(string.Format("iMan___{0}", (int) attributeId), attributeValue);
                        profileToSave = true;
                    }
                    if (profileToSave) folder.Update();
                    break;
            }
        }

        /// <summary>
        /// Precondition: templateFolder must be an IManDocumentFolder and targetFolders an
        /// IManDocumentFolders. The as result is dereferenced without a check, and the cast throws
        /// InvalidCastException otherwise.
        /// </summary>
        private static IManDocumentFolder CopyDocumentFolders(IManFolder templateFolder, IManFolders targetFolders)
        {
            var templateDocumentFolder = templateFolder as IManDocumentFolder;
            var documentFolders = (IManDocumentFolders)targetFolders;
            IManDocumentFolder targetDocumentFolder;
            // A folder created as inheriting takes its rights from its new parent, so the
            // template's explicit ACLs are copied only in the non-inherited branch.
            if (templateFolder.Security.Inherited)
            {
                targetDocumentFolder = documentFolders.AddNewDocumentFolderInheriting(templateDocumentFolder.Name, templateDocumentFolder.Description);
            }
            else
            {
                targetDocumentFolder = documentFolders.AddNewDocumentFolder(templateDocumentFolder.Name, templateDocumentFolder.Description);
                CopySecurity(templateDocumentFolder.Security, targetDocumentFolder.Security);
            }
            CopyFolderProperties(templateDocumentFolder, targetDocumentFolder);
            return targetDocumentFolder;
        }

        /// <summary>
        /// This follows the CopyDocumentFolders pattern for search folders, passing the template's
        /// database names and profile search parameters to the new folder.
        /// </summary>
        private static IManDocumentSearchFolder CopyDocumentSearchFolder(IManFolder templateFolder, IManFolders targetFolders)
        {
            var templateDocumentSearchFolder = templateFolder as IManDocumentSearchFolder;
            var documentFolders = (IManDocumentSearchFolders)targetFolders;
            IManDocumentSearchFolder targetDocumentSearchFolder;
            if (templateFolder.Security.Inherited)
            {
                targetDocumentSearchFolder = documentFolders.AddNewDocumentSearchFolderInheriting(
                    templateDocumentSearchFolder.Name,
                    templateDocumentSearchFolder.Description,
                    templateDocumentSearchFolder.DatabaseNames,
                    templateDocumentSearchFolder.ProfileSearchParameters);
            }
            else
            {
                targetDocumentSearchFolder = documentFolders.AddNewDocumentSearchFolder(
                    templateDocumentSearchFolder.Name, 
                    templateDocumentSearchFolder.Description, 
                    templateDocumentSearchFolder.DatabaseNames, 
                    templateDocumentSearchFolder.ProfileSearchParameters);
                CopySecurity(templateDocumentSearchFolder.Security, targetDocumentSearchFolder.Security);
            }
            CopyFolderProperties(templateDocumentSearchFolder, targetDocumentSearchFolder);
            return targetDocumentSearchFolder;
        }

        /// <summary>
        /// This follows the same pattern for tabs; targetFolders must be an IManTabs collection or
        /// the cast throws.
        /// </summary>
        private static IManTab CopyTabFolder(IManFolder templateFolder, IManFolders targetFolders)
        {
            var templateTabFolder = templateFolder as IManTab;
            var tabFolders = (IManTabs)targetFolders;
            IManTab targetTabFolder;
            if (templateFolder.Security.Inherited)
            {
                targetTabFolder = tabFolders.AddNewTabInheriting(templateTabFolder.Name, templateTabFolder.Description);
            }
            else
            {
                targetTabFolder = tabFolders.AddNewTab(templateTabFolder.Name, templateTabFolder.Description);
                CopySecurity(templateTabFolder.Security, targetTabFolder.Security);
            }
            CopyFolderProperties(templateTabFolder, targetTabFolder);
            return targetTabFolder;
        }

        /// <summary>
        /// Rights are merged, not replaced. Group and user entries present on both sides get the
        /// source right, missing ones are added by name, and entries found only on the target keep
        /// their rights.
        /// </summary>
        private static void CopySecurity(IManSecurity sourceSecurity, IManSecurity targetSecurity)
        {
            // copy group right
            IManGroupACLs targetGroupACLs = targetSecurity.GroupACLs;
            foreach (IManGroupACL groupAcl in sourceSecurity.GroupACLs)
            {
                if (targetGroupACLs.Contains(groupAcl.Group.Name))
                    targetGroupACLs.ItemByName(groupAcl.Group.Name).Right = groupAcl.Right;
                else
                    targetGroupACLs.Add(groupAcl.Group.Name, groupAcl.Right);
            }
            // copy user right
            IManUserACLs targetUserACLs = targetSecurity.UserACLs;
            foreach (IManUserACL userACL in sourceSecurity.UserACLs)
            {
                if (targetUserACLs.Contains(userACL.User.Name))
                    targetUserACLs.ItemByName(userACL.User.Name).Right = userACL.Right;
                else
                    targetUserACLs.Add(userACL.User.Name, userACL.Right);
            }
        }

        /// <summary>
        /// View, hidden state and position follow the template. Location.Cell is copied only for a
        /// folder that has a parent; a folder without one gets only Order.
        /// </summary>
        private static void CopyFolderProperties(IManFolder templateFolder, IManFolder folder)
        {
            CopyAdditionalProperties(templateFolder.AdditionalProperties, folder.AdditionalProperties);
            CopyCustomProperties(templateFolder.CustomProperties, folder.CustomProperties);
            folder.View = templateFolder.View;
            folder.Hidden = templateFolder.Hidden;
            if (null != folder.Parent)
            {
                folder.Location.Cell = templateFolder.Location.Cell;
                folder.Location.Order = templateFolder.Location.Order;
            }
            else
            {
                folder.Location.Order = templateFolder.Location.Order;
            }
            // Only bodied templates carry a body over. The target is then cast to
            // IManBodiedFolder, so a bodied template needs a target of a bodied kind.
            var bodyFolder = templateFolder as IManBodiedFolder;
            if (null == bodyFolder) return;
            ((IManBodiedFolder)folder).Body = bodyFolder.Body;
        }

        private static void CopyAdditionalProperties(IManAdditionalProperties templateAdditionalProperties, IManAdditionalProperties additionalProperties)
        {
            // Indices are 1-based and run to Count inclusive, so an empty collection copies
            // nothing; existing names are overwritten and new ones are added.
            for (int i = 1; i <= templateAdditionalProperties.Count; i++)
            {
                IManAdditionalProperty templateAdditionalProperty = templateAdditionalProperties.ItemByIndex(i);

                if (additionalProperties.ContainsByName(templateAdditionalProperty.Name))
                {
                    additionalProperties.ItemByName(templateAdditionalProperty.Name).Value = templateAdditionalProperty.Value;
                }
                else
                {
                    additionalProperties.Add(templateAdditionalProperty.Name, templateAdditionalProperty.Value);
                }
            }
        }

        private static void CopyCustomProperties(IManCustomProperties templateCustomProperties, IManCustomProperties customProperties)
        {
            // Exactly the first three custom properties are copied by 1-based index, so both
            // collections need at least three items.
            for (int i = 1; i <= 3; i++)
            {
                customProperties.ItemByIndex(i).Value = templateCustomProperties.ItemByIndex(i).Value;
            }
        }
        #endregion
    }
}
