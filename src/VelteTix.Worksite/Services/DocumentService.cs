/*
 * Wraps a Worksite (iManage) COM session behind IDocumentService. Each public method fetches a
 * document by ID from one shared connection, and for Refile also a folder. It then performs one
 * operation, such as check-out, check-in, copy, relation, attribute change, unlock, folder listing
 * or refile, and returns plain values or domain wrappers. The IDocument overloads validate the
 * wrapper and hand its Id to the string overloads. COMExceptions are rethrown as
 * WorksiteException. Exceptions raised on purpose inside a try are not COMExceptions and pass
 * through unwrapped. COM objects held in locals are released in finally blocks.
 */
using System;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using IManage;
using VelteTix.Core;
using VelteTix.Core.Services;
using VelteTix.Worksite.Domain;
using VelteTix.Worksite.Exceptions;
using File = System.IO.File;

namespace VelteTix.Worksite.Services
{
    public class DocumentService : IDocumentService
    {
        /// <summary>
        /// Obtained once in the constructor and shared by every call. Its SessionObject.UserID is
        /// the identity that CheckOut and CheckIn compare against the name of the user holding a
        /// check-out.
        /// </summary>
        private readonly IWorksiteConnection _connection;
        private readonly ILogger _logger;

        public DocumentService(IWorksiteConnectionFactory connectionFactory)
        {
            _logger = Logger.Default;
            _connection = connectionFactory.GetConnection();
        }

        /// <summary>
        /// Looks the document up in the database by number and version, wraps it as the ID
        /// overload does, then releases the COM objects in finally.
        /// </summary>
        public IDocument GetDocument(string database, int number, int version)
        {
            Check.ArgumentIsNotNull(database, "database");
            IManDatabase db = null;
            IManDocument doc = null;

            try
            {
                _logger.DebugFormat("Getting document object where Database={0}, Number={1}, Version={2}", database, number, version);
                // The Document wrapper is built inside the try, so finally releases doc and db
                // only after the wrapper has been constructed from them. After a final release,
                // any call through the released wrapper throws InvalidComObjectException.
                db = _connection.GetDatabase(database);
                doc = db.GetDocument(number, version);
                return new VelteTix.Worksite.Domain.Document(doc);
            }
            catch (COMException comEx)
            {
                _logger.Error(comEx);
                throw new WorksiteException("An error occurred while attempting to get document.", comEx);
            }
            finally
            {
                // Released in reverse order of acquisition: the document first, then the database
                // it was fetched from.
                if (doc != null && Marshal.IsComObject(doc))
                {
                    Marshal.FinalReleaseComObject(doc);
                }
                if (db != null && Marshal.IsComObject(db))
                {
                    Marshal.FinalReleaseComObject(db);
                }
            }
        }

        /// <summary>
        /// Resolves the document straight from its object ID through the shared connection, with no
        /// database lookup. Wrapping, error translation and release otherwise match the
        /// number-and-version overload.
        /// </summary>
        public IDocument GetDocument(string documentId)
        {
            Check.ArgumentIsNotNull(documentId, "documentId");
            IManDocument doc = null;

            try
            {
                _logger.DebugFormat("Getting document object where ID={0}", documentId);
                doc = _connection.GetObject<IManDocument>(documentId);
                return new VelteTix.Worksite.Domain.Document(doc);
            }
            catch (COMException comEx)
            {
                _logger.Error(comEx);
                throw new WorksiteException("An error occurred while attempting to get document.", comEx);
            }
            finally
            {
                if (doc != null && Marshal.IsComObject(doc))
                {
                    Marshal.FinalReleaseComObject(doc);
                }
            }
        }

        /// <summary>
        /// Checks out a document. Does nothing if document is already checked out by the current user.
        /// </summary>
        /// <param name="doc"></param>
        /// <param name="filePath"></param>
        /// <param name="latestVersion">If TRUE, will select the document's latest version node. If FALSE, will check out the exact version node passed to this method.</param>
        /// <returns>Returns the document ID of the checked out document.</returns>
        public string CheckOut(IDocument doc, string filePath, bool latestVersion = false)
        {
            Check.ArgumentIsNotNull(doc, "doc");
            Check.ArgumentIsNotNull(doc.Id, "doc.Id");
            Check.ArgumentIsNotNull(filePath, "filePath");

            // Delegates to the string overload, so the already-checked-out test and the COM
            // release live in one place.
            return CheckOut(doc.Id, filePath, latestVersion);
        }

