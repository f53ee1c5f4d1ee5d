/*
 * Binds the shared parent-lookup behaviour of CustomParentLookupBase to the Custom8 profile
 * attribute, the same whether or not an admin connection is supplied.
 */
using VelteTix.Core.Worksite.Domain;

namespace VelteTix.Core.Worksite
{
	public class Custom8Lookup : CustomParentLookupBase, ICustom8Lookup
	{
		public Custom8Lookup(IWorksiteConnection connection) : base(connection)
		{
			Attribute = ProfileAttribute.Custom8;
		}

		public Custom8Lookup(IWorksiteConnection connection, IWorksiteAdminConnection adminConnection) : base(connection, adminConnection)
		{
			Attribute = ProfileAttribute.Custom8;
		}
	}
}
