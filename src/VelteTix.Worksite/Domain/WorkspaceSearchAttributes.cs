/*
 * Numbers the fields a workspace search can refer to, as one unbroken sequence from 0 to 38.
 * Values 0 to 6 name workspace-level fields and the rest name profile fields, with ProfileAuthor
 * and ProfileClass placed between ProfileCustom1 and ProfileCustom2.
 */
namespace VelteTix.Worksite.Domain
{
    public enum WorkspaceSearchAttributes
    {
        Id = 0,
        Name = 1,
        Description = 2,
        Owner = 3,
        Database = 4,
        SubType = 5,
        Type = 6,
        ProfileCustom1 = 7,
        ProfileAuthor = 8,
        ProfileClass = 9,
        /// <summary>
        /// Because ProfileAuthor and ProfileClass sit in between, a custom field's number is not a
        /// fixed offset from its value: ProfileCustom1 is 7 but ProfileCustom2 is 10.
        /// </summary>
        ProfileCustom2 = 10,
        ProfileCustom3 = 11,
        ProfileCustom4 = 12,
        ProfileCustom5 = 13,
        ProfileCustom6 = 14,
        ProfileCustom7 = 15,
        ProfileCustom8 = 16,
        ProfileCustom9 = 17,
        ProfileCustom10 = 18,
        ProfileCustom11 = 19,
        ProfileCustom12 = 20,
        ProfileCustom13 = 21,
        ProfileCustom14 = 22,
        ProfileCustom15 = 23,
        ProfileCustom16 = 24,
        ProfileCustom17 = 25,
        ProfileCustom18 = 26,
        ProfileCustom19 = 27,
        ProfileCustom20 = 28,
        ProfileCustom21 = 29,
        ProfileCustom22 = 30,
        ProfileCustom23 = 31,
        ProfileCustom24 = 32,
        ProfileCustom25 = 33,
        ProfileCustom26 = 34,
        ProfileCustom27 = 35,
        ProfileCustom28 = 36,
        ProfileCustom29 = 37,
        ProfileCustom30 = 38
    }
}