        /// <summary>
        /// Checks out a document. Does nothing if document is already checked out by the current user.
        /// </summary>
        /// <param name="documentId"></param>
        /// <param name="filePath"></param>
        /// <param name="latestVersion">If TRUE, will select the document's latest version node. If FALSE, will check out the exact version node passed to this method.</param>
        /// <returns>Returns the document ID of the checked out document.</returns>
        public string CheckOut(string documentId, string filePath, bool latestVersion = false)
        {
            Check.ArgumentIsNotNull(documentId, "documentId");
            Check.ArgumentIsNotNull(filePath, "filePath");

            IManDocument doc = null;

            try
            {
                _logger.DebugFormat("Getting document object where ID={0}", documentId);
                doc = _connection.GetObject<IManDocument>(documentId);

                // When latestVersion is true, doc is replaced by the LatestVersion object. The
                // checked-out test, the check-out itself, the returned ObjectID and the release in
                // finally then all apply to that node, not to the one named by documentId.
                if (latestVersion)
                {
                    // Select the latest document version node.
                    doc = doc.LatestVersion;
                    _logger.DebugFormat("Latest version of document requested. ID={0}", doc.ObjectID);
                }
                
                if (doc.CheckedOut)
                {
                    // The name comparison below is case-insensitive and culture-invariant, so
                    // "ABC" and "abc" count as the same user and the method returns without
                    // checking out again.
                    var userId = doc.InUseBy.Name;
                    var userFullName = doc.InUseBy.FullName;

                    _logger.DebugFormat("Document is checked out. InUseBy.Name={0};  InUseBy.FullName={1}", userId, userFullName);
                    // if the checked out document is In Use by the logged-in user, simply return the ID and exit without checking-out. Any other user is a checked-out failure.
                    if (userId.Equals(_connection.SessionObject.UserID, StringComparison.InvariantCultureIgnoreCase))
                    {
                        _logger.Debug("Document is in use by the same user logged into this session therefore taking no action");
                        return doc.ObjectID;
                    }
                    else
                    {
                        // This WorksiteException is not a COMException, so the catch below lets it
                        // through unwrapped, while finally still releases doc.
                        throw new WorksiteException(string.Format("Operation cannot be completed because the document is already checked out [InUseBy={0} <{1}>]", userId, userFullName));
                    }
                }

                // Reached only when the document is not checked out. The returned ObjectID is the
                // same kind of value the already-held case returns, so callers cannot tell the two
                // paths apart.
                doc.CheckOut(filePath, imCheckOutOptions.imReplaceExistingFile, DateTime.Now, null);
                _logger.DebugFormat("Successfully checked out document. ObjectID={0}", doc.ObjectID);
                return doc.ObjectID;
            }
            catch (COMException com)
            {
                throw new WorksiteException("An error occurred while attempting to relate two documents with one another.", com);
            }
            finally
            {
                if (doc != null && Marshal.IsComObject(doc))
                {
                    Marshal.FinalReleaseComObject(doc);
                }
            }
        }

        /// <summary>
        /// Validates the wrapper and its Id, then delegates to the string overload, which holds the
        /// ownership test and the release logic.
        /// </summary>
        public void CheckIn(IDocument doc, string filePath)
        {
            Check.ArgumentIsNotNull(doc, "doc");
            Check.ArgumentIsNotNull(doc.Id, "doc.Id");
            Check.ArgumentIsNotNull(filePath, "filePath");

            CheckIn(doc.Id, filePath);
        }

