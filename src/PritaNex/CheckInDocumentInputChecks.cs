/*
 * Validates a CheckInDocumentInput before a check-in: the input, DocumentId and FilePath go
 * through the Check helpers, and the file at FilePath must exist.
 */
using System.IO;
using PritaNex.Domain;
using VelteTix.Core;

namespace PritaNex
{
    internal static class CheckInDocumentInputChecks
    {
        public static void CheckMethodInput(this CheckInDocumentInput input)
        {
            Check.ArgumentIsNotNull(input, "input");

            Check.IsNotNullOrEmpty(input.DocumentId, "DocumentId");
            Check.IsNotNullOrEmpty(input.FilePath, "FileName");

            // File.Exists also returns false when the file is present but cannot be reached, so
            // one exception covers both cases.
            if (!System.IO.File.Exists(input.FilePath))
                throw new FileNotFoundException("File does not exist or is inaccesible.", input.FilePath);
        }
    }
}
