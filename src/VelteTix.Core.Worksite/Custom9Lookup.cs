/*
 * Binds the shared parent-lookup behaviour of CustomParentLookupBase to the Custom9 profile
 * attribute, the same whether or not an admin connection is supplied.
 */
using VelteTix.Core.Worksite.Domain;

namespace VelteTix.Core.Worksite
{
	public class Custom9Lookup : CustomParentLookupBase, ICustom9Lookup
	{
		public Custom9Lookup(IWorksiteConnection connection) : base(connection)
		{
			Attribute = ProfileAttribute.Custom9;
		}

		public Custom9Lookup(IWorksiteConnection connection, IWorksiteAdminConnection adminConnection) : base(connection, adminConnection)
		{
			Attribute = ProfileAttribute.Custom9;
		}
	}
}