        public void CheckIn(string documentId, string filePath)
        {
            Check.ArgumentIsNotNull(documentId, "documentId");
            Check.ArgumentIsNotNull(filePath, "filePath");

            IManDocument doc = null;
            IManUser inUseByUser = null;
            IManCheckinResult results = null;

            try
            {
                _logger.DebugFormat("Getting document object where ID={0}", documentId);
                doc = _connection.GetObject<IManDocument>(documentId);

                // A document that is not checked out skips the ownership test and goes straight to
                // CheckInWithResults. Only a check-out held by a different user is refused here.
                if (doc.CheckedOut)
                {
                    // InUseBy is read once into inUseByUser so the same COM object can be released
                    // in finally. The comparison below is case-insensitive and culture-invariant.
                    inUseByUser = doc.InUseBy;
                    var userId = inUseByUser.Name;
                    var userFullName = inUseByUser.FullName;

                    _logger.DebugFormat("Document is checked out. InUseBy.Name={0};  InUseBy.FullName={1}", userId, userFullName);
                    // if the checked out document is In Use by the logged-in user, proceed with check-in. Any other user is a checked-out failure.
                    if (!userId.Equals(_connection.SessionObject.UserID, StringComparison.InvariantCultureIgnoreCase))
                    {
                        throw new WorksiteException(string.Format("Operation cannot be completed because the document is already checked out [InUseBy={0} <{1}>]", userId, userFullName));
                    }
                }

                // Failure is read from the results object rather than from a COMException.
                // Succeeded false raises CheckInFailureException carrying the results, and that
                // exception passes through the COMException catch unwrapped.
                results = doc.CheckInWithResults(filePath, imCheckinDisposition.imReplaceOriginal, imCheckinOptions.imDontKeepCheckedOut);
                if (!results.Succeeded)
                {
                    throw new CheckInFailureException(results);
                }
                _logger.DebugFormat("Successfully checked in document. ObjectID={0}", results.Result.ObjectID);
            }
            catch (COMException com)
            {
                throw new WorksiteException("An error occurred while attempting to relate two documents with one another.", com);
            }
            finally
            {
                // Released in reverse order of acquisition: the results, then the InUseBy user,
                // then the document.
                if (results != null && Marshal.IsComObject(results))
                {
                    Marshal.FinalReleaseComObject(results);
                }
                if (inUseByUser != null && Marshal.IsComObject(inUseByUser))
                {
                    Marshal.FinalReleaseComObject(inUseByUser);
                }
                if (doc != null && Marshal.IsComObject(doc))
                {
                    Marshal.FinalReleaseComObject(doc);
                }
            }
        }

        /// <summary>
        /// Forwards with latestVersion false, so the copy comes from the exact version node that
        /// documentId names.
        /// </summary>
        public string GetCopy(ref string documentId, string filePath)
        {
            return GetCopy(ref documentId, filePath, false);
        }

        /// <summary>
        /// path is a directory. The file name inside it is built from the document, not chosen by
        /// the caller, and the full path written is returned.
        /// </summary>
        public string GetCopy(ref string documentId, string path, bool latestVersion)
        {
            Check.ArgumentIsNotNull(documentId, "documentId");
            Check.ArgumentIsNotNull(path, "path");

            IManDocument doc = null;

            try
            {
                _logger.DebugFormat("Getting document object where ID={0}", documentId);
                doc = _connection.GetObject<IManDocument>(documentId);

                if (latestVersion)
                {
                    doc = doc.LatestVersion;
                    _logger.DebugFormat("Latest version of document requested. ID={0}", doc.ObjectID);
                }

                // For example, document number 1234, version 2 and extension "docx" under C:\temp
                // give C:\temp\1234_2.docx. With latestVersion true, the number and version come
                // from the latest node.
                var filePath = Path.Combine(path, string.Format("{0}_{1}.{2}", doc.Number, doc.Version, doc.Extension));
                _logger.DebugFormat("File path for copy calculated as: {0}", filePath);
                doc.GetCopy(filePath, imGetCopyOptions.imNativeFormat);
                _logger.DebugFormat("Successfully fetched copy of file. Saved to {0}", filePath);
                return filePath;
            }
            catch (COMException com)
            {
                throw new WorksiteException("Unable to successfully download a copy of the document.", com);
            }
            finally
            {
                if (doc != null && Marshal.IsComObject(doc))
                {
                    Marshal.FinalReleaseComObject(doc);
                }
            }
        }

