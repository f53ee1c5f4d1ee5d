/*
 * Validates a RetrieveDocumentInput: a document id, then, unless checkout is integrated, a
 * checkout path whose folder exists.
 */
using System.IO;
using PritaNex.Domain;
using VelteTix.Core;

namespace PritaNex
{
    internal static class RetrieveDocumentInputChecks
    {
       
        public static void CheckMethodInput(this RetrieveDocumentInput input)
        {
            Check.ArgumentIsNotNull(input, "input");

            Check.IsNotNullOrEmpty(input.DocumentId, "DocumentId");

            if (input.IntegratedCheckout) return;

            Check.IsNotNullOrEmpty(input.CheckoutFilePath, "CheckoutFilePath");

            var file = new FileInfo(input.CheckoutFilePath);

            // Directory is null for a root path, which skips the folder check; the file itself
            // need not exist.
            if (null != file.Directory) Check.IsTrue(Directory.Exists(file.Directory.FullName));
        }

    }
}
