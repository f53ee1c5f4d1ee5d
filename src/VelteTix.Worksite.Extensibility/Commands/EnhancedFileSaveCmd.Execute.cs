/*
 * Drives the document client's COM file-save dialog for one file. It fills in the dialog's file
 * name, owner window and profile values from the settings, lets the dialog save, and turns the
 * returned document id into a result whose Cancel flag is set when that id is null or empty. The
 * COM object is released even when a setter or the save throws.
 */
using System.Runtime.InteropServices;
using IManage;
using IMANEXT2Lib;
using VelteTix.Core;

namespace VelteTix.Worksite.Extensibility.Commands
{
    public partial class EnhancedFileSaveCmd
    {
        /// <summary>
        /// Shows the client's file-save dialog with the file, window and profile values; returns the
        /// new document's id, or Cancel when the dialog saved nothing.
        /// </summary>
        public override EnhancedFileSaveCmdResult Execute(EnhancedFileSaveCmdSettings settings)
        {
            Check.ArgumentIsNotNull(settings, "settings");
            Check.ArgumentIsNotNull(settings.FileName, "EnhancedFileSaveCmdSettings.FileName");
            IManFileSaveDlg saver = null;
            try
            {
                saver = new IManFileSaveDlgClass();
                var saverUi = (IIManFileSaveDlg)saver;
                saverUi.FileName = settings.FileName;
                saverUi.WindowHandle = settings.WindowHandle;
                // Each key is cast straight to the profile attribute enum, so keys must be that
                // enum's numeric values.
                if (settings.ProfileAttributes != null)
                    foreach (var attribute in settings.ProfileAttributes)
                        saverUi.SetAttributeValueByID((imProfileAttributeID)attribute.Key, attribute.Value, true);
                // This is written after the attributes, so a non-empty description is the last
                // value set for that field.
                if (!string.IsNullOrEmpty(settings.DocDescription))
                    saverUi.SetAttributeValueByID(imProfileAttributeID.imProfileDescription, settings.DocDescription, true);
                string newDocumentId = saver.SaveFile();
                return new EnhancedFileSaveCmdResult { NewDocumentId = newDocumentId, Cancel = string.IsNullOrEmpty(newDocumentId) };
            }
            finally
            {
                // The IsComObject check matters because FinalReleaseComObject throws on an object
                // that is not a runtime COM wrapper.
                if (saver != null && Marshal.IsComObject(saver))
                    Marshal.FinalReleaseComObject(saver);
            }
        }
    }
}
