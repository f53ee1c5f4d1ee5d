/*
 * Searches workspaces in one or all session databases and returns them as domain workspaces.
 * Settings entries are sorted into workspace criteria (id, name) and profile criteria (Custom1 to
 * Custom30), both sets go to a single SearchWorkspaces call, and each hit is wrapped in
 * Domain.Workspace. Any exception is logged and swallowed, so callers get a possibly empty or
 * partial list instead of an error. The parameter objects, database list and result collection are
 * released in finally.
 */
using System;
using System.Collections.Generic;
using VelteTix.Core.Worksite.Domain;
using ILogger = VelteTix.Core.Services.ILogger;
using Logger = VelteTix.Core.Services.Logger;

namespace VelteTix.Core.Worksite
{
    public class WorkspaceSearch : IWorkspaceSearch
    {
        private readonly IWorksiteConnection _connection;

        public WorkspaceSearch(IWorksiteConnection connection)
        {
            _connection = connection;
        }

        /// <summary>
        /// Null settings add no criteria and search every database in the session.
        /// </summary>
        public List<IWorkspace> Execute(IWorkspaceSearchSettings settings)
        {
            // Taken from the connection and not released here, unlike the objects created below.
            var dms = _connection.Dms;
            var session = _connection.Session;
            // Returned even after a failure, so the method never returns null.
            var results = new List<IWorkspace>();

            IManage.IManProfileSearchParameters profSearchParams = null;
            IManage.IManWorkspaceSearchParameters workspaceSearchParams = null;
            IManage.ManStrings databasesToSearch = null;
            IManage.IManFolders searchResults = null;

            try
            {
                // Both parameter sets are created up front, even when one stays empty, because the
                // search call takes both.
                profSearchParams = dms.CreateProfileSearchParameters();
                workspaceSearchParams = dms.CreateWorkspaceSearchParameters();

                // Stays empty when settings is null or has no database name, which later selects
                // all databases.
                var databaseName = string.Empty;

                if (null != settings)
                {
                    databaseName = settings.DatabaseName;

                    // Each entry adds one criterion for its attribute, with the value passed
                    // through unchanged.
                    foreach (var item in settings.SearchParameters)
                    {
                        switch (item.Key)
                        {
                            // Id and name are workspace properties, so they go into the workspace
                            // parameters under folder attribute ids.
                            case WorkspaceSearchAttributes.WorkspaceId:
                                workspaceSearchParams.Add(IManage.imFolderAttributeID.imFolderID, item.Value);
                                break;
                            case WorkspaceSearchAttributes.Name:
                                workspaceSearchParams.Add(IManage.imFolderAttributeID.imFolderName, item.Value);
                                break;
                            // Each CustomN key maps to the profile attribute with the same number,
                            // so Custom7 filters on imProfileCustom7; a new key needs a matching
                            // case here.
                            case WorkspaceSearchAttributes.Custom1:
                                profSearchParams.Add(IManage.imProfileAttributeID.imProfileCustom1, item.Value);
                                break;
                            case WorkspaceSearchAttributes.Custom2:
                                profSearchParams.Add(IManage.imProfileAttributeID.imProfileCustom2, item.Value);
                                break;
                            case WorkspaceSearchAttributes.Custom3:
                                profSearchParams.Add(IManage.imProfileAttributeID.imProfileCustom3, item.Value);
                                break;
                            case WorkspaceSearchAttributes.Custom4:
                                profSearchParams.Add(IManage.imProfileAttributeID.imProfileCustom4, item.Value);
                                break;
                            case WorkspaceSearchAttributes.Custom5:
                                profSearchParams.Add(IManage.imProfileAttributeID.imProfileCustom5, item.Value);
                                break;
                            case WorkspaceSearchAttributes.Custom6:
                                profSearchParams.Add(IManage.imProfileAttributeID.imProfileCustom6, item.Value);
                                break;
                            case WorkspaceSearchAttributes.Custom7:
                                profSearchParams.Add(IManage.imProfileAttributeID.imProfileCustom7, item.Value);
                                break;
                            case WorkspaceSearchAttributes.Custom8:
                                profSearchParams.Add(IManage.imProfileAttributeID.imProfileCustom8, item.Value);
                                break;
                            case WorkspaceSearchAttributes.Custom9:
                                profSearchParams.Add(IManage.imProfileAttributeID.imProfileCustom9, item.Value);
                                break;
                            case WorkspaceSearchAttributes.Custom10:
                                profSearchParams.Add(IManage.imProfileAttributeID.imProfileCustom10, item.Value);
                                break;
                            case WorkspaceSearchAttributes.Custom11:
                                profSearchParams.Add(IManage.imProfileAttributeID.imProfileCustom11, item.Value);
                                break;
                            case WorkspaceSearchAttributes.Custom12:
                                profSearchParams.Add(IManage.imProfileAttributeID.imProfileCustom12, item.Value);
                                break;
                            case WorkspaceSearchAttributes.Custom13:
                                profSearchParams.Add(IManage.imProfileAttributeID.imProfileCustom13, item.Value);
                                break;
                            case WorkspaceSearchAttributes.Custom14:
                                profSearchParams.Add(IManage.imProfileAttributeID.imProfileCustom14, item.Value);
                                break;
                            case WorkspaceSearchAttributes.Custom15:
                                profSearchParams.Add(IManage.imProfileAttributeID.imProfileCustom15, item.Value);
                                break;
                            case WorkspaceSearchAttributes.Custom16:
                                profSearchParams.Add(IManage.imProfileAttributeID.imProfileCustom16, item.Value);
                                break;
                            case WorkspaceSearchAttributes.Custom17:
                                profSearchParams.Add(IManage.imProfileAttributeID.imProfileCustom17, item.Value);
                                break;
                            case WorkspaceSearchAttributes.Custom18:
                                profSearchParams.Add(IManage.imProfileAttributeID.imProfileCustom18, item.Value);
                                break;
                            case WorkspaceSearchAttributes.Custom19:
                                profSearchParams.Add(IManage.imProfileAttributeID.imProfileCustom19, item.Value);
                                break;
                            case WorkspaceSearchAttributes.Custom20:
                                profSearchParams.Add(IManage.imProfileAttributeID.imProfileCustom20, item.Value);
                                break;
                            case WorkspaceSearchAttributes.Custom21:
                                profSearchParams.Add(IManage.imProfileAttributeID.imProfileCustom21, item.Value);
                                break;
                            case WorkspaceSearchAttributes.Custom22:
                                profSearchParams.Add(IManage.imProfileAttributeID.imProfileCustom22, item.Value);
                                break;
                            case WorkspaceSearchAttributes.Custom23:
                                profSearchParams.Add(IManage.imProfileAttributeID.imProfileCustom23, item.Value);
                                break;
                            case WorkspaceSearchAttributes.Custom24:
                                profSearchParams.Add(IManage.imProfileAttributeID.imProfileCustom24, item.Value);
                                break;
                            case WorkspaceSearchAttributes.Custom25:
                                profSearchParams.Add(IManage.imProfileAttributeID.imProfileCustom25, item.Value);
                                break;
                            case WorkspaceSearchAttributes.Custom26:
                                profSearchParams.Add(IManage.imProfileAttributeID.imProfileCustom26, item.Value);
                                break;
                            case WorkspaceSearchAttributes.Custom27:
                                profSearchParams.Add(IManage.imProfileAttributeID.imProfileCustom27, item.Value);
                                break;
                            case WorkspaceSearchAttributes.Custom28:
                                profSearchParams.Add(IManage.imProfileAttributeID.imProfileCustom28, item.Value);
                                break;
                            case WorkspaceSearchAttributes.Custom29:
                                profSearchParams.Add(IManage.imProfileAttributeID.imProfileCustom29, item.Value);
                                break;
                            case WorkspaceSearchAttributes.Custom30:
                                profSearchParams.Add(IManage.imProfileAttributeID.imProfileCustom30, item.Value);
                                break;
                            // An unmapped key throws, but the outer catch only logs it, so the
                            // search never runs and an empty list is returned.
                            default:
                                throw new ArgumentOutOfRangeException();
                        }
                    }
                }

                //Look now for which database to search
                databasesToSearch = new IManage.ManStringsClass();
                // A named database limits the search to that one; the name is not checked against
                // the session's databases.
                if (!string.IsNullOrEmpty(databaseName)) databasesToSearch.Add(databaseName);
                else
                {
                    // Without a name, every database the session lists is added by name.
                    foreach (IManage.IManDatabase database in session.Databases) databasesToSearch.Add(database.Name);
                }
                //And now run the search
                searchResults = session.SearchWorkspaces(databasesToSearch, profSearchParams, workspaceSearchParams);

                // SearchWorkspaces has run over the chosen databases with both criteria sets; its
                // folder collection is enumerated as workspaces, each becoming one domain object.
                foreach (IManage.IManWorkspace searchResult in searchResults)
                {
                    results.Add(new Domain.Workspace(searchResult));
                }
            }
            catch (Exception ex)
            {
                // Logging replaces rethrowing, so a failure partway through wrapping returns the
                // workspaces added before it.
                Logger.Default.Error(ex);
            }
            finally
            {
                // Results are released only after every hit was wrapped; each release checks for
                // null and IsComObject, so objects never created after an early failure are
                // skipped.
                if (null != searchResults && System.Runtime.InteropServices.Marshal.IsComObject(searchResults)) System.Runtime.InteropServices.Marshal.FinalReleaseComObject(searchResults);
                if (null != profSearchParams && System.Runtime.InteropServices.Marshal.IsComObject(profSearchParams)) System.Runtime.InteropServices.Marshal.FinalReleaseComObject(profSearchParams);
                if (null != workspaceSearchParams && System.Runtime.InteropServices.Marshal.IsComObject(workspaceSearchParams)) System.Runtime.InteropServices.Marshal.FinalReleaseComObject(workspaceSearchParams);
                if (null != databasesToSearch && System.Runtime.InteropServices.Marshal.IsComObject(databasesToSearch)) System.Runtime.InteropServices.Marshal.FinalReleaseComObject(databasesToSearch);
            }

            return results;
        }
    }
}
