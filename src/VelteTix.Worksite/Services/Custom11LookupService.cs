/*
 * Binds the shared parent lookup logic to Custom11, so every search and fetch targets that profile
 * attribute.
 */
using IManage;
using VelteTix.Worksite.Domain;

namespace VelteTix.Worksite.Services
{
    public class Custom11LookupService : CustomParentLookupServiceBase, ICustom11LookupService
    {
        public Custom11LookupService(IWorksiteConnectionFactory connectionFactory)
            : base(connectionFactory, ProfileAttribute.Custom11)
        {
        }
    }
}
