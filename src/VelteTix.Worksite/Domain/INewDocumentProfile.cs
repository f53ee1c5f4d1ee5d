/*
 * Holds the profile values supplied for a new document: author and operator ids, type, class and
 * subclass ids, default visibility and thirty custom fields. It has no Id, Name, document or
 * version number, or dates of its own.
 */
using System;
using System.ComponentModel;

namespace VelteTix.Worksite.Domain
{
    public interface INewDocumentProfile
    {
        string Description { get; set; }
        string AuthorId { get; set; }
        string OperatorId { get; set; }
        string TypeId { get; set; }
        string ClassId { get; set; }
        string SubClassId { get; set; }

        /// <summary>
        /// DefaultValue is metadata for designers and serializers only; it does not give an
        /// implementing class that starting value.
        /// </summary>
        [DefaultValue(SecurityType.Default)]
        SecurityType DefaultVisibility { get; set; }

        string Custom1 { get; set; }
        string Custom2 { get; set; }
        string Custom3 { get; set; }
        string Custom4 { get; set; }
        string Custom5 { get; set; }
        string Custom6 { get; set; }
        string Custom7 { get; set; }
        string Custom8 { get; set; }
        string Custom9 { get; set; }
        string Custom10 { get; set; }
        string Custom11 { get; set; }
        string Custom12 { get; set; }
        string Custom13 { get; set; }
        string Custom14 { get; set; }
        string Custom15 { get; set; }
        string Custom16 { get; set; }
        /// <summary>
        /// Custom17–20 are numbers, 21–24 dates and 25–28 yes/no values, each nullable so it can be
        /// left unset.
        /// </summary>
        double? Custom17 { get; set; }
        double? Custom18 { get; set; }
        double? Custom19 { get; set; }
        double? Custom20 { get; set; }
        DateTime? Custom21 { get; set; }
        DateTime? Custom22 { get; set; }
        DateTime? Custom23 { get; set; }
        DateTime? Custom24 { get; set; }
        bool? Custom25 { get; set; }
        bool? Custom26 { get; set; }
        bool? Custom27 { get; set; }
        bool? Custom28 { get; set; }
        string Custom29 { get; set; }
        string Custom30 { get; set; }
    }
}
