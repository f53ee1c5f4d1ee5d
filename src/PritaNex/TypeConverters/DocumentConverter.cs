/*
 * Maps the Worksite document type onto the COM-visible Domain.Document, one property at a time
 * with no conversion. COM clients can then read the result through IDocument. The two types share
 * property names and types, including the nullable custom numbers, dates and flags. Each call
 * builds a new Document, so later changes to the source object do not show in it.
 */
using PritaNex.Domain;

namespace PritaNex.TypeConverters
{
    internal static class DocumentConverter
    {
        /// <summary>
        /// Copies a document found by the search services into the COM-visible Document.
        /// </summary>
        public static Document ToEvlavelDocument(VelteTix.Worksite.Domain.IDocument document)
        {
            // Every Document property is set here. A property added to Document without a matching
            // line keeps its default, which is null for strings and nullables and
            // DateTime.MinValue for the timestamps. A null document throws NullReferenceException
            // on the first read. Null nullable custom values copy through as null. For example, a
            // source with Custom17 null and Custom18 = 4 gives a Document with the same two
            // values.
            return new Document
            {
                Id = document.Id,
                Description = document.Description,
                DocNumber = document.DocNumber,
                VersionNumber = document.VersionNumber,
                AuthorId = document.AuthorId,
                OperatorId = document.OperatorId,
                TypeId = document.TypeId,
                ClassId = document.ClassId,
                SubClassId = document.SubClassId,
                Comment = document.Comment,
                Custom1 = document.Custom1,
                Custom2 = document.Custom2,
                Custom3 = document.Custom3,
                Custom4 = document.Custom4,
                Custom5 = document.Custom5,
                Custom6 = document.Custom6,
                Custom7 = document.Custom7,
                Custom8 = document.Custom8,
                Custom9 = document.Custom9,
                Custom10 = document.Custom10,
                Custom11 = document.Custom11,
                Custom12 = document.Custom12,
                Custom13 = document.Custom13,
                Custom14 = document.Custom14,
                Custom15 = document.Custom15,
                Custom16 = document.Custom16,
                Custom17 = document.Custom17,
                Custom18 = document.Custom18,
                Custom19 = document.Custom19,
                Custom20 = document.Custom20,
                Custom21 = document.Custom21,
                Custom22 = document.Custom22,
                Custom23 = document.Custom23,
                Custom24 = document.Custom24,
                Custom25 = document.Custom25,
                Custom26 = document.Custom26,
                Custom27 = document.Custom27,
                Custom28 = document.Custom28,
                Custom29 = document.Custom29,
                Custom30 = document.Custom30,
                Custom31 = document.Custom31,
                EditDateTime = document.EditDateTime,
                CreateDateTime = document.CreateDateTime,
                EditProfileDateTime = document.EditProfileDateTime,
                FileCreateDate = document.FileCreateDate,
                FileModifyDate = document.FileModifyDate,
                FileExtension = document.FileExtension
            };
        }
    }
}
