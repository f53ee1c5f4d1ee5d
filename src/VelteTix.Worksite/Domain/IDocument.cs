#region Using directives

using System;
using System.ComponentModel;

#endregion

namespace VelteTix.Worksite.Domain
{
    /// <summary>
    /// DefaultValue attributes on these members are metadata only; they do not initialise
    /// implementing properties. An int DocNumber is 0 and a DateTime is DateTime.MinValue unless
    /// the implementation sets them.
    /// </summary>
    public interface IDocument
    {
        #region Properties

        /// <summary>
        ///     Gets the ID
        /// </summary>
        string Id { get; set; }

        /// <summary>
        ///     Gets the Session name
        /// </summary>
        string SessionName { get; set; }

        /// <summary>
        ///     Gets the database name
        /// </summary>
        string DatabaseName { get; set; }

        /// <summary>
        ///     Gets the description
        /// </summary>
        string Description { get; set; }

        /// <summary>
        ///     Gets the name of the document
        /// </summary>
        string Name { get; set; }

        /// <summary>
        ///     Gets document numbers
        /// </summary>
        [DefaultValue(0)]
        int DocNumber { get; set; }

        /// <summary>
        ///     Gets the version number
        /// </summary>
        [DefaultValue(1)]
        int VersionNumber { get; set; }

        /// <summary>
        ///     Gets the author ID
        /// </summary>
        string AuthorId { get; set; }

        /// <summary>
        ///     Gets the operator ID
        /// </summary>
        string OperatorId { get; set; }

        /// <summary>
        ///     Gets the type ID
        /// </summary>
        string TypeId { get; set; }

        /// <summary>
        ///     Gets the type description
        /// </summary>
        string TypeDescription { get; set; }

        /// <summary>
        ///     Gets the class ID
        /// </summary>
        string ClassId { get; set; }

        /// <summary>
        ///     Get the subclass ID
        /// </summary>
        string SubClassId { get; set; }

        /// <summary>
        ///     Gets the comment
        /// </summary>
        string Comment { get; set; }

        /// <summary>
        ///     Gets the file extension
        /// </summary>
        string FileExtension { get; set; }

        /// <summary>
        ///     Gets the default visibility
        /// </summary>
        [DefaultValue(SecurityType.Default)]
        SecurityType DefaultVisibility { get; set; }

        /// <summary>
        ///     Gets an edit date time
        /// </summary>
        DateTime EditDateTime { get; set; }

        /// <summary>
        ///     Gets a crate date time
        /// </summary>
        DateTime CreateDateTime { get; set; }

        /// <summary>
        ///     Gets a edit profile date time
        /// </summary>
        DateTime EditProfileDateTime { get; set; }

        /// <summary>
        ///     Gets a file crate date time
        /// </summary>
        DateTime FileCreateDate { get; set; }

        /// <summary>
        ///     Gets a file modified date time
        /// </summary>
        DateTime FileModifyDate { get; set; }

        /// <summary>
        ///     Gets the first custom attribute 
        /// </summary>
        string Custom1 { get; set; }

        /// <summary>
        ///     Gets the first custom attribute description
        /// </summary>
        string Custom1Description { get; set; }

        /// <summary>
        ///     Gets the second custom attribute 
        /// </summary>
        string Custom2 { get; set; }

        /// <summary>
        ///     Gets the second custom attribute description
        /// </summary>
        string Custom2Description { get; set; }


        /// <summary>
        ///     Gets the third custom attribute 
        /// </summary>
        string Custom3 { get; set; }

        /// <summary>
        ///     Gets the third  custom attribute description
        /// </summary>
        string Custom3Description { get; set; }

        /// <summary>
        ///     Gets the forth custom attribute 
        /// </summary>
        string Custom4 { get; set; }

        /// <summary>
        ///     Gets the forth custom attribute description
        /// </summary>
        string Custom4Description { get; set; }

        /// <summary>
        ///     Gets the fifth custom attribute 
        /// </summary>
        string Custom5 { get; set; }

        /// <summary>
        ///     Gets the fifth custom attribute description
        /// </summary>
        string Custom5Description { get; set; }

        /// <summary>
        ///     Gets the sixth custom attribute 
        /// </summary>
        string Custom6 { get; set; }