        /// <summary>
        /// Overwrites the document's content with the local file at filePath. It checks out to a
        /// throwaway temp file and then immediately checks in from filePath, releasing the
        /// check-out.
        /// </summary>
        public void ReplaceWithFile(string documentId, string filePath)
        {
            Check.ArgumentIsNotNull(documentId, "documentId");
            Check.ArgumentIsNotNull(filePath, "filePath");

            IManDocument doc = null;
            object docReturn = null;
            string tempFilePath;

            try
            {
                _logger.DebugFormat("Getting document object where ID={0}", documentId);
                doc = _connection.GetObject<IManDocument>(documentId);

                // Any existing check-out is refused, including one held by the session's own user,
                // unlike the ownership test in CheckOut and CheckIn.
                if (doc.CheckedOut)
                {
                    throw new WorksiteException("Operation cannot be completed because the document is already checked out.");
                }

                // Path.GetTempFileName creates an empty, uniquely named file on disk and returns
                // its path. The check-out target therefore already exists, and
                // imReplaceExistingFile lets the check-out write over it.
                tempFilePath = Path.GetTempFileName();

                // Checkout file to any temporary file, because it will be immediately replaced;
                // if we specify nothing instead, document checkout will never occur
                _logger.DebugFormat("Checking out file to temporary location: {0}", tempFilePath);
                doc.CheckOut(tempFilePath, imCheckOutOptions.imReplaceExistingFile, DateTime.Now, null);

                _logger.DebugFormat("Replacing checked out document with file: {0}", filePath);
                // Checkin immediately thereafter
                doc.CheckIn(filePath, imCheckinDisposition.imReplaceOriginal,
                    imCheckinOptions.imDontKeepCheckedOut, ref docReturn); 
            }
            catch (COMException com)
            {
                throw new WorksiteException("An error occurred while attempting to relate two documents with one another.", com);
            }
            finally
            {
                if (doc != null && Marshal.IsComObject(doc))
                {
                    Marshal.FinalReleaseComObject(doc);
                }
            }

            // Reached only on the path where the try completed, since the catch always throws.
            // tempFilePath is definitely assigned here because of that.
            if (!string.IsNullOrEmpty(tempFilePath) && File.Exists(tempFilePath))
            {
                _logger.DebugFormat("Deleting temporary file: {0}", tempFilePath);
                File.Delete(tempFilePath);
            }
        }

        /// <summary>
        /// Relates documentId to relatedDocumentId, keyed by the related document's number, with an
        /// optional comment. An existing relation is left alone unless replaceExistingRelationship
        /// is true. In that case the relation is removed and added again, so the new comment takes
        /// effect.
        /// </summary>
        public void RelateToDocument(string documentId, string relatedDocumentId, string comment = null, bool replaceExistingRelationship = false)
        {
            Check.ArgumentIsNotNull(documentId, "documentId");
            Check.ArgumentIsNotNull(relatedDocumentId, "relatedDocumentId");

            IManDocument doc = null;
            IManDocument relatedDoc = null;
            IManRelatedDocuments docRelationships = null;

            try
            {
                _logger.DebugFormat("Getting document object where ID={0}", documentId);
                doc = _connection.GetObject<IManDocument>(documentId);

                _logger.DebugFormat("Getting target document object where ID={0}", relatedDocumentId);
                relatedDoc = _connection.GetObject<IManDocument>(relatedDocumentId);

                docRelationships = doc.RelatedDocuments;

                // Contains guards RemoveRelation, which fails on a pair that is not related. With
                // replaceExistingRelationship false, an existing relation makes the whole call a
                // no-op.
                if (docRelationships.Contains(relatedDoc))
                {
                    _logger.DebugFormat("Document {0} is already related to document {1}.", doc.Number, relatedDoc.Number);
                    if (replaceExistingRelationship)
                    {
                        _logger.DebugFormat("Clearing existing relationship between document {0} and {1}.", doc.Number, relatedDoc.Number);
                        docRelationships.RemoveRelation(relatedDoc.Number); // throws "not found" exception when not related
                        _logger.DebugFormat("Relating {0} to {1}. Comment={2}", doc.Number, relatedDoc.Number, comment);
                        docRelationships.AddRelation(relatedDoc.Number, comment);
                    }
                }
                else
                {
                    _logger.DebugFormat("Relating {0} to {1}. Comment={2}", doc.Number, relatedDoc.Number, comment);
                    docRelationships.AddRelation(relatedDoc.Number, comment);
                }
            }
            catch (COMException com)
            {
                throw new WorksiteException("An error occurred while attempting to relate two documents with one another.", com);
            }
            finally
            {
                // Released in reverse order of acquisition: the relation collection, the target
                // document, then the source document.
                if (docRelationships != null && Marshal.IsComObject(docRelationships))
                {
                    Marshal.FinalReleaseComObject(docRelationships);
                }
                if (relatedDoc != null && Marshal.IsComObject(relatedDoc))
                {
                    Marshal.FinalReleaseComObject(relatedDoc);
                }
                if (doc != null && Marshal.IsComObject(doc))
                {
                    Marshal.FinalReleaseComObject(doc);
                }
            }
        }

