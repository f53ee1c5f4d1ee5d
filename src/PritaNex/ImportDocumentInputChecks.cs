using System.IO;
using PritaNex.Domain;
using VelteTix.Core;

namespace PritaNex
{
    internal static class ImportDocumentInputChecks
    {
        public static void CheckMethodInput(this ImportDocumentInput input)
        {
            Check.ArgumentIsNotNull(input, "input");

            Check.IsNotNullOrEmpty(input.FilePath, "FileName");

            if (!System.IO.File.Exists(input.FilePath))
                throw new FileNotFoundException("File does not exist or is inaccesible.", input.FilePath);

            // The save dialog lets the user choose where the document goes, so a database name is
            // required only without it.
            if (!input.ShowFileSaveDialog)
                Check.IsNotNullOrEmpty(input.DatabaseName, "DatabaseName");

            Check.IsNotNull(input.ProfileAttributes, "ProfileAttributes");
            Check.IsTrue(input.ProfileAttributes.Count > 0, "ProfileAttributes collection contains insufficient members.");
        }
    }
}
