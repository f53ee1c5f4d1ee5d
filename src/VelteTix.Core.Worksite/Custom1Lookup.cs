/*
 * Fixes the base lookup to the Custom1 profile attribute; one constructor takes an admin
 * connection and one does not.
 */
namespace VelteTix.Core.Worksite
{
	public class Custom1Lookup : CustomParentLookupBase, ICustom1Lookup
	{
		public Custom1Lookup(IWorksiteConnection connection)
			: base(connection)
		{
			Attribute = Domain.ProfileAttribute.Custom1;
		}

		public Custom1Lookup(IWorksiteConnection connection, IWorksiteAdminConnection adminConnection)
			: base(connection, adminConnection)
		{
			Attribute = Domain.ProfileAttribute.Custom1;
		}
	}
}
