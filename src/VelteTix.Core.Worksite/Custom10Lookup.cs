/*
 * Binds the shared parent-lookup behaviour of CustomParentLookupBase to the Custom10 profile
 * attribute, the same whether or not an admin connection is supplied.
 */
using VelteTix.Core.Worksite.Domain;

namespace VelteTix.Core.Worksite
{
	public class Custom10Lookup : CustomParentLookupBase, ICustom10Lookup
	{
		public Custom10Lookup(IWorksiteConnection connection) : base(connection)
		{
			Attribute = ProfileAttribute.Custom10;
		}

		public Custom10Lookup(IWorksiteConnection connection, IWorksiteAdminConnection adminConnection) : base(connection, adminConnection)
		{
			Attribute = ProfileAttribute.Custom10;
		}
	}
}
