/*
 * Maps a Worksite workspace COM object onto a plain, settable data object, so the rest of the
 * program can read a workspace without holding COM references. The constructor that takes an
 * IManage.IManWorkspace first copies the workspace's identity, owner, database and visibility. It
 * then reads thirty custom profile attributes by attribute ID and converts each one to the CLR
 * type of its matching property. Text slots go through Convert.ToString, while number, date and
 * flag slots use nullable "as" casts. The parameterless constructor leaves every property unset
 * for callers that fill them in themselves, and ToString renders the object through ToJson.
 */
namespace VelteTix.Core.Worksite.Domain
{
    public class Workspace : IWorkspace
    {
        /// <summary>
        /// Leaves every property at its default: null for the strings and nullable values, and 0
        /// for WorkspaceId.
        /// </summary>
        public Workspace()
        {
        }

        /// <summary>
        /// Reads everything from the COM object in one pass and keeps no reference to it, so later
        /// changes to the workspace are not reflected in this instance.
        /// </summary>
        public Workspace(IManage.IManWorkspace workspace)
        {
            // Id holds the string ObjectID and WorkspaceId the numeric FolderID, so the two
            // properties are not interchangeable.
            this.Id = workspace.ObjectID;
            this.WorkspaceId = workspace.FolderID;
            this.Name = workspace.Name;
            this.Description = workspace.Description;
            // Only the names of the database and the owner are kept, not the objects themselves,
            // so OwnerId holds the owner's Name value.
            this.Database = workspace.Database.Name;
            this.OwnerId = workspace.Owner.Name;

            // Turns the security enum into a text label; for example, imView becomes "View".
            switch (workspace.Security.DefaultVisibility)
            {
                case IManage.imSecurityType.imPrivate:
                    this.DefaultVisibility = "Private";

                    break;
                case IManage.imSecurityType.imPublic:
                    this.DefaultVisibility = "Public";

                    break;
                case IManage.imSecurityType.imView:
                    this.DefaultVisibility = "View";

                    break;
                // Any other visibility value aborts construction before any custom attribute is
                // read, rather than leaving DefaultVisibility null.
                default:
                    throw new System.ArgumentOutOfRangeException();
            }

            // Convert.ToString formats whatever the attribute holds as text, so a non-string value
            // does not fail here the way a cast would. Custom1 to Custom12 each have a paired
            // Description that is read with its own attribute ID.
            this.Custom1 = System.Convert.ToString(workspace.GetAttributeValueByID(IManage.imProfileAttributeID.imProfileCustom1));
            this.Custom1Description = System.Convert.ToString(workspace.GetAttributeValueByID(IManage.imProfileAttributeID.imProfileCustom1Description));
            this.Custom2 = System.Convert.ToString(workspace.GetAttributeValueByID(IManage.imProfileAttributeID.imProfileCustom2));
            this.Custom2Description = System.Convert.ToString(workspace.GetAttributeValueByID(IManage.imProfileAttributeID.imProfileCustom2Description));
            this.Custom3 = System.Convert.ToString(workspace.GetAttributeValueByID(IManage.imProfileAttributeID.imProfileCustom3));
            this.Custom3Description = System.Convert.ToString(workspace.GetAttributeValueByID(IManage.imProfileAttributeID.imProfileCustom3Description));
            this.Custom4 = System.Convert.ToString(workspace.GetAttributeValueByID(IManage.imProfileAttributeID.imProfileCustom4));
            this.Custom4Description = System.Convert.ToString(workspace.GetAttributeValueByID(IManage.imProfileAttributeID.imProfileCustom4Description));
            this.Custom5 = System.Convert.ToString(workspace.GetAttributeValueByID(IManage.imProfileAttributeID.imProfileCustom5));
            this.Custom5Description = System.Convert.ToString(workspace.GetAttributeValueByID(IManage.imProfileAttributeID.imProfileCustom5Description));
            this.Custom6 = System.Convert.ToString(workspace.GetAttributeValueByID(IManage.imProfileAttributeID.imProfileCustom6));
            this.Custom6Description = System.Convert.ToString(workspace.GetAttributeValueByID(IManage.imProfileAttributeID.imProfileCustom6Description));
            this.Custom7 = System.Convert.ToString(workspace.GetAttributeValueByID(IManage.imProfileAttributeID.imProfileCustom7));
            this.Custom7Description = System.Convert.ToString(workspace.GetAttributeValueByID(IManage.imProfileAttributeID.imProfileCustom7Description));
            this.Custom8 = System.Convert.ToString(workspace.GetAttributeValueByID(IManage.imProfileAttributeID.imProfileCustom8));
            this.Custom8Description = System.Convert.ToString(workspace.GetAttributeValueByID(IManage.imProfileAttributeID.imProfileCustom8Description));
            this.Custom9 = System.Convert.ToString(workspace.GetAttributeValueByID(IManage.imProfileAttributeID.imProfileCustom9));
            this.Custom9Description = System.Convert.ToString(workspace.GetAttributeValueByID(IManage.imProfileAttributeID.imProfileCustom9Description));
            this.Custom10 = System.Convert.ToString(workspace.GetAttributeValueByID(IManage.imProfileAttributeID.imProfileCustom10));
            this.Custom10Description = System.Convert.ToString(workspace.GetAttributeValueByID(IManage.imProfileAttributeID.imProfileCustom10Description));
            this.Custom11 = System.Convert.ToString(workspace.GetAttributeValueByID(IManage.imProfileAttributeID.imProfileCustom11));
            this.Custom11Description = System.Convert.ToString(workspace.GetAttributeValueByID(IManage.imProfileAttributeID.imProfileCustom11Description));
            this.Custom12 = System.Convert.ToString(workspace.GetAttributeValueByID(IManage.imProfileAttributeID.imProfileCustom12));
            this.Custom12Description = System.Convert.ToString(workspace.GetAttributeValueByID(IManage.imProfileAttributeID.imProfileCustom12Description));
            // Custom13 to Custom16 are text slots with no Description counterpart.
            this.Custom13 = System.Convert.ToString(workspace.GetAttributeValueByID(IManage.imProfileAttributeID.imProfileCustom13));
            this.Custom14 = System.Convert.ToString(workspace.GetAttributeValueByID(IManage.imProfileAttributeID.imProfileCustom14));
            this.Custom15 = System.Convert.ToString(workspace.GetAttributeValueByID(IManage.imProfileAttributeID.imProfileCustom15));
            this.Custom16 = System.Convert.ToString(workspace.GetAttributeValueByID(IManage.imProfileAttributeID.imProfileCustom16));
            // Custom17 to Custom20 are numeric. "as double?" keeps the value only when the
            // attribute is a boxed double, so a missing value or one of another type, such as a
            // boxed int, quietly becomes null instead of throwing.
            this.Custom17 = workspace.GetAttributeValueByID(IManage.imProfileAttributeID.imProfileCustom17) as double?;
            this.Custom18 = workspace.GetAttributeValueByID(IManage.imProfileAttributeID.imProfileCustom18) as double?;
            this.Custom19 = workspace.GetAttributeValueByID(IManage.imProfileAttributeID.imProfileCustom19) as double?;
            this.Custom20 = workspace.GetAttributeValueByID(IManage.imProfileAttributeID.imProfileCustom20) as double?;
            // The date slots Custom21 to Custom24 follow the same pattern: only a boxed DateTime
            // survives, and anything else yields null.
            this.Custom21 = workspace.GetAttributeValueByID(IManage.imProfileAttributeID.imProfileCustom21) as System.DateTime?;
            this.Custom22 = workspace.GetAttributeValueByID(IManage.imProfileAttributeID.imProfileCustom22) as System.DateTime?;
            this.Custom23 = workspace.GetAttributeValueByID(IManage.imProfileAttributeID.imProfileCustom23) as System.DateTime?;
            this.Custom24 = workspace.GetAttributeValueByID(IManage.imProfileAttributeID.imProfileCustom24) as System.DateTime?;
            // For the flags Custom25 to Custom28, null means the value was not a bool; it does not
            // mean false.
            this.Custom25 = workspace.GetAttributeValueByID(IManage.imProfileAttributeID.imProfileCustom25) as bool?;
            this.Custom26 = workspace.GetAttributeValueByID(IManage.imProfileAttributeID.imProfileCustom26) as bool?;
            this.Custom27 = workspace.GetAttributeValueByID(IManage.imProfileAttributeID.imProfileCustom27) as bool?;
            this.Custom28 = workspace.GetAttributeValueByID(IManage.imProfileAttributeID.imProfileCustom28) as bool?;
            // The last two text slots again pair a value with its Description and use the same
            // Convert.ToString handling as Custom1 to Custom12.
            this.Custom29 = System.Convert.ToString(workspace.GetAttributeValueByID(IManage.imProfileAttributeID.imProfileCustom29));
            this.Custom29Description = System.Convert.ToString(workspace.GetAttributeValueByID(IManage.imProfileAttributeID.imProfileCustom29Description));
            this.Custom30 = System.Convert.ToString(workspace.GetAttributeValueByID(IManage.imProfileAttributeID.imProfileCustom30));
            this.Custom30Description = System.Convert.ToString(workspace.GetAttributeValueByID(IManage.imProfileAttributeID.imProfileCustom30Description));
        }

