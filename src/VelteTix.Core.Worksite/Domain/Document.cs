/*
 * Holds a flat copy of a document's profile, filled either by setting properties directly or from
 * a live IManage document. The copying constructor reads identity and descriptive fields, then the
 * 31 custom attributes. Their types are grouped by number: 1–16 and 29–31 are strings, 17–20
 * integers, 21–24 dates and 25–28 booleans. Once constructed, the object keeps no reference to the
 * COM document.
 */
namespace VelteTix.Core.Worksite.Domain
{
    public class Document : IDocument
    {
        /// <summary>
        /// Leaves every property at its default, so all strings and nullable custom fields start as
        /// null.
        /// </summary>
        public Document()
        {
        }

        /// <summary>
        /// Author, Operator, Type and Class are read without null checks, so the source document
        /// must have all four set; only SubClass is optional.
        /// </summary>
        public Document( IManage.IManDocument document )
        {
            Id = document.ObjectID;

            Description = document.Description;
            DocNumber = document.Number;
            VersionNumber = document.Version;
            AuthorId = document.Author.Name;
            OperatorId = document.Operator.Name;
            TypeId = document.Type.Name;
            ClassId = document.Class.Name;

            // When the document has no subclass, SubClassId stays null instead of being assigned.
            if ( null != document.SubClass )
                SubClassId = document.SubClass.Name;

            Comment = document.Comment;

            // String custom fields are converted without a null check, unlike the typed ones
            // further down.
            Custom1 = System.Convert.ToString( document.GetAttributeValueByID( IManage.imProfileAttributeID.imProfileCustom1 ) );
            Custom2 = System.Convert.ToString( document.GetAttributeValueByID( IManage.imProfileAttributeID.imProfileCustom2 ) );
            Custom3 = System.Convert.ToString( document.GetAttributeValueByID( IManage.imProfileAttributeID.imProfileCustom3 ) );
            Custom4 = System.Convert.ToString( document.GetAttributeValueByID( IManage.imProfileAttributeID.imProfileCustom4 ) );
            Custom5 = System.Convert.ToString( document.GetAttributeValueByID( IManage.imProfileAttributeID.imProfileCustom5 ) );
            Custom6 = System.Convert.ToString( document.GetAttributeValueByID( IManage.imProfileAttributeID.imProfileCustom6 ) );
            Custom7 = System.Convert.ToString( document.GetAttributeValueByID( IManage.imProfileAttributeID.imProfileCustom7 ) );
            Custom8 = System.Convert.ToString( document.GetAttributeValueByID( IManage.imProfileAttributeID.imProfileCustom8 ) );
            Custom9 = System.Convert.ToString( document.GetAttributeValueByID( IManage.imProfileAttributeID.imProfileCustom9 ) );
            Custom10 = System.Convert.ToString( document.GetAttributeValueByID( IManage.imProfileAttributeID.imProfileCustom10 ) );
            Custom11 = System.Convert.ToString( document.GetAttributeValueByID( IManage.imProfileAttributeID.imProfileCustom11 ) );
            Custom12 = System.Convert.ToString( document.GetAttributeValueByID( IManage.imProfileAttributeID.imProfileCustom12 ) );
            Custom13 = System.Convert.ToString( document.GetAttributeValueByID( IManage.imProfileAttributeID.imProfileCustom13 ) );
            Custom14 = System.Convert.ToString( document.GetAttributeValueByID( IManage.imProfileAttributeID.imProfileCustom14 ) );
            Custom15 = System.Convert.ToString( document.GetAttributeValueByID( IManage.imProfileAttributeID.imProfileCustom15 ) );
            Custom16 = System.Convert.ToString( document.GetAttributeValueByID( IManage.imProfileAttributeID.imProfileCustom16 ) );

            // Each attribute is fetched twice, once for the null test and once for the conversion,
            // so a null attribute leaves the nullable property null instead of throwing. A value
            // such as "42" converts to 42.
            if ( null != document.GetAttributeValueByID( IManage.imProfileAttributeID.imProfileCustom17 ) )
                Custom17 = System.Convert.ToInt32( document.GetAttributeValueByID( IManage.imProfileAttributeID.imProfileCustom17 ) );

            if ( null != document.GetAttributeValueByID( IManage.imProfileAttributeID.imProfileCustom18 ) )
                Custom18 = System.Convert.ToInt32( document.GetAttributeValueByID( IManage.imProfileAttributeID.imProfileCustom18 ) );

            if ( null != document.GetAttributeValueByID( IManage.imProfileAttributeID.imProfileCustom19 ) )
                Custom19 = System.Convert.ToInt32( document.GetAttributeValueByID( IManage.imProfileAttributeID.imProfileCustom19 ) );

            if ( null != document.GetAttributeValueByID( IManage.imProfileAttributeID.imProfileCustom20 ) )
                Custom20 = System.Convert.ToInt32( document.GetAttributeValueByID( IManage.imProfileAttributeID.imProfileCustom20 ) );

            // Convert.ToDateTime throws if a non-null value cannot be parsed as a date, and that
            // exception leaves the constructor.
            if ( null != document.GetAttributeValueByID( IManage.imProfileAttributeID.imProfileCustom21 ) )
                Custom21 = System.Convert.ToDateTime( document.GetAttributeValueByID( IManage.imProfileAttributeID.imProfileCustom21 ) );

            if ( null != document.GetAttributeValueByID( IManage.imProfileAttributeID.imProfileCustom22 ) )
                Custom22 = System.Convert.ToDateTime( document.GetAttributeValueByID( IManage.imProfileAttributeID.imProfileCustom22 ) );

            if ( null != document.GetAttributeValueByID( IManage.imProfileAttributeID.imProfileCustom23 ) )
                Custom23 = System.Convert.ToDateTime( document.GetAttributeValueByID( IManage.imProfileAttributeID.imProfileCustom23 ) );

            if ( null != document.GetAttributeValueByID( IManage.imProfileAttributeID.imProfileCustom24 ) )
                Custom24 = System.Convert.ToDateTime( document.GetAttributeValueByID( IManage.imProfileAttributeID.imProfileCustom24 ) );

            // Convert.ToBoolean accepts a bool or the strings "True"/"False" in any case; other
            // non-null values throw.
            if ( null != document.GetAttributeValueByID( IManage.imProfileAttributeID.imProfileCustom25 ) )
                Custom25 = System.Convert.ToBoolean( document.GetAttributeValueByID( IManage.imProfileAttributeID.imProfileCustom25 ) );

            if ( null != document.GetAttributeValueByID( IManage.imProfileAttributeID.imProfileCustom26 ) )
                Custom26 = System.Convert.ToBoolean( document.GetAttributeValueByID( IManage.imProfileAttributeID.imProfileCustom26 ) );

            if ( null != document.GetAttributeValueByID( IManage.imProfileAttributeID.imProfileCustom27 ) )
                Custom27 = System.Convert.ToBoolean( document.GetAttributeValueByID( IManage.imProfileAttributeID.imProfileCustom27 ) );

            if ( null != document.GetAttributeValueByID( IManage.imProfileAttributeID.imProfileCustom28 ) )
                Custom28 = System.Convert.ToBoolean( document.GetAttributeValueByID( IManage.imProfileAttributeID.imProfileCustom28 ) );

            Custom29 = System.Convert.ToString( document.GetAttributeValueByID( IManage.imProfileAttributeID.imProfileCustom29 ) );
            Custom30 = System.Convert.ToString( document.GetAttributeValueByID( IManage.imProfileAttributeID.imProfileCustom30 ) );
            Custom31 = System.Convert.ToString(document.GetAttributeValueByID(IManage.imProfileAttributeID.imProfileCustom31));
        }

        #region Implementation of IDocument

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
        /// Null means the attribute had no value on the source document.
        /// </summary>
        public int? Custom17 { get; set; }
        public int? Custom18 { get; set; }
        public int? Custom19 { get; set; }
        public int? Custom20 { get; set; }

        public System.DateTime? Custom21 { get; set; }
        public System.DateTime? Custom22 { get; set; }
        public System.DateTime? Custom23 { get; set; }
        public System.DateTime? Custom24 { get; set; }

        public bool? Custom25 { get; set; }
        public bool? Custom26 { get; set; }
        public bool? Custom27 { get; set; }
        public bool? Custom28 { get; set; }

        public string Custom29 { get; set; }
        public string Custom30 { get; set; }
        public string Custom31 { get; set; }

        #endregion
    }
}