        /// <summary>
        /// Sets one profile attribute and commits it with Update in the same call. value is passed
        /// through as given, with none of the per-range parsing that Refile applies to folder
        /// values.
        /// </summary>
        public void SetAttributeValue(string documentId, ProfileAttribute profileAttribute, object value)
        {
            Check.ArgumentIsNotNull(documentId, "documentId");

            IManDocument doc = null;

            try
            {
                _logger.DebugFormat("Getting document object where ID={0}", documentId);
                doc = _connection.GetObject<IManDocument>(documentId);

                _logger.DebugFormat("Setting {0}: {1}", profileAttribute, value);
                doc.SetAttributeByID(profileAttribute, value);

                _logger.Debug("Issuing document profile update.");
                doc.Update();
            }
            catch (COMException com)
            {
                throw new WorksiteException("An error occurred while attempting to set a document attribute.", com);
            }
            finally
            {
                if (doc != null && Marshal.IsComObject(doc))
                {
                    Marshal.FinalReleaseComObject(doc);
                }
            }
        }

        /// <summary>
        /// Fetches the document through the NRTDocument interface and returns the result of
        /// UnlockDocument as is.
        /// </summary>
        public bool Unlock(string documentId)
        {
            Check.ArgumentIsNotNull(documentId, "documentId");

            NRTDocument doc = null;

            try
            {
                _logger.DebugFormat("Getting document object where ID={0}", documentId);
                doc = _connection.GetObject<NRTDocument>(documentId);

                _logger.Debug("Issuing document profile update.");
                return doc.UnlockDocument();
            }
            catch (COMException com)
            {
                throw new WorksiteException("An error occurred while attempting to unlock the document.", com);
                
            }
            finally
            {
                if (doc != null && Marshal.IsComObject(doc))
                {
                    Marshal.FinalReleaseComObject(doc);
                }
            }
        }

        /// <summary>
        /// Returns one Folder wrapper per folder the document is filed in. When there are none it
        /// returns null rather than an empty list, so callers must test for null.
        /// </summary>
        public System.Collections.Generic.IList<IFolder> GetparentFolders(string documentId)
        {
            Check.ArgumentIsNotNull(documentId, "documentId");

            IManDocument doc = null;            
            IManFolders folders = null;
            try
            {
                _logger.DebugFormat("Getting document object where ID={0}", documentId);
                doc = _connection.GetObject<IManDocument>(documentId);
                folders = doc.Folders;

                if (folders.Count < 1) 
                    return null;

                var lst = new System.Collections.Generic.List<IFolder>();
                foreach (IManFolder f in folders)
                {
                    // Each Folder is built from the enumerated IManFolder while folders is still
                    // alive. folders and doc are released in finally after the list has been
                    // returned.
                    lst.Add(new Folder(f));
                }

                return lst;
            }
            catch (COMException com)
            {
                _logger.Error(com);
                throw new WorksiteException("An error occurred while attempting to get document folders.", com);
            }
            finally
            {
                if (doc != null && Marshal.IsComObject(doc))
                {
                    Marshal.FinalReleaseComObject(doc);
                }
                if (folders != null && Marshal.IsComObject(folders))
                {
                    Marshal.FinalReleaseComObject(folders);
                }
            }
        }


