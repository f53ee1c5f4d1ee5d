/*
 * Holds a flat, settable snapshot of a Worksite workspace. The constructor that takes an
 * IManWorkspace reads its identity, owner, database, default visibility and thirty profile custom
 * fields once, and keeps only the values, not the COM object. The custom fields are typed by
 * number. Fields 1 to 16, 29 and 30 are strings, and fields 1 to 12, 29 and 30 also have a
 * description. Fields 17 to 20 are nullable doubles, 21 to 24 nullable dates, and 25 to 28
 * nullable booleans.
 */
using System;
using IManage;
using VelteTix.Core;

namespace VelteTix.Worksite.Domain
{
    public class Workspace : IWorkspace
    {
        /// <summary>
        /// Leaves strings and nullable fields null and WorkspaceId at 0, for callers that fill the
        /// properties themselves.
        /// </summary>
        public Workspace()
        {
        }

        /// <summary>
        /// Reads every value at once, so workspace and its Database, Owner and Security must all be
        /// non-null.
        /// </summary>
        public Workspace(IManWorkspace workspace)
        {
            // Id holds the string ObjectID and WorkspaceId holds the integer FolderID, so code
            // that looks up by folder number must use WorkspaceId.
            Id = workspace.ObjectID;
            WorkspaceId = workspace.FolderID;
            Name = workspace.Name;
            Description = workspace.Description;

            // Only names are kept: Database is the database name and OwnerId is the owner's Name,
            // not a numeric key.
            Database = workspace.Database.Name;
            OwnerId = workspace.Owner.Name;

            // Maps the three known security types to fixed words, so when built here
            // DefaultVisibility holds only Private, Public or View.
            switch (workspace.Security.DefaultVisibility)
            {
                case imSecurityType.imPrivate:
                    DefaultVisibility = "Private";
                    break;
                case imSecurityType.imPublic:
                    DefaultVisibility = "Public";
                    break;
                case imSecurityType.imView:
                    DefaultVisibility = "View";
                    break;
                default:
                    // Any other visibility value aborts construction instead of leaving
                    // DefaultVisibility null.
                    throw new ArgumentOutOfRangeException();
            }

            // Convert.ToString turns a null attribute value into an empty string, so every string
            // custom field read this way is never null after this constructor; a blank Custom1
            // gives "".
            Custom1 = Convert.ToString(workspace.GetAttributeValueByID(imProfileAttributeID.imProfileCustom1));
            Custom1Description = Convert.ToString(workspace.GetAttributeValueByID(imProfileAttributeID.imProfileCustomDes1));

            Custom2 = Convert.ToString(workspace.GetAttributeValueByID(imProfileAttributeID.imProfileCustom2));
            Custom2Description = Convert.ToString(workspace.GetAttributeValueByID(imProfileAttributeID.imProfileCustomDes2));

            Custom3 = Convert.ToString(workspace.GetAttributeValueByID(imProfileAttributeID.imProfileCustom3));
            Custom3Description = Convert.ToString(workspace.GetAttributeValueByID(imProfileAttributeID.imProfileCustomDes3));

            Custom4 = Convert.ToString(workspace.GetAttributeValueByID(imProfileAttributeID.imProfileCustom4));
            Custom4Description = Convert.ToString(workspace.GetAttributeValueByID(imProfileAttributeID.imProfileCustomDes4));

            Custom5 = Convert.ToString(workspace.GetAttributeValueByID(imProfileAttributeID.imProfileCustom5));
            Custom5Description = Convert.ToString(workspace.GetAttributeValueByID(imProfileAttributeID.imProfileCustomDes5));

            Custom6 = Convert.ToString(workspace.GetAttributeValueByID(imProfileAttributeID.imProfileCustom6));
            Custom6Description = Convert.ToString(workspace.GetAttributeValueByID(imProfileAttributeID.imProfileCustomDes6));

            Custom7 = Convert.ToString(workspace.GetAttributeValueByID(imProfileAttributeID.imProfileCustom7));
            Custom7Description = Convert.ToString(workspace.GetAttributeValueByID(imProfileAttributeID.imProfileCustomDes7));

            Custom8 = Convert.ToString(workspace.GetAttributeValueByID(imProfileAttributeID.imProfileCustom8));
            Custom8Description = Convert.ToString(workspace.GetAttributeValueByID(imProfileAttributeID.imProfileCustomDes8));

            Custom9 = Convert.ToString(workspace.GetAttributeValueByID(imProfileAttributeID.imProfileCustom9));
            Custom9Description = Convert.ToString(workspace.GetAttributeValueByID(imProfileAttributeID.imProfileCustomDes9));

            Custom10 = Convert.ToString(workspace.GetAttributeValueByID(imProfileAttributeID.imProfileCustom10));
            Custom10Description = Convert.ToString(workspace.GetAttributeValueByID(imProfileAttributeID.imProfileCustomDes10));

            Custom11 = Convert.ToString(workspace.GetAttributeValueByID(imProfileAttributeID.imProfileCustom11));
            Custom11Description = Convert.ToString(workspace.GetAttributeValueByID(imProfileAttributeID.imProfileCustomDes11));

            Custom12 = Convert.ToString(workspace.GetAttributeValueByID(imProfileAttributeID.imProfileCustom12));
            Custom12Description = Convert.ToString(workspace.GetAttributeValueByID(imProfileAttributeID.imProfileCustomDes12));

            Custom13 = Convert.ToString(workspace.GetAttributeValueByID(imProfileAttributeID.imProfileCustom13));
            Custom14 = Convert.ToString(workspace.GetAttributeValueByID(imProfileAttributeID.imProfileCustom14));
            Custom15 = Convert.ToString(workspace.GetAttributeValueByID(imProfileAttributeID.imProfileCustom15));
            Custom16 = Convert.ToString(workspace.GetAttributeValueByID(imProfileAttributeID.imProfileCustom16));
            // The as double? cast yields null when the value is null or is not a boxed double, so
            // a value stored as a boxed int 5 comes through as null, not 5.0.
            Custom17 = workspace.GetAttributeValueByID(imProfileAttributeID.imProfileCustom17) as double?;
            Custom18 = workspace.GetAttributeValueByID(imProfileAttributeID.imProfileCustom18) as double?;
            Custom19 = workspace.GetAttributeValueByID(imProfileAttributeID.imProfileCustom19) as double?;
            Custom20 = workspace.GetAttributeValueByID(imProfileAttributeID.imProfileCustom20) as double?;
            // Dates follow the same rule: anything other than a boxed DateTime, null included,
            // becomes null.
            Custom21 = workspace.GetAttributeValueByID(imProfileAttributeID.imProfileCustom21) as DateTime?;
            Custom22 = workspace.GetAttributeValueByID(imProfileAttributeID.imProfileCustom22) as DateTime?;
            Custom23 = workspace.GetAttributeValueByID(imProfileAttributeID.imProfileCustom23) as DateTime?;
            Custom24 = workspace.GetAttributeValueByID(imProfileAttributeID.imProfileCustom24) as DateTime?;
            // A missing or non-boolean value becomes null rather than false.
            Custom25 = workspace.GetAttributeValueByID(imProfileAttributeID.imProfileCustom25) as bool?;
            Custom26 = workspace.GetAttributeValueByID(imProfileAttributeID.imProfileCustom26) as bool?;
            Custom27 = workspace.GetAttributeValueByID(imProfileAttributeID.imProfileCustom27) as bool?;
            Custom28 = workspace.GetAttributeValueByID(imProfileAttributeID.imProfileCustom28) as bool?;
            // Fields 29 and 30 go back to the string pattern with descriptions, like fields 1 to
            // 12.
            Custom29 = Convert.ToString(workspace.GetAttributeValueByID(imProfileAttributeID.imProfileCustom29));
            Custom29Description = Convert.ToString(workspace.GetAttributeValueByID(imProfileAttributeID.imProfileCustomDes29));
            Custom30 = Convert.ToString(workspace.GetAttributeValueByID(imProfileAttributeID.imProfileCustom30));
            Custom30Description = Convert.ToString(workspace.GetAttributeValueByID(imProfileAttributeID.imProfileCustomDes30));
        }


