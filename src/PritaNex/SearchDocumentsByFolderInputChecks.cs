/*
 * Validates a SearchDocumentsByFolderInput: the input, Database, ClientId, MatterId and FolderPath
 * all go through the Check helpers. RecursiveSearch is not checked.
 */
using PritaNex.Domain;
using VelteTix.Core;

namespace PritaNex
{
    internal static class SearchDocumentsByFolderInputChecks
    {
        public static void CheckMethodInput(this SearchDocumentsByFolderInput input)
        {
            Check.ArgumentIsNotNull(input, "input");

            Check.IsNotNullOrEmpty(input.Database, "Database");
            Check.IsNotNullOrEmpty(input.ClientId, "ClientId");
            Check.IsNotNullOrEmpty(input.MatterId, "MatterId");
            Check.IsNotNullOrEmpty(input.FolderPath, "FolderPath");
        }
    }
}
