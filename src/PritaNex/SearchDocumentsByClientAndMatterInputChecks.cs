/*
 * Validates a SearchDocumentsByClientAndMatterInput by running the input, Database, ClientId and
 * MatterId through the Check helpers in that order.
 */
using PritaNex.Domain;
using VelteTix.Core;

namespace PritaNex
{
    internal static class SearchDocumentsByClientAndMatterInputChecks
    {
        public static void CheckMethodInput(this SearchDocumentsByClientAndMatterInput input)
        {
            Check.ArgumentIsNotNull(input, "input");

            Check.IsNotNullOrEmpty(input.Database, "Database");
            Check.IsNotNullOrEmpty(input.ClientId, "ClientId");
            Check.IsNotNullOrEmpty(input.MatterId, "MatterId");
        }
    }
}
