/*
 * Performs two Worksite operations on a document identified by ID: filing it into a folder,
 * optionally as a move that unfiles it from its other folders, and replacing its access lists with
 * a folder's. Both methods resolve the document and folder through the shared IWorksiteConnection
 * and work on the COM objects inside try. A COMException is logged and rethrown as
 * WorksiteException, and the finally block releases each COM object obtained with
 * Marshal.FinalReleaseComObject. Every local starts as null, so finally releases only what was
 * actually acquired before a failure.
 */
using System;
using VelteTix.Core.Worksite.Exceptions;
using System.Runtime.InteropServices;

namespace VelteTix.Core.Worksite
{
    public class FolderManager : IFolderManager
    {
        private readonly IWorksiteConnection _connection;

        /// <summary>
        /// Taken from Logger.Default rather than passed in, so every FolderManager writes to the
        /// same default logger.
        /// </summary>
        private readonly VelteTix.Core.Services.ILogger _logger;

        public FolderManager(IWorksiteConnection connection)
        {
            this._logger = VelteTix.Core.Services.Logger.Default;
            this._connection = connection;
        }

        /// <summary>
        /// Returns true when the folder reports an object ID for the new document reference.
        /// </summary>
        public bool AddDocumentToFolder(string documentId, string folderId, bool moveDocument = false)
        {
            this._logger.DebugFormat("Method params (documentId:{0}, folderId:{1})", documentId, folderId);

            Check.ArgumentIsNotNull(documentId, "documentId");
            Check.ArgumentIsNotNull(folderId, "folderId");

            IManage.IManDocument document = null;
            IManage.IManDocumentFolder folder = null;
            IManage.IManFolders docAssignedFolders = null;
            IManage.IManDocuments folderContents = null;
            IManage.IManContent contentRef = null;

            try
            {
                document = this._connection.GetObject<IManage.IManDocument>(documentId);
                folder = this._connection.GetObject<IManage.IManDocumentFolder>(folderId);

                folderContents = (IManage.IManDocuments)folder.Contents;
                // The reference is added before any removal, so in a move the target folder is
                // already among the document's folders when the loop below runs.
                contentRef = folderContents.AddDocumentReference(document);

                if (moveDocument)
                {
                    this._logger.Debug("Move operation requested. Ensuring all folder assignments are cleared for this document ID.");

                    docAssignedFolders = document.Folders;
                    // A count of one means only one folder assignment exists, so neither the
                    // removal loop nor Update runs.
                    if (1 < docAssignedFolders.Count)
                    {
                        foreach (IManage.IManFolder f in docAssignedFolders)
                        {
                            // Skip the one we just added. Remove all others.
                            if (f.ObjectID == folder.ObjectID)
                            {
                                continue;
                            }

                            // Each other folder's contents collection is released right after use
                            // inside the loop, rather than waiting for finally.
                            IManage.IManContents otherFolderContents = f.Contents;
                            otherFolderContents.RemoveByObject(document);
                            Marshal.FinalReleaseComObject(otherFolderContents);
                        }

                        // If saving the changes fails, you'll get a System.Runtime.InteropServices.COMException.
                        document.Update();
                    }
                }

                // A null reference, or one without an object ID, counts as failure and is returned
                // as false rather than thrown.
                var result = null != contentRef && contentRef.HasObjectID;

                this._logger.DebugFormat("Operation {0}.",
                    result ? "succeeded (document added to folder)." : "failed (document not added to folder).");

                return result;
            }
            catch (COMException e)
            {
                this._logger.Error(string.Format("Error adding document {0} to folder {1}", documentId, folderId), e);
                // For COM failures, callers see only WorksiteException, with the original
                // COMException as its inner exception.
                throw new WorksiteException("An error occurred while adding a document to a folder.", e);
            }
            finally
            {
                // Releases run roughly in reverse order of acquisition, so the reference and
                // collections go before the folder and document they came from.
                if (null != contentRef)
                {
                    Marshal.FinalReleaseComObject(contentRef);
                }
                if (null != folderContents)
                {
                    Marshal.FinalReleaseComObject(folderContents);
                }
                if (null != docAssignedFolders)
                {
                    Marshal.FinalReleaseComObject(docAssignedFolders);
                }
                if (null != folder)
                {
                    Marshal.FinalReleaseComObject(folder);
                }
                if (null != document)
                {
                    Marshal.FinalReleaseComObject(document);
                }
            }
        }

