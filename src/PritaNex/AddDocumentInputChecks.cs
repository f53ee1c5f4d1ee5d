/*
 * Extension method that validates an AddDocumentInput in order: the input itself, a non-empty file
 * path to an existing file, the database name, and a non-empty profile attribute collection.
 */
using System.IO;
using PritaNex.Domain;
using VelteTix.Core;

namespace PritaNex
{
    internal static class AddDocumentInputChecks
    {
        #region Public Methods and Operators

        public static void CheckMethodInput(this AddDocumentInput input)
        {
            Check.ArgumentIsNotNull(input, "input");

            Check.IsNotNullOrEmpty(input.FilePath, "FileName");

            if (!System.IO.File.Exists(input.FilePath))
                throw new FileNotFoundException("File does not exist or is inaccesible.", input.FilePath);

            // A requested save dialog waives the database name check.
            if (!input.ShowFileSaveDialog)
                Check.IsNotNullOrEmpty(input.DatabaseName, "DatabaseName");

            Check.IsNotNull(input.ProfileAttributes, "ProfileAttributes");
            Check.IsTrue(input.ProfileAttributes.Count > 0, "ProfileAttributes collection contains insufficient members.");
        }

        #endregion
    }
}
