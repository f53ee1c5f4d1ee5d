/*
 * Performs document operations through COM: check-out, check-in, opening through the integration
 * command, downloading a copy, replacing content, relating two documents and setting profile
 * attributes. Each method resolves its document from an id through the shared connection, does its
 * work, and fully releases every COM reference it obtained in a finally block. Most methods wrap
 * COMException in WorksiteException, but OpenDocument has no catch, so COM errors from it reach
 * the caller unwrapped. Check-out and check-in refuse to proceed when the document is checked out
 * to a user other than the session's user, compared case-insensitively.
 */
using System;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;

using IManage;
using IMANEXTLib;

using VelteTix.Core.Services;
using VelteTix.Core.Worksite.Commands;
using VelteTix.Core.Worksite.Domain;
using VelteTix.Core.Worksite.Exceptions;

namespace VelteTix.Core.Worksite
{
    public class DocumentManager : IDocumentManager
    {
        /// <summary>
        /// Supplies document objects by id and the session whose UserID is compared with the
        /// current checkout holder.
        /// </summary>
        private readonly IWorksiteConnection _connection;
        private readonly ILogger _logger;

        public DocumentManager(IWorksiteConnection connection)
        {
            // Uses the shared Logger.Default instance; in this class only RelateToDocument writes
            // to it.
            _logger = Logger.Default;
            _connection = connection;
        }

        // Check-out the specified document to the file path provided.
        public string CheckOutDocument(string documentId, string filePath)
        {
            // Delegates with latestVersion false, so the exact version named by documentId is
            // checked out.
            return CheckOutDocument(documentId, filePath, false);
        }

        // Check-out the specified document to the file path provided.
        public string CheckOutDocument(string documentId, string filePath, bool latestVersion)
        {
            Check.ArgumentIsNotNull(documentId, "documentId");
            Check.ArgumentIsNotNull(filePath, "filePath");

            IManDocument ipManDocument = null;

            try
            {
                ipManDocument = _connection.GetObject<IManDocument>(documentId);

                // When requested, the reference is swapped for the newest version, and every later
                // step, including the returned ObjectID, acts on that version.
                if (latestVersion)
                    ipManDocument = ipManDocument.LatestVersion;

                // A document already checked out to the session's own user is checked out again to
                // the new path; one held by anyone else raises WorksiteException, which is not a
                // COMException and so passes the catch below unchanged.
                if (ipManDocument.CheckedOut)
                {
                    string username = ipManDocument.InUseBy.Name;
                    string fullname = ipManDocument.InUseBy.FullName;

                    if (!username.Equals(_connection.Session.UserID,
                        StringComparison.InvariantCultureIgnoreCase))
                    {
                        throw new WorksiteException(string.Format("Operation cannot be completed because the document is already checked out [InUseBy={0} <{1}>]", username, fullname));
                    }
                }

                ipManDocument.CheckOut(filePath, imCheckOutOptions.imCheckOutOptions_Generic, DateTime.Now, null);
                    
                // Returns the object id of the document actually checked out, which differs from
                // documentId when the latest version was taken.
                return ipManDocument.ObjectID;
            }
            catch (COMException e)
            {
                throw new WorksiteException("An error occurred while attempting to relate two documents with one another.", e);
            }
            finally
            {
                if (ipManDocument != null && Marshal.IsComObject(ipManDocument))
                    Marshal.FinalReleaseComObject(ipManDocument);
            }
        }

        public void CheckInDocument(string documentId, string filePath)
        {
            Check.ArgumentIsNotNull(documentId, "documentId");
            Check.ArgumentIsNotNull(filePath, "filePath");

            IManDocument ipManDocument = null;
            IManUser ipManInUseBy = null;
            IManCheckinResult ipManCheckinResults = null;

            try
            {
                ipManDocument = _connection.GetObject<IManDocument>(documentId);
                
                if ( ipManDocument.CheckedOut )
                {
                    // See if the document is checked out to the connected user.
                    ipManInUseBy = ipManDocument.InUseBy;
                    string username = ipManInUseBy.Name;
                    string fullname = ipManInUseBy.FullName;
                    // Throw an error if the document is checked out by someone else.
                    if ( !username.Equals( _connection.Session.UserID, StringComparison.InvariantCultureIgnoreCase ) )
                    {
                        throw new WorksiteException(string.Format("Operation cannot be completed because the document is already checked out [InUseBy={0} <{1}>]", username, fullname));
                    }
                }
                
                // The check-in runs whether or not the document was checked out beforehand, using
                // the CheckedInButKeep disposition and generic options.
                ipManCheckinResults = ipManDocument.CheckInWithResults(filePath, imCheckinDisposition.imCheckinDisposition_CheckedInButKeep, imCheckinOptions.imCheckinOptions_Generic);
                // The failure exception reads the error message and error list from the result in
                // its constructor, which happens here before the finally block releases the result
                // object.
                if (!ipManCheckinResults.Succeeded)
                {
                    throw new CheckInFailureException(ipManCheckinResults);
                }
            }
            catch (COMException e)
            {
                throw new WorksiteException("An error occurred while attempting to relate two documents with one another.", e);
            }
            finally
            {
                // Released in reverse order of acquisition: check-in result, checkout holder, then
                // the document.
                if (ipManCheckinResults != null && Marshal.IsComObject(ipManCheckinResults))
                    Marshal.FinalReleaseComObject(ipManCheckinResults);
                if ( ipManInUseBy != null && Marshal.IsComObject( ipManInUseBy ) )
                    Marshal.FinalReleaseComObject( ipManInUseBy );
                if ( ipManDocument != null && Marshal.IsComObject( ipManDocument ) )
                    Marshal.FinalReleaseComObject( ipManDocument );
            }
        }

