/*
 * Looks up child values under a Custom29 parent: CustomChildLookupBase finds the parent by
 * Attribute and then searches its children, so both constructors set Custom29.
 */
using VelteTix.Core.Worksite.Domain;

namespace VelteTix.Core.Worksite
{
	public class Custom30Lookup : CustomChildLookupBase, ICustom30Lookup
	{
		public Custom30Lookup(IWorksiteConnection connection) : base(connection)
		{
			Attribute = ProfileAttribute.Custom29;
		}

		public Custom30Lookup(IWorksiteConnection connection, IWorksiteAdminConnection adminConnection) : base(connection, adminConnection)
		{
			Attribute = ProfileAttribute.Custom29;
		}
	}
}
