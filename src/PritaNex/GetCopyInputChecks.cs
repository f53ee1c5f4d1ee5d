/*
 * Validates a GetCopyInput: the input must be present and both DocumentId and Path non-empty.
 */
using PritaNex.Domain;
using VelteTix.Core;

namespace PritaNex
{
    internal static class GetCopyInputChecks
    {
        public static void CheckMethodInput(this GetCopyInput input)
        {
            Check.ArgumentIsNotNull(input, "input");

            Check.IsNotNullOrEmpty(input.DocumentId, "DocumentId");
            Check.IsNotNullOrEmpty(input.Path, "Path");
        }
    }
}