        public string OpenDocument(ref string documentId)
        {
            return OpenDocument(ref documentId, false);
        }

        public string OpenDocument(ref string documentId, bool latestVersion)
        {
            Check.ArgumentIsNotNull(documentId, "documentId");

            NRTDocument ipNrtDocument = null;
            ContextItems ipContextItems = null;
            OpenCmd ipCmd = null;

            try
            {
                // Get the NRTDocument object that represents the document.
                ipNrtDocument = _connection.GetObject<NRTDocument>(documentId);

                // Return the latest version of the document if the caller so specifies.
                if (latestVersion)
                    ipNrtDocument = (NRTDocument)ipNrtDocument.LatestVersion;

                // Set up the paramters for the Open command
                var saDocObjects = new[] { ipNrtDocument };
                // The context items carry the selected document and the flags for the open
                // command: no command UI, integration mode, ReadOnly off, and no version prompts
                // during checkout.
                ipContextItems = new ContextItems();
                ipContextItems.Add("SelectedNRTDocuments", saDocObjects);
                ipContextItems.Add("IManExt.OpenCmd.NoCmdUI", true);
                ipContextItems.Add("IManExt.OpenCmd.Integration", true);
                ipContextItems.Add("IManExt.OpenCmd.ReadOnly", false);
                ipContextItems.Add("IManExt.CheckoutCmd.NoVersionPrompts", true);
                ipCmd = new OpenCmd();
                ipCmd.Initialize(ipContextItems);

                // Update runs before Status is read so the command evaluates itself against the
                // selected document; any status other than enabled returns null without executing.
                ipCmd.Update();
                var iStatus = ipCmd.Status;

                // Check whether the document can be checked out
                if (iStatus == (int)imCommandStatus.imCommandEnabled)
                {
                    try
                    {
                        ipCmd.Execute();
                        // After Execute, the command reports where it placed the file through this
                        // context key, which becomes the return value.
                        return (string)ipContextItems.Item("IManExt.OpenCmd.ING.FileLocation");
                    }
                    finally
                    {
                        // Runs whether Execute succeeds or throws, removing the UI and integration
                        // flags before the context items object is released.
                        ipContextItems.Remove("IManExt.OpenCmd.NoCmdUI");
                        ipContextItems.Remove("IManExt.OpenCmd.Integration");
                    }
                }
                else
                {
                    return null;
                }
            }
            finally
            {
                // Command, context items and document are released in that order whether the
                // method returns or throws.
                if ( ipCmd != null && Marshal.IsComObject( ipCmd ) )
                    Marshal.FinalReleaseComObject( ipCmd );
                if ( ipContextItems != null && Marshal.IsComObject( ipContextItems ) )
                    Marshal.FinalReleaseComObject( ipContextItems );
                if ( ipNrtDocument != null && Marshal.IsComObject( ipNrtDocument ) )
                    Marshal.FinalReleaseComObject( ipNrtDocument );
            }
        }

        public string GetCopy(ref string documentId, string filePath)
        {
            // Delegates with latestVersion false, copying the exact version named by documentId.
            return GetCopy(ref documentId, filePath, false);
        }

        public string GetCopy(ref string documentId, string path, bool latestVersion)
        {
            Check.ArgumentIsNotNull(documentId, "documentId");
            Check.ArgumentIsNotNull(path, "path");

            IManDocument ipManDocument = null;

            try
            {
                ipManDocument = _connection.GetObject<IManDocument>(documentId);

                if (latestVersion)
                    ipManDocument = ipManDocument.LatestVersion;

                // Create a path and filename that we'll copy the document to.
                string filePath = Path.Combine(path,
                    string.Format("{0}_{1}.{2}", ipManDocument.Number, ipManDocument.Version, ipManDocument.Extension));

                // The target is the folder path combined with Number_Version.Extension, so
                // document number 1234, version 2 and extension docx give a file named 1234_2.docx
                // inside path; GetCopy writes it and its full path is returned.
                ipManDocument.GetCopy(filePath, imGetCopyOptions.imGetCopyOptions_Generic);

                return filePath;
            }
            catch (COMException e)
            {
                throw new WorksiteException("Unable to successfully download a copy of the document.", e);
            }
            finally
            {
                if (ipManDocument != null && Marshal.IsComObject(ipManDocument))
                    Marshal.FinalReleaseComObject(ipManDocument);
            }
        }

