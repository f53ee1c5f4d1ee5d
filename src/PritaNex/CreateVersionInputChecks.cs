/*
 * Validates a CreateVersionInput as an extension method: the input, a path to an existing file,
 * and at least one profile attribute; DocumentId is not examined.
 */
using System.IO;
using PritaNex.Domain;
using VelteTix.Core;

namespace PritaNex
{
    internal static class CreateVersionInputChecks
    {
        #region Public Methods and Operators

        public static void CheckMethodInput(this CreateVersionInput input)
        {
            Check.ArgumentIsNotNull(input, "input");

            Check.IsNotNullOrEmpty(input.FilePath, "FileName");

            // File.Exists is also false for inaccessible files, so both cases throw here.
            if (!System.IO.File.Exists(input.FilePath))
                throw new FileNotFoundException("File does not exist or is inaccesible.", input.FilePath);

            Check.IsNotNull(input.ProfileAttributes, "ProfileAttributes");
            Check.IsTrue(input.ProfileAttributes.Count > 0, "ProfileAttributes collection contains insufficient members.");
        }

        #endregion
    }
}
