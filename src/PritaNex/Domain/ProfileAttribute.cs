/*
 * Lists profile attributes by fixed integer codes and is exposed to COM, so clients pass the same
 * numbers.
 */
namespace PritaNex.Domain
{
    using System.Runtime.InteropServices;


	[ComVisible(true)]
    [Guid("670d8a4a-34d1-4866-95a5-c6ef090a2e37")]
    public enum ProfileAttribute
	{
        #region Document Attributes
        /// <summary>
        /// The values are explicit and not in declaration order, so reordering members changes
        /// nothing, but renumbering changes what callers send.
        /// </summary>
        Description = 3,
        Type = 7,
        Class = 8,
        SubClass = 9,
        AuthorId = 5,
        OperatorId = 6,
        Comment = 24,
        Custom1 = 25,
        Custom2 = 26,
        Custom3 = 27,
        Custom4 = 28,
        Custom5 = 29,
        Custom6 = 30,
        Custom7 = 31,
        Custom8 = 32,
        Custom9 = 33,
        Custom10 = 34,
        Custom11 = 35,
        Custom12 = 36,
        Custom13 = 37,
        Custom14 = 38,
        Custom15 = 39,
        Custom16 = 40,
        Custom17 = 41,
        Custom18 = 42,
        Custom19 = 43,
        Custom20 = 44,
        Custom21 = 45,
        Custom22 = 46,
        Custom23 = 47,
        Custom24 = 48,
        Custom25 = 49,
        Custom26 = 50,
        Custom27 = 51,
        Custom28 = 52,
        Custom29 = 53,
        Custom30 = 54,
        /// <summary>
        /// Custom1 through Custom30 run consecutively from 25 to 54, while Custom31 breaks the
        /// sequence at 96.
        /// </summary>
        Custom31 = 96,
		#endregion
	}
}
