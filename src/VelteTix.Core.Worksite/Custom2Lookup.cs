/*
 * Looks up child values under a Custom1 parent: CustomChildLookupBase finds the parent by
 * Attribute and then searches its children, so both constructors set Custom1.
 */
using VelteTix.Core.Worksite.Domain;

namespace VelteTix.Core.Worksite
{
	public class Custom2Lookup : CustomChildLookupBase, ICustom2Lookup
	{
		public Custom2Lookup(IWorksiteConnection connection) : base(connection)
		{
			Attribute = ProfileAttribute.Custom1;
		}

		public Custom2Lookup(IWorksiteConnection connection, IWorksiteAdminConnection adminConnection) : base(connection, adminConnection)
		{
			Attribute = ProfileAttribute.Custom1;
		}
	}
}
