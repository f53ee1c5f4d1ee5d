/*
 * Binds the shared parent-lookup behaviour of CustomParentLookupBase to the Custom29 profile
 * attribute, the same whether or not an admin connection is supplied.
 */
using VelteTix.Core.Worksite.Domain;

namespace VelteTix.Core.Worksite
{
	public class Custom29Lookup : CustomParentLookupBase, ICustom29Lookup
	{
		public Custom29Lookup(IWorksiteConnection connection) : base(connection)
		{
			Attribute = ProfileAttribute.Custom29;
		}

		public Custom29Lookup(IWorksiteConnection connection, IWorksiteAdminConnection adminConnection) : base(connection, adminConnection)
		{
			Attribute = ProfileAttribute.Custom29;
		}
	}
}
