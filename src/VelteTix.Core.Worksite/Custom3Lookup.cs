/*
 * Binds the shared parent-lookup behaviour of CustomParentLookupBase to the Custom3 profile
 * attribute, the same whether or not an admin connection is supplied.
 */
using VelteTix.Core.Worksite.Domain;

namespace VelteTix.Core.Worksite
{
	public class Custom3Lookup : CustomParentLookupBase, ICustom3Lookup
	{
		public Custom3Lookup(IWorksiteConnection connection) : base(connection)
		{
			Attribute = ProfileAttribute.Custom3;
		}

		public Custom3Lookup(IWorksiteConnection connection, IWorksiteAdminConnection adminConnection) : base(connection, adminConnection)
		{
			Attribute = ProfileAttribute.Custom3;
		}
	}
}
