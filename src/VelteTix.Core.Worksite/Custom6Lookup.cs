/*
 * Binds the shared parent-lookup behaviour of CustomParentLookupBase to the Custom6 profile
 * attribute, the same whether or not an admin connection is supplied.
 */
using VelteTix.Core.Worksite.Domain;

namespace VelteTix.Core.Worksite
{
	public class Custom6Lookup : CustomParentLookupBase, ICustom6Lookup
	{
		public Custom6Lookup(IWorksiteConnection connection) : base(connection)
		{
			Attribute = ProfileAttribute.Custom6;
		}

		public Custom6Lookup(IWorksiteConnection connection, IWorksiteAdminConnection adminConnection) : base(connection, adminConnection)
		{
			Attribute = ProfileAttribute.Custom6;
		}
	}
}
