/*
 * Changes folder membership and security of Worksite documents and lists subfolders, fetching
 * document and folder objects by ID through one shared connection. Adding can also act as a move
 * by unlinking the document from its other folders. Removal is verified by checking the folder
 * contents afterwards. Copying security replaces the document's user and group ACLs and default
 * visibility with the folder's before saving the profile. COMExceptions from these three
 * operations are logged and rethrown as WorksiteException, while GetSubFolders wraps any
 * exception, and the COM objects held in each method's top-level variables are released in finally
 * blocks.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using IManage;
using VelteTix.Core;
using VelteTix.Core.Services;
using VelteTix.Worksite.Domain;
using VelteTix.Worksite.Exceptions;

namespace VelteTix.Worksite.Services
{
    public class FolderService : IFolderService
    {
        public FolderService(IWorksiteConnectionFactory connectionFactory)
        {
            _logger = Logger.Default;
            // The connection is created once per service instance and shared by every method
            // below.
            _connection = connectionFactory.GetConnection();
        }

        /// <summary>
        /// Returns true only when the reference added to the target folder comes back with an
        /// object ID; moveDocument additionally strips the document from its other folders. Null
        /// IDs fail the checks before any COM call.
        /// </summary>
        public bool AddDocumentToFolder(string documentId, string folderId, bool moveDocument = false)
        {
            _logger.DebugFormat("Method params (documentId:{0}, folderId:{1})", documentId, folderId);

            Check.ArgumentIsNotNull(documentId, "documentId");
            Check.ArgumentIsNotNull(folderId, "folderId");

            IManDocument document = null;
            IManDocumentFolder folder = null;
            IManFolders docFolders = null;
            IManDocuments docFolderContents = null;
            IManContent newContent = null;

            try
            {
                _logger.DebugFormat("Getting document object where ID={0}", documentId);
                document = _connection.GetObject<IManDocument>(documentId);
                
                _logger.DebugFormat("Getting folder object where ID={0}", folderId);
                folder = _connection.GetObject<IManDocumentFolder>(folderId);

                docFolderContents = (IManDocuments) folder.Contents;
               
                _logger.Debug("Adding document to folder contents");
                // The reference is added before any removal, so during a move the document keeps
                // the target folder even if a later removal step fails.
                newContent = docFolderContents.AddDocumentReference(document);

                if (moveDocument)
                {
                    _logger.Debug("Move operation requested. Ensuring all folder assignments are cleared for this document ID.");
                    // The folder list is read after the add, so it already includes the target; a
                    // count of 1 means the target is the only folder and nothing needs removing.
                    docFolders = document.Folders;

                    if (docFolders.Count > 1)
                    {
                        foreach (IManFolder docFolder in docFolders)
                        {
                            // Folders are compared by ObjectID, so the target is skipped and every
                            // other folder drops the document; with folders X and Y plus target T,
                            // X and Y are cleared.
                            if (docFolder.ObjectID != folder.ObjectID)
                            {
                                _logger.DebugFormat("Removing document from folder {0} [{1}]",
                                                    docFolder.FolderID, docFolder.Description);
                                var docFolderContents2 = docFolder.Contents;
                                docFolderContents2.RemoveByObject((IManContent)document);
                                // Each folder's contents collection is released per iteration
                                // because no variable seen by the finally block holds it.
                                Marshal.FinalReleaseComObject(docFolderContents2);
                            }
                        }
                        _logger.Debug("Issuing document profile update.");
                        // The profile update runs only in the branch where folders may have been
                        // removed, that is when the document had more than one folder.
                        document.Update();
                    }
                }

                // A null reference, or one without an object ID, counts as failure and yields
                // false rather than an exception.
                bool result = (newContent != null && newContent.HasObjectID);

                _logger.DebugFormat("Operation {0}.",
                                    result
                                        ? "succeeded (document added to folder)."
                                        : "failed (document not added to folder).");

                return result;
            }
            catch (COMException cx)
            {
                _logger.Error(string.Format("Error adding document {0} to folder {1}", documentId, folderId), cx);
                // Only COMException is wrapped; other exception types propagate unchanged.
                throw new WorksiteException("An error occurred while adding a document to a folder.", cx);
            }
            finally
            {
                // Each object is released only if it was obtained, so a failure partway leaves the
                // later variables null and they are skipped.
                if (newContent != null &&
                    Marshal.IsComObject(newContent))
                    Marshal.FinalReleaseComObject(newContent);

                if (docFolderContents != null &&
                    Marshal.IsComObject(docFolderContents))
                    Marshal.FinalReleaseComObject(docFolderContents);

                if (docFolders != null &&
                    Marshal.IsComObject(docFolders))
                    Marshal.FinalReleaseComObject(docFolders);

                if (folder != null &&
                    Marshal.IsComObject(folder))
                    Marshal.FinalReleaseComObject(folder);

                if (document != null &&
                    Marshal.IsComObject(document))
                    Marshal.FinalReleaseComObject(document);
            }
        }

        /// <summary>
        /// Returns false, rather than throwing, when the document is still found in the folder's
        /// contents after the removal call. The same document object is used for both the removal
        /// and the check.
        /// </summary>
        public bool RemoveDocumentFromFolder(string documentId, string folderId)
        {
            Check.ArgumentIsNotNull(documentId, "documentId");
            Check.ArgumentIsNotNull(folderId, "folderId");

            IManDocument document = null;
            IManDocumentFolder folder = null;
            IManDocuments docFolderContents = null;

            try
            {
                _logger.DebugFormat("Getting document object where ID={0}", documentId);
                document = _connection.GetObject<IManDocument>(documentId);

                _logger.DebugFormat("Getting folder object where ID={0}", folderId);
                folder = _connection.GetObject<IManDocumentFolder>(folderId);

                docFolderContents = (IManDocuments)folder.Contents;
                
                _logger.Debug("Removing document from folder contents");
                docFolderContents.RemoveByObject((IManContent)document);

                var removed = !docFolderContents.Contains((IManContent)document);

                _logger.DebugFormat("Operation {0}.",
                                    removed
                                        ? "succeeded (document removed from folder)."
                                        : "failed (document not removed from folder).");

                return removed;
            }
            catch (COMException cx)
            {
                _logger.Error(string.Format("Error removing document {0} from folder {1}", documentId, folderId), cx);
                // As in AddDocumentToFolder, only COM failures are converted to WorksiteException.
                throw new WorksiteException("An error occurred while removing a document from a folder.", cx);
            }
            finally
            {
                if (docFolderContents != null &&
                    Marshal.IsComObject(docFolderContents))
                    Marshal.FinalReleaseComObject(docFolderContents);

                if (folder != null &&
                    Marshal.IsComObject(folder))
                    Marshal.FinalReleaseComObject(folder);

                if (document != null &&
                    Marshal.IsComObject(document))
                    Marshal.FinalReleaseComObject(document);
            }
        }

        /// <summary>
        /// Makes the document's security mirror the folder's. Existing document ACLs are cleared
        /// first, every folder group and user entry is then added with the same right, and default
        /// visibility is copied. Nothing is saved until UpdateWithResults.
        /// </summary>
        public void CopyFolderSecurityToDocument(string folderId, string documentId)
        {
            Check.ArgumentIsNotNull(folderId, "folderId");
            Check.ArgumentIsNotNull(documentId, "documentId");

            IManDocument document = null;
            IManDocumentFolder folder = null;
            IManSecurity folderSec = null;
            IManSecurity docSec = null;
            IManProfileUpdateResult result = null;
            IManGroupACLs folderAclGroups = null;
            IManGroupACLs docAclGroups = null;
            IManUserACLs folderAclUsers = null;
            IManUserACLs docAclUsers = null;

            try
            {
                _logger.DebugFormat("Getting document object where ID={0}", documentId);
                document = _connection.GetObject<IManDocument>(documentId);
                _logger.DebugFormat("Getting folder object where ID={0}", folderId);
                folder = _connection.GetObject<IManDocumentFolder>(folderId);

                folderSec = folder.Security;
                folderAclGroups = folderSec.GroupACLs;
                folderAclUsers = folderSec.UserACLs;
                docSec = document.Security;
                docAclGroups = docSec.GroupACLs;
                docAclUsers = docSec.UserACLs;

                _logger.Debug("Clearing all group ACLs on document.");
                // Clearing comes first so that entries the folder lacks do not survive on the
                // document; for example, a document user absent from the folder loses their entry
                // after the copy.
                docAclGroups.Clear();
                _logger.Debug("Clearing all user ACLs on document.");
                docAclUsers.Clear(); 

                foreach (IManGroupACL folderSecGroup in folderAclGroups)
                {
                    var grp = folderSecGroup.Group;
                    _logger.DebugFormat("Adding group ACL: {0}={1}", grp.Name, folderSecGroup.Right);
                    // Entries are added by name, so the document receives the folder's group names
                    // each paired with the folder's right for that group.
                    docAclGroups.Add(grp.Name, folderSecGroup.Right);
                    // Each group object is released inside the loop because no variable seen by
                    // the finally block holds it; the same applies to users below.
                    Marshal.FinalReleaseComObject(grp);
                }

                foreach (IManUserACL folderSecUser in folderAclUsers)
                {
                    var u = folderSecUser.User;
                    _logger.DebugFormat("Adding user ACL: {0}={1}", u.Name, folderSecUser.Right);
                    docAclUsers.Add(u.Name, folderSecUser.Right);
                    Marshal.FinalReleaseComObject(u);
                }

                // Default visibility is copied after the ACL lists are rebuilt, and all changes
                // are committed together by the profile update below.
                docSec.DefaultVisibility = folderSec.DefaultVisibility;

                // Probably shouldn't use Update() here, because we need to know whether it succeeded or not. 
                result = document.UpdateWithResults();

                // An unsuccessful update throws UpdateProfileException carrying the result object,
                // so callers can inspect what failed.
                if (!result.Succeeded)
                {
                    throw new UpdateProfileException(result, "Copying security from the folder to the document failed.");
                }

            }
            catch (COMException cx)
            {
                _logger.Error(string.Format("Error copying security from folder {0} to document {1}", folderId, documentId), cx);
                throw new WorksiteException("An error occurred while copying security from the folder to the document.", cx);    
            }
            finally
            {
                // The result is released even when it reported failure and an exception is in
                // flight.
                if (result != null &&
                    Marshal.IsComObject(result))
                    Marshal.FinalReleaseComObject(result);

                if (docAclGroups != null &&
                    Marshal.IsComObject(docAclGroups))
                    Marshal.FinalReleaseComObject(docAclGroups);

                if (docAclUsers != null &&
                    Marshal.IsComObject(docAclUsers))
                    Marshal.FinalReleaseComObject(docAclUsers);

                if (folderAclGroups != null &&
                    Marshal.IsComObject(folderAclGroups))
                    Marshal.FinalReleaseComObject(folderAclGroups);

                if (folderAclUsers != null &&
                    Marshal.IsComObject(folderAclUsers))
                    Marshal.FinalReleaseComObject(folderAclUsers);

                if (docSec != null &&
                    Marshal.IsComObject(docSec))
                    Marshal.FinalReleaseComObject(docSec);

                if (folderSec != null &&
                    Marshal.IsComObject(folderSec))
                    Marshal.FinalReleaseComObject(folderSec);

                if (folder != null &&
                    Marshal.IsComObject(folder))
                    Marshal.FinalReleaseComObject(folder);

                if (document != null &&
                    Marshal.IsComObject(document))
                    Marshal.FinalReleaseComObject(document);
            }
        }

        /// <summary>
        /// Returns null, not an empty list, when the folder has no subfolders, so callers must
        /// check for null. Otherwise each subfolder is wrapped in a domain Folder, in the
        /// collection's order.
        /// </summary>
        public IList<IFolder> GetSubFolders(string folderId)
        {
            Check.ArgumentIsNotNull(folderId, "folderId");
            
            IManFolder folder = null;
            IManFolders subFolders = null;

            try
            {
                _logger.DebugFormat("Getting folder object where ID={0}", folderId);
                folder = _connection.GetObject<IManFolder>(folderId);

                subFolders = folder.SubFolders;
                
                if(subFolders.Count < 1)
                {
                    // The finally block still runs on this early return, releasing the folder and
                    // the empty collection.
                    return null;
                }

                var returnFolders = new List<IFolder>();

                foreach (IManFolder manFolder in subFolders)
                {
                    returnFolders.Add(new Domain.Folder(manFolder));
                }

                return returnFolders;
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
                // Any failure, including COM errors, is logged with its detail and replaced by a
                // general exception whose message names only the folder ID.
                throw new Exception(string.Format("An error occured while attempting to get subfolders of '{0}' folder.", folderId));
            }
            finally
            {
                if (folder != null &&
                    Marshal.IsComObject(folder))
                    Marshal.FinalReleaseComObject(folder);

                if (subFolders != null &&
                    Marshal.IsComObject(subFolders))
                    Marshal.FinalReleaseComObject(subFolders);
            }
        }

        #region Private Fields
        private readonly IWorksiteConnection _connection;
        private readonly ILogger _logger;
        #endregion
    }
}