        public string Id { get; set; }

        public int WorkspaceId { get; set; }

        public string Name { get; set; }

        public string Description { get; set; }

        public string OwnerId { get; set; }

        public string Database { get; set; }

        /// <summary>
        /// Holds Private, Public or View when set by the COM constructor, and any string when set
        /// directly.
        /// </summary>
        public string DefaultVisibility { get; set; }

        public string Custom1 { get; set; }
        public string Custom1Description { get; set; }

        public string Custom2 { get; set; }
        public string Custom2Description { get; set; }

        public string Custom3 { get; set; }
        public string Custom3Description { get; set; }

        public string Custom4 { get; set; }
        public string Custom4Description { get; set; }

        public string Custom5 { get; set; }
        public string Custom5Description { get; set; }

        public string Custom6 { get; set; }
        public string Custom6Description { get; set; }

        public string Custom7 { get; set; }
        public string Custom7Description { get; set; }

        public string Custom8 { get; set; }
        public string Custom8Description { get; set; }

        public string Custom9 { get; set; }
        public string Custom9Description { get; set; }

        public string Custom10 { get; set; }
        public string Custom10Description { get; set; }

        public string Custom11 { get; set; }
        public string Custom11Description { get; set; }

        public string Custom12 { get; set; }
        public string Custom12Description { get; set; }

        /// <summary>
        /// Custom13 to Custom16 are strings with no description.
        /// </summary>
        public string Custom13 { get; set; }

        public string Custom14 { get; set; }

        public string Custom15 { get; set; }

        public string Custom16 { get; set; }

        /// <summary>
        /// Custom17 to Custom20 are null whenever the attribute had no double value.
        /// </summary>
        public double? Custom17 { get; set; }

        public double? Custom18 { get; set; }

        public double? Custom19 { get; set; }

        public double? Custom20 { get; set; }

        /// <summary>
        /// Custom21 to Custom24 are null whenever the attribute value was not a DateTime.
        /// </summary>
        public DateTime? Custom21 { get; set; }

        public DateTime? Custom22 { get; set; }

        public DateTime? Custom23 { get; set; }

        public DateTime? Custom24 { get; set; }

        /// <summary>
        /// Custom25 to Custom28 hold true, false, or null when no boolean was stored.
        /// </summary>
        public bool? Custom25 { get; set; }

        public bool? Custom26 { get; set; }

        public bool? Custom27 { get; set; }

        public bool? Custom28 { get; set; }

        public string Custom29 { get; set; }

        public string Custom29Description { get; set; }

        public string Custom30 { get; set; }

        public string Custom30Description { get; set; }


        /// <summary>
        /// Delegates to the ToJson extension from the imported namespaces.
        /// </summary>
        public override string ToString()
        {
            return this.ToJson();
        }
    }
}
