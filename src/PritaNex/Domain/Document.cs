/*
 * COM-creatable snapshot of a stored document's profile: identity and version numbers, people and
 * classification ids, thirty-one custom fields and several timestamps. It has no behaviour.
 * DocumentConverter fills every property from a search result, and COM clients read it through
 * IDocument because ClassInterfaceType.None generates no class interface.
 */
using System;
using System.Runtime.InteropServices;

namespace PritaNex.Domain
{
    [ComVisible(true),
    Guid("38448791-ef14-41be-bb1c-b6463322e53f"),
    ClassInterface(ClassInterfaceType.None),
    ProgId("PritaNex.Document")]
    public class Document : IDocument
    {
        public string Id { get; set; }
        public string Description { get; set; }
        public int DocNumber { get; set; }
        public int VersionNumber { get; set; }
        public string AuthorId { get; set; }
        public string OperatorId { get; set; }
        public string TypeId { get; set; }
        public string ClassId { get; set; }
        public string SubClassId { get; set; }
        public string Comment { get; set; }
        /// <summary>
        /// Custom1 to Custom16 hold text. The blocks after them group the numeric, date and yes/no
        /// custom fields by type.
        /// </summary>
        public string Custom1 { get; set; }
        public string Custom2 { get; set; }
        public string Custom3 { get; set; }
        public string Custom4 { get; set; }
        public string Custom5 { get; set; }
        public string Custom6 { get; set; }
        public string Custom7 { get; set; }
        public string Custom8 { get; set; }
        public string Custom9 { get; set; }
        public string Custom10 { get; set; }
        public string Custom11 { get; set; }
        public string Custom12 { get; set; }
        public string Custom13 { get; set; }
        public string Custom14 { get; set; }
        public string Custom15 { get; set; }
        public string Custom16 { get; set; }
        /// <summary>
        /// These are nullable, so an empty custom number stays null rather than reading as 0.
        /// </summary>
        public int? Custom17 { get; set; }
        public int? Custom18 { get; set; }
        public int? Custom19 { get; set; }
        public int? Custom20 { get; set; }
        /// <summary>
        /// These custom dates are nullable. The fixed timestamps below are not, so they read
        /// DateTime.MinValue when never set.
        /// </summary>
        public DateTime? Custom21 { get; set; }
        public DateTime? Custom22 { get; set; }
        public DateTime? Custom23 { get; set; }
        public DateTime? Custom24 { get; set; }
        /// <summary>
        /// These flags have three states, with null meaning no value.
        /// </summary>
        public bool? Custom25 { get; set; }
        public bool? Custom26 { get; set; }
        public bool? Custom27 { get; set; }
        public bool? Custom28 { get; set; }
        /// <summary>
        /// Custom29 to Custom31 return to text.
        /// </summary>
        public string Custom29 { get; set; }
        public string Custom30 { get; set; }
        public string Custom31 { get; set; }
        public DateTime EditDateTime { get; set; }
        public DateTime CreateDateTime { get; set; }
        public DateTime EditProfileDateTime { get; set; }
        public DateTime FileCreateDate { get; set; }
        public DateTime FileModifyDate { get; set; }
        public string FileExtension { get; set; }
    }
}
