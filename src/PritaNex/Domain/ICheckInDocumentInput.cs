/*
 * COM-visible arguments for checking a document back in: the document's id and the local file to
 * store.
 */
using System;
using System.Runtime.InteropServices;

namespace PritaNex.Domain
{
    [Guid("ee9d90ed-d8b8-4f25-bd40-8188f9b6a841")]
    [ComVisible(true)]
    public interface ICheckInDocumentInput
    {
        string DocumentId { get; set; }
        string FilePath { get; set; }
    }
}
