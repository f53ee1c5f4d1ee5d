namespace IMANEXTLib {
    using System;
    
    
    /// <summary>
    /// Specifies the save actions for documents in DRL format.
    /// </summary>
    public enum SaveAsDisposition {
        
        /// <summary>
        /// User chose cancel, or did not complete the dialog.
        /// </summary>
        imCancel = -1,
        
        /// <summary>
        /// Save as a new version.
        /// </summary>
        imNewVersion = 0,
        
        /// <summary>
        /// Save as a new document.  Version number is reset to 1.
        /// </summary>
        imNewDocument = 1,
        
        /// <summary>
        /// Save and replace the original document and version.  Version number is set to
        /// the original version number.
        /// </summary>
        imReplaceOriginal = 2,
        
        /// <summary>
        /// Save and replace the document, but leave the metadata unchanged.
        /// </summary>
        imReplaceDocumentOnly = 3,
        
        /// <summary>
        /// Save and as a local doc, not in the library
        /// </summary>
        imLocal = 9,
    }
}
