namespace VelteTix.Worksite.Extensibility.Domain
{
    #region Using Directives

    using System.Linq;

    #endregion

    /// <summary>
    /// Used to indicate the return disposition from SaveAs cited from ShowSaveAsOptionsCmd.Execute
    /// </summary>
    public enum SaveAsDisposition : int
    {
        /// <summary>
        /// These values must match the integers the save-as option command returns, because the
        /// result is a direct cast.
        /// </summary>
        NewVersion = 0x00000000,
        NewDocument = 0x00000001,
        ReplaceOriginal = 0x00000002,
        ReplaceDocumentOnly = 0x00000003,
        Local = 0x00000009,
        /// <summary>
        /// Cancel is -1 so it cannot collide with any of the non-negative choices.
        /// </summary>
        Cancel = -1
    }
}
