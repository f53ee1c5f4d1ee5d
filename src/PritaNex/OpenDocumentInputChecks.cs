/*
 * Extension method validating an OpenDocumentInput: the input and its DocumentId both go through
 * the argument not-null helper.
 */
using PritaNex.Domain;
using VelteTix.Core;

namespace PritaNex
{
    internal static class OpenDocumentInputChecks
    {
        #region Public Methods and Operators

        public static void CheckMethodInput(this OpenDocumentInput input)
        {
            Check.ArgumentIsNotNull(input, "input");

            Check.ArgumentIsNotNull(input.DocumentId, "DocumentId");
        }

        #endregion
    }
}
