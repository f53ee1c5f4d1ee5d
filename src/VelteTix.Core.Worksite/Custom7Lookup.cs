/*
 * Binds the shared parent-lookup behaviour of CustomParentLookupBase to the Custom7 profile
 * attribute, the same whether or not an admin connection is supplied.
 */
using VelteTix.Core.Worksite.Domain;

namespace VelteTix.Core.Worksite
{
	public class Custom7Lookup : CustomParentLookupBase, ICustom7Lookup
	{
		public Custom7Lookup(IWorksiteConnection connection) : base(connection)
		{
			Attribute = ProfileAttribute.Custom7;
		}

		public Custom7Lookup(IWorksiteConnection connection, IWorksiteAdminConnection adminConnection) : base(connection, adminConnection)
		{
			Attribute = ProfileAttribute.Custom7;
		}
	}
}
