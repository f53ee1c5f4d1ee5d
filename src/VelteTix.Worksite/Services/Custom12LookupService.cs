/*
 * Binds the shared parent lookup logic to Custom12, so every search and fetch targets that profile
 * attribute.
 */
using VelteTix.Worksite.Domain;

namespace VelteTix.Worksite.Services
{
    public class Custom12LookupService : CustomParentLookupServiceBase, ICustom12LookupService
    {
        public Custom12LookupService(IWorksiteConnectionFactory connectionFactory)
            : base(connectionFactory, ProfileAttribute.Custom12)
        {
        }
    }
}
