/*
 * Binds the shared parent-lookup behaviour of CustomParentLookupBase to the Custom5 profile
 * attribute, the same whether or not an admin connection is supplied.
 */
using VelteTix.Core.Worksite.Domain;

namespace VelteTix.Core.Worksite
{
	public class Custom5Lookup : CustomParentLookupBase, ICustom5Lookup
	{
		public Custom5Lookup(IWorksiteConnection connection) : base(connection)
		{
			Attribute = ProfileAttribute.Custom5;
		}

		public Custom5Lookup(IWorksiteConnection connection, IWorksiteAdminConnection adminConnection) : base(connection, adminConnection)
		{
			Attribute = ProfileAttribute.Custom5;
		}
	}
}
