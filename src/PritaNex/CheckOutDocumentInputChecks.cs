/*
 * Validates a CheckOutDocumentInput: the input and DocumentId are always checked, and a
 * non-integrated checkout also needs a target path whose parent folder exists.
 */
using System.IO;
using PritaNex.Domain;
using VelteTix.Core;

namespace PritaNex
{
    internal static class CheckOutDocumentInputChecks
    {
        public static void CheckMethodInput(this CheckOutDocumentInput input)
        {
            Check.ArgumentIsNotNull(input, "input");

            Check.IsNotNullOrEmpty(input.DocumentId, "DocumentId");

            // Integrated checkout opens the document itself, so CheckoutFilePath is not used then.
            if (input.IntegratedCheckout) return;

            Check.IsNotNullOrEmpty(input.CheckoutFilePath, "CheckoutFilePath");

            // Only the folder is tested, so the checkout file itself need not exist yet.
            var file = new FileInfo(input.CheckoutFilePath);

            // When FileInfo reports no parent folder, the folder check is skipped.
            if (null != file.Directory) Check.IsTrue(Directory.Exists(file.Directory.FullName));
        }
    }
}