        /// <summary>
        /// Makes the document's group and user access lists an exact copy of the folder's: both
        /// lists are cleared, each folder entry is re-added by name with its right, and the change
        /// is saved with UpdateWithResults. No other security setting on the document is touched
        /// here.
        /// </summary>
        public void CopyFolderSecurityToDocument(string folderId, string documentId)
        {
            this._logger.DebugFormat("Method params (folderId:{0}, documentId: {1})", folderId, documentId);

            Check.ArgumentIsNotNull(folderId, "folderId");
            Check.ArgumentIsNotNull(documentId, "documentId");

            IManage.IManDocument doc = null;
            IManage.IManDocumentFolder folder = null;
            IManage.IManSecurity folderSecurity = null;
            IManage.IManGroupACLs folderGroupAcls = null;
            IManage.IManUserACLs folderUserAcls = null;
            IManage.IManSecurity docSecurity = null;
            IManage.IManGroupACLs docGroupAcls = null;
            IManage.IManUserACLs docUserAcls = null;
            IManage.IManProfileUpdateResult result = null;

            try
            {
                doc = this._connection.GetObject<IManage.IManDocument>(documentId);
                folder = this._connection.GetObject<IManage.IManDocumentFolder>(folderId);
                folderSecurity = folder.Security;
                folderGroupAcls = folderSecurity.GroupACLs;
                folderUserAcls = folderSecurity.UserACLs;
                docSecurity = doc.Security;
                docGroupAcls = docSecurity.GroupACLs;
                docUserAcls = docSecurity.UserACLs;

                // Clear everything first!
                docGroupAcls.Clear();
                // Together with the group clear above, this makes the copy a replacement rather
                // than a merge; without it, entries the document has but the folder lacks would
                // remain.
                docUserAcls.Clear();

                IManage.IManGroupACL groupAcl;
                IManage.IManGroup group;
                IManage.IManUserACL userAcl;
                IManage.IManUser user;

                foreach (IManage.IManGroupACL item in folderGroupAcls)
                {
                    groupAcl = item;
                    group = groupAcl.Group;
                    // Entries are matched by name. For example, a folder entry for a group yields
                    // a document entry with the same group name and the same Right value, and the
                    // group COM object is released on each pass.
                    docGroupAcls.Add(group.Name, groupAcl.Right);

                    Marshal.FinalReleaseComObject(group);
                }

                foreach (IManage.IManUserACL item in folderUserAcls)
                {
                    userAcl = item;
                    user = userAcl.User;
                    docUserAcls.Add(user.Name, userAcl.Right);

                    Marshal.FinalReleaseComObject(user);
                }

                // If saving the changes fails, you'll get a System.Runtime.InteropServices.COMException.
                result = doc.UpdateWithResults();

                // A save can return without a COM error and still fail; the result's error list is
                // turned into an UpdateProfileException so the reasons reach the caller.
                if (!result.Succeeded)
                {
                    throw new UpdateProfileException(result, "Copying security from the folder to the document failed.");
                }
            }
            catch (COMException e)
            {
                this._logger.Error(string.Format("Error copying security from folder {0} to document {1}", folderId, documentId), e);
                throw new WorksiteException("An error occurred while copying security from the folder to the document.", e);
            }
            finally
            {
                // result is released first and doc last, after every object that was derived from
                // them.
                if (null != result)
                {
                    Marshal.FinalReleaseComObject(result);
                }
                if (null != docGroupAcls)
                {
                    Marshal.FinalReleaseComObject(docGroupAcls);
                }
                if (null != docUserAcls)
                {
                    Marshal.FinalReleaseComObject(docUserAcls);
                }
                if (null != folderGroupAcls)
                {
                    Marshal.FinalReleaseComObject(folderGroupAcls);
                }
                if (null != folderUserAcls)
                {
                    Marshal.FinalReleaseComObject(folderUserAcls);
                }
                if (null != docSecurity)
                {
                    Marshal.FinalReleaseComObject(docSecurity);
                }
                if (null != folderSecurity)
                {
                    Marshal.FinalReleaseComObject(folderSecurity);
                }
                if (null != folder)
                {
                    Marshal.FinalReleaseComObject(folder);
                }
                if (null != doc)
                {
                    Marshal.FinalReleaseComObject(doc);
                }
            }
        }
    }
}
