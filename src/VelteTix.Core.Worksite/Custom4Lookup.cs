/*
 * Binds the shared parent-lookup behaviour of CustomParentLookupBase to the Custom4 profile
 * attribute, the same whether or not an admin connection is supplied.
 */
using VelteTix.Core.Worksite.Domain;

namespace VelteTix.Core.Worksite
{
	public class Custom4Lookup : CustomParentLookupBase, ICustom4Lookup
	{
		public Custom4Lookup(IWorksiteConnection connection) : base(connection)
		{
			Attribute = ProfileAttribute.Custom4;
		}

		public Custom4Lookup(IWorksiteConnection connection, IWorksiteAdminConnection adminConnection) : base(connection, adminConnection)
		{
			Attribute = ProfileAttribute.Custom4;
		}
	}
}
