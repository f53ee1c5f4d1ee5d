/*
 * Binds the shared parent-lookup behaviour of CustomParentLookupBase to the Custom12 profile
 * attribute, the same whether or not an admin connection is supplied.
 */
using VelteTix.Core.Worksite.Domain;

namespace VelteTix.Core.Worksite
{
	public class Custom12Lookup : CustomParentLookupBase, ICustom12Lookup
	{
		public Custom12Lookup(IWorksiteConnection connection) : base(connection)
		{
			Attribute = ProfileAttribute.Custom12;
		}

		public Custom12Lookup(IWorksiteConnection connection, IWorksiteAdminConnection adminConnection) : base(connection, adminConnection)
		{
			Attribute = ProfileAttribute.Custom12;
		}
	}
}