        /// <summary>
        ///     Gets the sixth custom attribute description
        /// </summary>
        string Custom6Description { get; set; }

        /// <summary>
        ///     Gets the seventh custom attribute 
        /// </summary>
        string Custom7 { get; set; }

        /// <summary>
        ///     Gets the seventh custom attribute description
        /// </summary>
        string Custom7Description { get; set; }

        /// <summary>
        ///     Gets the eighth custom attribute 
        /// </summary>
        string Custom8 { get; set; }

        /// <summary>
        ///     Gets the eighth custom attribute description
        /// </summary>
        string Custom8Description { get; set; }

        /// <summary>
        ///     Gets the ninth custom attribute 
        /// </summary>
        string Custom9 { get; set; }

        /// <summary>
        ///     Gets the ninth custom attribute description
        /// </summary>
        string Custom9Description { get; set; }

        /// <summary>
        ///     Gets the tenth custom attribute 
        /// </summary>
        string Custom10 { get; set; }

        /// <summary>
        ///     Gets the tenth custom attribute description
        /// </summary>
        string Custom10Description { get; set; }

        /// <summary>
        ///     Gets the eleventh custom attribute 
        /// </summary>
        string Custom11 { get; set; }

        /// <summary>
        ///     Gets the eleventh custom attribute description
        /// </summary>
        string Custom11Description { get; set; }

        /// <summary>
        ///     Gets the twelfth custom attribute 
        /// </summary>
        string Custom12 { get; set; }

        /// <summary>
        ///     Gets the twelfth custom attribute description
        /// </summary>
        string Custom12Description { get; set; }

        /// <summary>
        ///     Gets the thirteenth custom attribute 
        /// </summary>
        string Custom13 { get; set; }

        /// <summary>
        ///     Gets the fourteenth custom attribute 
        /// </summary>
        string Custom14 { get; set; }

        /// <summary>
        ///     Gets the fifteenth custom attribute 
        /// </summary>
        string Custom15 { get; set; }

        /// <summary>
        ///     Gets the sixteenth custom attribute 
        /// </summary>
        string Custom16 { get; set; }

        /// <summary>
        ///     Gets the seventeenth custom attribute 
        /// </summary>
        int? Custom17 { get; set; }

        /// <summary>
        ///     Gets the eighteenth custom attribute 
        /// </summary>
        int? Custom18 { get; set; }

        /// <summary>
        ///     Gets the nineteenth custom attribute 
        /// </summary>
        int? Custom19 { get; set; }

        /// <summary>
        ///     Gets the twentieth custom attribute 
        /// </summary>
        int? Custom20 { get; set; }

        /// <summary>
        ///     Gets the twenty first custom attribute 
        /// </summary>
        DateTime? Custom21 { get; set; }

        /// <summary>
        ///     Gets the twenty second custom attribute 
        /// </summary>
        DateTime? Custom22 { get; set; }

        /// <summary>
        ///     Gets the twenty third custom attribute 
        /// </summary>
        DateTime? Custom23 { get; set; }

        /// <summary>
        ///     Gets the twenty fourth custom attribute 
        /// </summary>
        DateTime? Custom24 { get; set; }

        /// <summary>
        ///     Gets the 25th custom attribute 
        /// </summary>
        bool? Custom25 { get; set; }

        /// <summary>
        ///     Gets the  26th custom attribute 
        /// </summary>
        bool? Custom26 { get; set; }

        /// <summary>
        ///     Gets the 27th  custom attribute 
        /// </summary>
        bool? Custom27 { get; set; }

        /// <summary>
        ///     Gets the 28th custom attribute 
        /// </summary>
        bool? Custom28 { get; set; }

        /// <summary>
        ///     Gets the 29th custom attribute 
        /// </summary>
        string Custom29 { get; set; }

        /// <summary>
        ///     Gets the 29th custom attribute description
        /// </summary>
        string Custom29Description { get; set; }

        /// <summary>
        ///     Gets the 30th custom attribute 
        /// </summary>
        string Custom30 { get; set; }

        /// <summary>
        ///     Gets the 30th custom attribute description
        /// </summary>
        string Custom30Description { get; set; }

        /// <summary>
        ///     Gets the 31th custom attribute 
        /// </summary>
        string Custom31 { get; set; }
        #endregion
    }
}
