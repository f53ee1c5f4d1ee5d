/*
 * Imports a local file into Worksite as a new document and returns the new document's object ID.
 * Execute first fills in a default Operator. It then picks where to create the document: in the
 * target folder when one is found, otherwise directly in the database. Next it writes each profile
 * attribute, sets the default visibility and checks the file in, throwing if the check-in reports
 * failure. COM errors are logged and wrapped in WorksiteException, and every COM object acquired
 * is released in the finally block whether the import succeeds or fails.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using IManage;
using VelteTix.Core;
using VelteTix.Core.Services;
using VelteTix.Worksite.Domain;
using VelteTix.Worksite.Exceptions;
using Logger = VelteTix.Core.Services.Logger;

namespace VelteTix.Worksite.Services
{
    public class DocumentImporterService : IDocumentImporterService
    {
        /// <summary>
        /// Supplies the session user ID, the DMS object used for the folder lookup and the target
        /// database.
        /// </summary>
        private readonly IWorksiteConnection _connection;
        private readonly ILogger _logger;

        public DocumentImporterService(IWorksiteConnectionFactory connectionFactory)
        {
            _connection = connectionFactory.GetConnection();
            _logger = Logger.Default;
        }

        /// <summary>
        /// Imports the supplied document into Worksite.
        /// </summary>
        /// <exception cref="WorksiteException">Thrown when a Worksite-specific error occurs</exception>
        /// <param name="settings">Document creation settings</param>
        /// <returns>Object ID of created document</returns>
        public string Execute(DocumentImporterSettings settings)
        {
            _logger.DebugFormat("IDocumentImporterSettings: {0}", settings);

            IManDatabase database = null;
            IManDocument document = null;
            IManFolder folder = null;
            IManSecurity security = null;
            IManCheckinResult checkinResult = null;

            try
            {
                // A null dictionary gets no Operator; the document is then created without
                // profile attributes.
                if (settings.ProfileAttributes != null && !settings.ProfileAttributes.ContainsKey(ProfileAttribute.Operator))
                {
                    // The session's user ID becomes the operator. The entry is added to the
                    // caller's dictionary, so the settings object is changed and keeps that entry
                    // after the call.
                    string operatorId = _connection.SessionObject.UserID;
                    _logger.DebugFormat(
                        "Supplied ProfileAttributes collection does not contain an Operator value. Will use {0} value as operator.",
                        operatorId);
                    settings.ProfileAttributes.Add(ProfileAttribute.Operator, operatorId);
                }

                // The database is opened in every case, because it is the creation target whenever
                // no folder is used.
                database = _connection.GetDatabase(settings.DatabaseName);

                string targetFolderId = settings.TargetFolderId;

                if (!string.IsNullOrEmpty(targetFolderId))
                {
                    _logger.Debug("TargetFolderId value was supplied. Checking it exists in database.");
                    // The as cast turns a returned object that is not a folder into null, which
                    // sends the import to the database instead of failing.
                    folder = ((IManDMS)(_connection.DmsObject)).GetObjectByID(targetFolderId) as IManFolder;

                    if (null == folder)
                    {
                        _logger.Debug("TargetFolderId was not found. Document will be created directly in the database.");
                        document = database.CreateDocument();
                    }
                    else
                    {
                        _logger.Debug("TargetFolderId was found. Document will be created directly in the folder.");
                        // Creating the document through the folder's contents files it in that
                        // folder.
                        document = ((IManDocuments2)folder.Contents).CreateDocument();
                    }
                }
                else
                {
                    _logger.DebugFormat("TargetFolderId was not specified. Document will be created directly in the database.");
                    document = database.CreateDocument();
                }

                if (settings.ProfileAttributes != null)
                {
                    foreach (KeyValuePair<ProfileAttribute, object> profileAttribute in settings.ProfileAttributes)
                    {
                        try
                        {
                            _logger.DebugFormat("Setting {0}: {1}", profileAttribute.Key, profileAttribute.Value);
                            // Each entry is set by its attribute ID. Any failure, COM or not, is
                            // rethrown as ProfileAttributeAssignmentException naming the key and
                            // the value as text, and the import stops at the first attribute that
                            // fails.
                            document.SetAttributeByID(profileAttribute.Key, profileAttribute.Value);
                        }
                        catch (Exception error)
                        {
                            throw new
                                ProfileAttributeAssignmentException((imProfileAttributeID)profileAttribute.Key,
                                                                    Convert.ToString(profileAttribute.Value), error);
                        }
                    }
                }

                _logger.DebugFormat("Setting DefaultVisibility: {0}", settings.DefaultVisibility);
                security = document.Security;
                // The visibility is set on the new document before it is checked in.
                security.DefaultVisibility = settings.DefaultVisibility;

                // Checks in settings.FileName and records an import history event with the app
                // name, the comment and this machine's name; the disposition flag requests removal
                // of the local copy.
                checkinResult = document.CheckInExWithResults(settings.FileName,
                                                              imCheckinDisposition.imCheckinDispositionRemoveLocalCopy
                                                              ,
                                                              imCheckinOptions.imCheckinOptionDefaults,
                                                              imHistEvent.imHistEventImport, settings.AppName,
                                                              settings.CheckInComment, Environment.MachineName);

                // Check-in can return a result that reports failure instead of throwing, and that
                // case is turned into CheckInFailureException here.
                if (!checkinResult.Succeeded)
                {
                    throw new CheckInFailureException(checkinResult);
                }
                _logger.DebugFormat("Check in operation successful. New ObjectID: {0}", document.ObjectID);
                return document.ObjectID;
            }
            catch (COMException comEx)
            {
                // Only COMException is caught here; any other exception leaves Execute as it was
                // thrown.
                Logger.Default.Error(
                    string.Format("Error importing document to WorkSite [{0}]", settings), comEx);
                throw new WorksiteException(
                    string.Format(
                        "An error occurred while attempting to import a document into Worksite [{0}]",
                        comEx.Message), comEx);
            }
            finally
            {
                // Each object is released only if it was obtained and is a COM object. This runs
                // on success and on failure, and document.ObjectID has already been read for the
                // return value before the document is released.
                if (checkinResult != null && Marshal.IsComObject(checkinResult))
                    Marshal.FinalReleaseComObject(checkinResult);
                if (security != null && Marshal.IsComObject(security))
                    Marshal.FinalReleaseComObject(security);
                if (folder != null && Marshal.IsComObject(folder))
                    Marshal.FinalReleaseComObject(folder);
                if (document != null && Marshal.IsComObject(document))
                    Marshal.FinalReleaseComObject(document);
                if (database != null && Marshal.IsComObject(database))
                    Marshal.FinalReleaseComObject(database);
            }
        }
    }
}