        public string Id { get; set; }
        public int WorkspaceId { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
        public string OwnerId { get; set; }
        public string Database { get; set; }
        /// <summary>
        /// Holds "Private", "Public" or "View" when built from a workspace; through the setter or
        /// the parameterless constructor it can be any string or null.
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
        public string Custom13 { get; set; }
        public string Custom14 { get; set; }
        public string Custom15 { get; set; }
        public string Custom16 { get; set; }
        /// <summary>
        /// The property types follow the attribute layout: text for 1–16 and 29–30, double for
        /// 17–20, DateTime for 21–24 and bool for 25–28.
        /// </summary>
        public double? Custom17 { get; set; }
        public double? Custom18 { get; set; }
        public double? Custom19 { get; set; }
        public double? Custom20 { get; set; }
        public System.DateTime? Custom21 { get; set; }
        public System.DateTime? Custom22 { get; set; }
        public System.DateTime? Custom23 { get; set; }
        public System.DateTime? Custom24 { get; set; }
        public bool? Custom25 { get; set; }
        public bool? Custom26 { get; set; }
        public bool? Custom27 { get; set; }
        public bool? Custom28 { get; set; }
        public string Custom29 { get; set; }
        public string Custom29Description { get; set; }
        public string Custom30 { get; set; }
        public string Custom30Description { get; set; }

        /// <summary>
        /// Returns whatever ToJson produces for this object, instead of the default type name.
        /// </summary>
        public override string ToString()
        {
            return this.ToJson();
        }
    }
}
