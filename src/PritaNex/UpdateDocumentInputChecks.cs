/*
 * Validates an UpdateDocumentInput: the input, a non-empty DocumentId, and a ProfileAttributes
 * list that is present and holds at least one item.
 */
using PritaNex.Domain;
using VelteTix.Core;

namespace PritaNex
{
    internal static class UpdateDocumentInputChecks
    {
        public static void CheckMethodInput(this UpdateDocumentInput input)
        {
            Check.ArgumentIsNotNull(input, "input");

            Check.IsNotNullOrEmpty(input.DocumentId, "DocumentId");
            Check.IsNotNull(input.ProfileAttributes, "ProfileAttributes");
            // This runs after the null check, so Count is never read on a missing list. An empty
            // list fails here.
            Check.IsTrue(input.ProfileAttributes.Count > 0, "ProfileAttributes collection contains insufficient members.");
        }
    }
}