        /// <summary>
        /// Copies the profile, the security, or both (chosen by refileType) from folder folderId
        /// onto documentId. The profile copy maps each folder property whose name parses to a
        /// number onto that document attribute, converting the value by attribute range, then
        /// commits with UpdateWithResults. The security copy replaces every document ACL with the
        /// folder's ACLs and default visibility, then commits again. Either commit coming back with
        /// Succeeded false raises UpdateProfileException, which is not wrapped.
        /// </summary>
        public void Refile(string documentId, string folderId, RefileType refileType, ProfileAttribute[] excludedAttributes = null)
        {
            Check.ArgumentIsNotNull(documentId, "documentId");
            Check.ArgumentIsNotNull(folderId, "folderId");
            IManDocument doc = null;
            // Every COM object touched is declared before the try, so the single finally can
            // release whichever ones were reached before a failure.
            IManFolder sourceFolder = null;
            IManAdditionalProperties folderProperties = null;
            IManAdditionalProperty folderClass = null;
            IManAdditionalProperty folderCustom1 = null;
            IManAdditionalProperty folderCustom29 = null;
            IManSecurity folderSecurity = null, docSecurity = null;
            IManGroupACLs folderGroupAcLs = null, docGroupAcLs = null;
            IManUserACLs folderUserAcLs = null, docUserAcLs = null;
            IManProfileUpdateResult results = null;

            try
            {
                _logger.DebugFormat("Getting folder object where ID={0}", folderId);
                sourceFolder = _connection.GetObject<IManFolder>(folderId);
                folderProperties = sourceFolder.AdditionalProperties;

                _logger.DebugFormat("Getting document object where ID={0}", documentId);
                doc = _connection.GetObject<IManDocument>(documentId);                

                //Set document properties
                if (refileType == RefileType.All || refileType == RefileType.Profile)
                {
                    // Properties are visited in the collection's own order. The paired switch
                    // cases below make the end result independent of that order.
                    foreach (IManAdditionalProperty property in folderProperties)
                    {
                        var propertyName = property.Name;
                        var propertyValue = property.Value;

                        _logger.DebugFormat("Folder property {0}:{1} has been read from destination folder", propertyName,
                            propertyValue);

                        // Folder property names are taken to be "iMan___" plus a numeric attribute
                        // ID. A property whose name does not parse is skipped.
                        var attribute = propertyName.Replace("iMan___", "").Trim();
                        int attributeCode;
                        if (!int.TryParse(attribute, out attributeCode)) continue;

                        // The parsed number is cast straight to imProfileAttributeID. Apart from
                        // the exclusion list, the upper-bound test below is the only limit applied
                        // to it.
                        var attributeId = (imProfileAttributeID) attributeCode;

                        // Folder properties with an empty value are skipped, as are IDs above
                        // imProfileCustom30. IDs listed in excludedAttributes are skipped before
                        // any write.
                        if (!string.IsNullOrEmpty(propertyValue) && attributeId <= imProfileAttributeID.imProfileCustom30)
                        {
                            if (excludedAttributes != null && excludedAttributes.Cast<imProfileAttributeID>().Any(a => a.Equals(attributeId))) continue;
                            // The switch handles dependent pairs, and the generic write below
                            // still runs for every property. Suppose class comes first and differs
                            // from the document's class: subclass is cleared, then the later
                            // subclass entry sets class from iMan___8 and writes subclass. Suppose
                            // subclass comes first: class already matches when the class entry
                            // arrives, so nothing is cleared. Either order ends with both values
                            // taken from the folder. Custom1/Custom2 and Custom29/Custom30 follow
                            // the same pattern.
                            switch (attributeId)
                            {
                                ////Undercategory value/Subclass
                                case imProfileAttributeID.imProfileClass:
                                    var docClass = (string) doc.GetAttributeValueByID(imProfileAttributeID.imProfileClass);
                                    // docClass is cast straight from the attribute value. A
                                    // document with no class returns null here, which counts as
                                    // a different value.
                                    if (!string.Equals(docClass, propertyValue, StringComparison.InvariantCultureIgnoreCase))
                                    {
                                        _logger.Debug("Clearing out document subclass property.");
                                        doc.SetAttributeByID(imProfileAttributeID.imProfileSubClass, null);
                                    }
                                    break;
                                case imProfileAttributeID.imProfileSubClass:
                                    folderClass = folderProperties.ItemByName("iMan___8"); //iMan___8 = class Id
                                    _logger.DebugFormat("The class property is going to be set for the document with the value of {0}", folderClass.Value);
                                    doc.SetAttributeByID(imProfileAttributeID.imProfileClass, folderClass.Value);
                                    break;
                                ////Category value/CUSTOM1
                                case imProfileAttributeID.imProfileCustom1:
                                    var docCustom1 = (string) doc.GetAttributeValueByID(imProfileAttributeID.imProfileCustom1);
                                    if (!string.Equals(docCustom1, propertyValue, StringComparison.InvariantCultureIgnoreCase))
                                    {
                                        _logger.Debug("Clearing out document custom2 property.");
                                        doc.SetAttributeByID(imProfileAttributeID.imProfileCustom2, null);
                                    }
                                    break;
                                case imProfileAttributeID.imProfileCustom2:
                                    folderCustom1 = folderProperties.ItemByName("iMan___25"); //iMan___25 = CUSTOM1 Id
                                    _logger.DebugFormat("The custom1 property is going to be set for the document with the value of {0}", folderCustom1.Value);
                                    doc.SetAttributeByID(imProfileAttributeID.imProfileCustom1, folderCustom1.Value);
                                    break;
                                ////Category value/CUSTOM29
                                case imProfileAttributeID.imProfileCustom29:
                                    var docCustom29 = (string)doc.GetAttributeValueByID(imProfileAttributeID.imProfileCustom29);
                                    if (!string.Equals(docCustom29, propertyValue, StringComparison.InvariantCultureIgnoreCase))
                                    {
                                        _logger.Debug("Clearing out document custom30 property.");
                                        doc.SetAttributeByID(imProfileAttributeID.imProfileCustom30, null);
                                    }
                                    break;
                                case imProfileAttributeID.imProfileCustom30:
                                    folderCustom29 = folderProperties.ItemByName("iMan___53"); //iMan___53 = CUSTOM29 Id
                                    _logger.DebugFormat("The custom29 property is going to be set for the document with the value of {0}", folderCustom29.Value);
                                    doc.SetAttributeByID(imProfileAttributeID.imProfileCustom29, folderCustom29.Value);
                                    break;
                            }

                            // Numeric ranges select the value type. IDs 41–44 are parsed as
                            // double. For these, a value that is not numeric throws
                            // FormatException, which is not wrapped as a WorksiteException.
                            if (attributeId >= imProfileAttributeID.imProfileCustom17 && attributeId <= imProfileAttributeID.imProfileCustom20)
                            {
                                _logger.DebugFormat("The {0} property is going to be set for the document with the value of {1}", attributeId, propertyValue);
                                // double.Parse uses the current culture, so the decimal separator
                                // expected in the folder value follows the machine's culture
                                // settings.
                                doc.SetAttributeByID(attributeId, double.Parse(propertyValue));
                            }
                            else if (attributeId >= imProfileAttributeID.imProfileCustom21 && attributeId <= imProfileAttributeID.imProfileCustom24)
                            {
                                _logger.DebugFormat("The {0} property is going to be set for the document with the value of {1}", attributeId, propertyValue);
                                if (propertyValue.Contains("-"))
                                {
                                    // A dashed value is split into year, month and day in that
                                    // order. The DateTime built from it has no time part and
                                    // DateTimeKind.Unspecified. Fewer than three parts,
                                    // non-numeric parts or an impossible day throw, and that
                                    // exception is not a COMException.
                                    var dateField = propertyValue.Trim().Split('-');
                                    var year = int.Parse(dateField[0]);
                                    var month = int.Parse(dateField[1]);
                                    var day = int.Parse(dateField[2]);
                                    var dateTime = new DateTime(year, month, day);
                                    doc.SetAttributeByID(attributeId, dateTime);
                                }
                                else
                                {
                                    // Epoch milliseconds are added to 1970-01-01 UTC, and the
                                    // instant is then converted to local time. For example,
                                    // "86400000" gives 2 January 1970, 00:00 UTC, shown as the
                                    // equivalent local time.
                                    var startTime = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);
                                    var milliSeconds = long.Parse(propertyValue);
                                    var newDateTime = startTime.AddMilliseconds(milliSeconds);
                                    var finalDateTime = newDateTime.ToLocalTime();
                                    doc.SetAttributeByID(attributeId, finalDateTime);
                                }
                            }
                            else if (attributeId >= imProfileAttributeID.imProfileCustom25 && attributeId <= imProfileAttributeID.imProfileCustom28)
                            {
                                _logger.DebugFormat("The {0} property is going to be set for the document with the value of {1}", attributeId, propertyValue);
                                // For IDs 49–52, only the exact string "Y" becomes true. Every
                                // other value becomes false.
                                doc.SetAttributeByID(attributeId, propertyValue == "Y");
                            }
                            else
                            {
                                _logger.DebugFormat("The {0} property is going to be set for the document with the value of {1}", attributeId, propertyValue);
                                // Attributes outside the three ranges receive the folder value as
                                // an unconverted string.
                                doc.SetAttributeByID(attributeId, propertyValue);
                            }
                        }
                    }

                    // One UpdateWithResults commits all property writes together. On failure, the
                    // exception carries the results and the security copy never runs.
                    results = doc.UpdateWithResults();
                    if (!results.Succeeded)
                    {
                        throw new UpdateProfileException(results, "Copying properties from the folder to the document failed.");
                    }
                }

                if (refileType == RefileType.All || refileType == RefileType.Security)
                {
                    folderSecurity = sourceFolder.Security;
                    folderGroupAcLs = folderSecurity.GroupACLs;
                    folderUserAcLs = folderSecurity.UserACLs;

                    docSecurity = doc.Security;
                    docGroupAcLs = docSecurity.GroupACLs;
                    docUserAcLs = docSecurity.UserACLs;

                    _logger.Debug("Clearing all group ACLs on document.");
                    // Both document ACL lists are cleared before copying, so the document ends up
                    // with exactly the folder's group and user entries, matched by name.
                    docGroupAcLs.Clear();
                    _logger.Debug("Clearing all user ACLs on document.");
                    docUserAcLs.Clear();

                    foreach (IManGroupACL groupAcl in folderGroupAcLs)
                    {
                        // Each group and user pulled from an ACL entry is released inside the loop
                        // right after its name is read, because the finally block does not track
                        // these objects.
                        IManGroup aclGroup = groupAcl.Group;
                        _logger.DebugFormat("Adding group ACL: {0}={1}", aclGroup.Name, groupAcl.Right);
                        docGroupAcLs.Add(aclGroup.Name, groupAcl.Right);
                        Marshal.FinalReleaseComObject(aclGroup);
                    }

                    foreach (IManUserACL userAcl in folderUserAcLs)
                    {
                        IManUser aclUser = userAcl.User;
                        _logger.DebugFormat("Adding user ACL: {0}={1}", aclUser.Name, userAcl.Right);
                        docUserAcLs.Add(aclUser.Name, userAcl.Right);
                        Marshal.FinalReleaseComObject(aclUser);
                    }

                    // Default visibility is copied after the ACLs, and everything is committed by
                    // the second UpdateWithResults.
                    docSecurity.DefaultVisibility = folderSecurity.DefaultVisibility;

                    results = doc.UpdateWithResults();
                    if (!results.Succeeded)
                    {
                        throw new UpdateProfileException(results, "Copying security from the folder to the document failed.");
                    }
                }
            }
            catch (COMException com)
            {
                _logger.Error(com);
                throw new WorksiteException("An error occurred while attempting to refile the document.", com);
            }
            finally
            {
                // Each release is guarded against null, so objects never reached before an earlier
                // failure are skipped.
                if (results != null && Marshal.IsComObject(results))
                {
                    Marshal.FinalReleaseComObject(results);
                }
                if (docGroupAcLs != null && Marshal.IsComObject(docGroupAcLs))
                {
                    Marshal.FinalReleaseComObject(docGroupAcLs);
                }
                if (docUserAcLs != null && Marshal.IsComObject(docUserAcLs))
                {
                    Marshal.FinalReleaseComObject(docUserAcLs);
                }
                if (folderGroupAcLs != null && Marshal.IsComObject(folderGroupAcLs))
                {
                    Marshal.FinalReleaseComObject(folderGroupAcLs);
                }
                if (folderUserAcLs != null && Marshal.IsComObject(folderUserAcLs))
                {
                    Marshal.FinalReleaseComObject(folderUserAcLs);
                }
                if (docSecurity != null && Marshal.IsComObject(docSecurity))
                {
                    Marshal.FinalReleaseComObject(docSecurity);
                }
                if (folderSecurity != null && Marshal.IsComObject(folderSecurity))
                {
                    Marshal.FinalReleaseComObject(folderSecurity);
                }
                if (sourceFolder != null && Marshal.IsComObject(sourceFolder))
                {
                    Marshal.FinalReleaseComObject(sourceFolder);
                }
                if (doc != null && Marshal.IsComObject(doc))
                {
                    Marshal.FinalReleaseComObject(doc);
                }
                // These four use ReleaseComObject, which drops one reference count on the wrapper
                // rather than all of them.
                if (folderProperties != null)
                {
                    Marshal.ReleaseComObject(folderProperties);
                }
                if (folderClass != null)
                {
                    Marshal.ReleaseComObject(folderClass);
                }
                if (folderCustom1 != null)
                {
                    Marshal.ReleaseComObject(folderCustom1);
                }
                if (folderCustom29 != null)
                {
                    Marshal.ReleaseComObject(folderCustom29);
                }
            }
        }
    }
}
