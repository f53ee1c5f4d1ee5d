/*
 * Searches folders in one named database or, when none is given, in every database of the session,
 * and returns them wrapped as Folder objects. Settings are mapped onto COM folder search
 * parameters, except the folder path, which is not sent to the search and is instead applied
 * afterwards as a case-insensitive exact match against each result's FolderPath. Failures are
 * logged and swallowed, and the COM objects created in the call are released in the finally block.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

using IManage;

using VelteTix.Core.Services;
using VelteTix.Core.Worksite.Domain;

namespace VelteTix.Core.Worksite
{
    public class FolderSearch : IFolderSearch
    {
        private readonly IWorksiteConnection _connection;

        public FolderSearch(IWorksiteConnection connection)
        {
            _connection = connection;
        }

        public List<IFolder> Execute(IFolderSearchSettings settings)
        {
            // Dms and Session belong to the connection and are not released here, unlike the work
            // area, parameters, database list and results.
            ManDMS ipManDms = _connection.Dms;
            IManSession ipManSession = _connection.Session;
            var folders = new List<IFolder>();
            IManWorkArea ipManWorkArea = null;
            IManFolderSearchParameters ipManFolderSearchParameters = null;
            ManStrings strDatabases = null;
            IManFolders ipManFolders = null;

            try
            {
                ipManFolderSearchParameters = ipManDms.CreateFolderSearchParameters();
                
                // Add the search parameters as specified by the caller.
                string folderPath = null;
                bool enumeratePath = false;
                string database = null;
                // Null settings are accepted: no parameters are added and all session databases
                // are searched.
                if ( null != settings )
                {
                    database = settings.DatabaseName;
                    foreach ( KeyValuePair<FolderSearchAttributes, string> kvp in settings.SearchParameters )
                    {
                        switch ( kvp.Key )
                        {
                            case FolderSearchAttributes.FolderId:
                                ipManFolderSearchParameters.Add( imFolderAttributeID.imFolderAttributeID_FOLDERID, kvp.Value );
                                break;
                            case FolderSearchAttributes.Name:
                                ipManFolderSearchParameters.Add( imFolderAttributeID.imFolderAttributeID_NAME, kvp.Value );
                                break;
                            case FolderSearchAttributes.RootFolderId:
                                ipManFolderSearchParameters.Add( imFolderAttributeID.imFolderAttributeID_ROOTFOLDERID, kvp.Value );
                                break;
                            case FolderSearchAttributes.ParentId:
                                ipManFolderSearchParameters.Add( imFolderAttributeID.imFolderAttributeID_PARENTID, kvp.Value );
                                break;
                            case FolderSearchAttributes.FolderPath:
                                // The path is read back from the dictionary by key rather than
                                // from kvp.Value; for this key both hold the same string.
                                enumeratePath = true;
                                folderPath = settings.SearchParameters[FolderSearchAttributes.FolderPath];
                                break;
                            default:
                                // An unrecognised attribute throws, but the catch below only logs
                                // it, so the caller receives an empty list.
                                throw new ArgumentOutOfRangeException();
                        }
                    }
                }
                
                strDatabases = new ManStrings();
                // If we have a Database setting, then plug it in; otherwise loop through all databases in Session
                if ( !string.IsNullOrEmpty( database ) )
                    strDatabases.Add( database );
                else
                {
                    foreach ( IManDatabase ipManDatabase in ipManSession.Databases )
                        strDatabases.Add( ipManDatabase.Name );
                }
                // The work area comes from the session and is released in the finally block with
                // the other COM objects made here.
                ipManWorkArea = ipManSession.WorkArea;
                ipManFolders = ipManWorkArea.SearchFolders( strDatabases, ipManFolderSearchParameters );

                foreach (IManFolder ipManFolder in ipManFolders)
                {
                    var folder = new Folder(ipManFolder);

                    // When only a folder path is given, the search runs with an empty parameter
                    // set and this filter alone narrows the result; folders with a null or empty
                    // FolderPath never match.
                    if (enumeratePath)
                    {
                        if (!string.IsNullOrEmpty(folder.FolderPath) && folder.FolderPath.Equals(folderPath, StringComparison.InvariantCultureIgnoreCase))
                            folders.Add(folder);
                    }
                    else
                    {
                        folders.Add(folder);
                    }
                }
            }
            catch ( Exception ex )
            {
                // Folders collected before the failure are still returned.
                Logger.Default.Error(ex);
            }
            finally
            {
                if (ipManFolders != null && Marshal.IsComObject(ipManFolders))
                    Marshal.FinalReleaseComObject(ipManFolders);

                if ( strDatabases != null && Marshal.IsComObject( strDatabases ) )
                    Marshal.FinalReleaseComObject( strDatabases );
                if ( ipManFolderSearchParameters != null && Marshal.IsComObject( ipManFolderSearchParameters ) )
                    Marshal.FinalReleaseComObject( ipManFolderSearchParameters );
                if (ipManWorkArea != null && Marshal.IsComObject(ipManWorkArea))
                    Marshal.FinalReleaseComObject(ipManWorkArea);
            }

            return folders;
        }
    }
}