        public void ReplaceWithFile(string documentId, string filePath)
        {
            Check.ArgumentIsNotNull(documentId, "documentId");
            Check.ArgumentIsNotNull(filePath, "filePath");

            string tempFilePath;

            IManDocument ipManDocument = null;
            object checkInResult = null;

            try
            {
                ipManDocument = _connection.GetObject<IManDocument>(documentId);

                // Unlike CheckOutDocument, this refuses any existing checkout, even one held by
                // the session's own user.
                if (ipManDocument.CheckedOut)
                {
                    throw new WorksiteException("Operation cannot be completed because the document is already checked out.");
                }
                
                // GetTempFileName creates an empty temporary file that serves only as the
                // check-out destination; its downloaded content is never read.
                tempFilePath = Path.GetTempFileName();

                ipManDocument.CheckOut(tempFilePath, imCheckOutOptions.imCheckOutOptions_Generic, DateTime.Now, null);

                // The check-in replaces the original content and releases the checkout.
                ipManDocument.CheckIn(filePath, imCheckinDisposition.imReplaceOriginal, imCheckinOptions.imDontKeepCheckedOut, ref checkInResult);
            }
            catch (COMException e)
            {
                throw new WorksiteException("An error occurred while attempting to relate two documents with one another.", e);
            }
            finally
            {
                if (ipManDocument != null && Marshal.IsComObject(ipManDocument))
                    Marshal.FinalReleaseComObject(ipManDocument);
            }
            
            // Reached only when the try block completed, so tempFilePath is assigned here; the
            // temporary file is removed if it still exists.
            if (!string.IsNullOrEmpty(tempFilePath) && File.Exists(tempFilePath))
                File.Delete(tempFilePath);
        }

        public void RelateToDocument(string documentId, string relatedDocumentId, string comment = null, bool replaceExistingRelationship = false)
        {
            Check.ArgumentIsNotNull(documentId, "documentId");
            Check.ArgumentIsNotNull(relatedDocumentId, "relatedDocumentId");

            IManDocument ipManDocument = null;
            IManDocument ipManRelatedDocument = null;
            IManRelatedDocuments ipManRelatedDocuments = null;
            
            try
            {
                ipManDocument = _connection.GetObject<IManDocument>(documentId);
                ipManRelatedDocument = _connection.GetObject<IManDocument>(relatedDocumentId);
                ipManRelatedDocuments = ipManDocument.RelatedDocuments;

                // Relations are keyed by the related document's Number. When a relation already
                // exists and replaceExistingRelationship is false, nothing changes and comment is
                // ignored; when it is true, the relation is removed and re-added so the new
                // comment is stored.
                if (ipManRelatedDocuments.Contains((IManContent)ipManRelatedDocument))
                {
                    _logger.DebugFormat("Document {0} is already related to document {1}.", ipManDocument.Number, ipManRelatedDocument.Number);

                    if (replaceExistingRelationship)
                    {
                        _logger.DebugFormat("Clearing existing relationship between document {0} and {1}.", ipManDocument.Number, ipManRelatedDocument.Number);
                        
                        ipManRelatedDocuments.RemoveRelation(ipManRelatedDocument.Number);
                        ipManRelatedDocuments.AddRelation(ipManRelatedDocument.Number, comment);
                    }
                }
                else
                {
                    ipManRelatedDocuments.AddRelation(ipManRelatedDocument.Number, comment);
                }
            }
            catch (COMException e)
            {
                throw new WorksiteException("An error occurred while attempting to relate two documents with one another.", e);
            }
            finally
            {
                if (ipManRelatedDocuments != null && Marshal.IsComObject(ipManRelatedDocuments))
                    Marshal.FinalReleaseComObject(ipManRelatedDocuments);
                if (ipManRelatedDocument != null && Marshal.IsComObject(ipManRelatedDocument))
                    Marshal.FinalReleaseComObject(ipManRelatedDocument);
                if (ipManDocument != null && Marshal.IsComObject(ipManDocument))
                    Marshal.FinalReleaseComObject(ipManDocument);
            }
        }

        /// <summary>
        /// Sets the value of the indicated attribute (Profile)
        /// </summary>
        public void SetAttributeValue(string documentId, ProfileAttribute profileAttribute, object value)
        {
            Check.ArgumentIsNotNull(documentId, "documentId");

            IManDocument ipManDocument = null;

            try
            {
                ipManDocument = _connection.GetObject<IManDocument>(documentId);

                // Update follows so the changed profile is saved; value is passed through
                // unchecked, including null.
                ipManDocument.SetAttributeByID(profileAttribute, value);
                ipManDocument.Update();
            }
            catch (COMException e)
            {
                throw new WorksiteException("An error occurred while attempting to set a document attribute.", e);
            }
            finally
            {
                if (ipManDocument != null && Marshal.IsComObject(ipManDocument))
                    Marshal.FinalReleaseComObject(ipManDocument);
            }
        }
    }
}
