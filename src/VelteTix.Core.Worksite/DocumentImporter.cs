/*
 * Imports a local file into a WorkSite database as a new document and returns the new document's
 * object ID. Execute first defaults the Operator profile attribute, then creates the document in
 * the target folder or the database, applies the profile attributes and default visibility, and
 * checks the file in as an import event. COM errors are logged and rethrown as WorksiteException,
 * and every COM wrapper obtained along the way is released in the finally block.
 */
using System;
using System.Runtime.InteropServices;
using IManage;
using VelteTix.Core.Services;
using VelteTix.Core.Worksite.Domain;
using VelteTix.Core.Worksite.Exceptions;

namespace VelteTix.Core.Worksite
{
/// <summary>
/// Provides methods for importing various types of documents into Worksite
/// </summary>
public class DocumentImporter : IDocumentImporter
  {
    private readonly IWorksiteConnection _connection;

    /// <summary>
    /// Initializes a new instance of the <see cref="DocumentImporter"/> class.
    /// </summary>
    /// <param name="connection">The connection.</param>
    public DocumentImporter(IWorksiteConnection connection)
    {
      _connection = connection;
    }

    /// <summary>
    /// Imports a document into Worksite using the a generic import dialog
    /// </summary>
    /// <param name="settings"></param>
    public string Execute(IDocumentImporterSettings settings)
    {
      IManDatabase database = null;
      IManDocument document = null;
      IManFolder folder = null;
      IManSecurity security = null;
      IManCheckinResult result = null;

      try
      {
        // Operator is filled with the session's user ID only when the caller supplied a dictionary
        // without it, and it is added to the caller's own settings dictionary.
        if (null != settings.ProfileAttributes && !settings.ProfileAttributes.ContainsKey(ProfileAttribute.Operator))
          settings.ProfileAttributes.Add(ProfileAttribute.Operator, _connection.Session.UserID);

        database = _connection.GetDatabase(settings.DatabaseName);

        var targetFolderId = settings.TargetFolderId;
        if (!string.IsNullOrEmpty(targetFolderId))
        {
          folder = _connection.Dms.GetObjectByID(targetFolderId) as IManFolder;

          // If the ID resolves to something that is not an IManFolder, the cast yields null and
          // the document is created at the database level instead.
          document = null == folder ? database.CreateDocument() : folder.Contents.CreateDocument();
        }
        else
        {
          document = database.CreateDocument();
        }

        // A null attribute dictionary means the document is created without profile attributes.
        if (null != settings.ProfileAttributes)
        {
          foreach (var item in settings.ProfileAttributes)
          {
            try
            {
              document.SetAttributeByID(item.Key, item.Value);
            }
            catch (Exception ex)
            {
              // Each failed attribute is rethrown with its key cast to the profile attribute enum
              // and its value as a string, so the error names the attribute that failed.
              throw new ProfileAttributeAssignmentException((imProfileAttributeID)item.Key, Convert.ToString(item.Value), ex);
            }
          }
        }

        security = document.Security;
        security.DefaultVisibility = settings.DefaultVisibility;

        result = document.CheckInExWithResults(settings.FileName,
          imCheckinDisposition.imCheckinLeaveAsIs,
          imCheckinOptions.imCheckinDefaults,
          imHistEvent.imHistImported,
          settings.AppName,
          settings.CheckInComment,
          Environment.MachineName);

        // Check-in reports failure through the result object rather than by throwing, so it must
        // be checked before an ID is returned.
        if (!result.Succeeded) throw new CheckInFailureException(result);

        // The return value is read before the finally block releases the document.
        return document.ObjectID;
      }
      catch (COMException ex)
      {
        Logger.Default.Error(string.Format("Error importing document to WorkSite [{0}]", settings), ex);

        throw new WorksiteException(string.Format("An error occurred while attempting to import a document into Worksite [{0}]", ex.Message), ex);
      }
      finally
      {
        // Releases run in reverse order of acquisition, on success and on error alike, and they
        // skip objects that were never obtained.
        if (null != result && Marshal.IsComObject(result)) Marshal.FinalReleaseComObject(result);
        if (null != security && Marshal.IsComObject(security)) Marshal.FinalReleaseComObject(security);
        if (null != folder && Marshal.IsComObject(folder)) Marshal.FinalReleaseComObject(folder);
        if (null != document && Marshal.IsComObject(document)) Marshal.FinalReleaseComObject(document);
        if (null != database && Marshal.IsComObject(database)) Marshal.FinalReleaseComObject(database);
      }
    }
  }
}
