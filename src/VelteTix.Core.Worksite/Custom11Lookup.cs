/*
 * Binds the shared parent-lookup behaviour of CustomParentLookupBase to the Custom11 profile
 * attribute, the same whether or not an admin connection is supplied.
 */
using VelteTix.Core.Worksite.Domain;

namespace VelteTix.Core.Worksite
{
	public class Custom11Lookup : CustomParentLookupBase, ICustom11Lookup
	{
		public Custom11Lookup(IWorksiteConnection connection) : base(connection)
		{
			Attribute = ProfileAttribute.Custom11;
		}

		public Custom11Lookup(IWorksiteConnection connection, IWorksiteAdminConnection adminConnection) : base(connection, adminConnection)
		{
			Attribute = ProfileAttribute.Custom11;
		}
	}
}
