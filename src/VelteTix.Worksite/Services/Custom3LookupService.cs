/*
 * Binds the shared parent lookup logic to Custom3, so every search and fetch targets that profile
 * attribute.
 */
using VelteTix.Worksite.Domain;

namespace VelteTix.Worksite.Services
{
    public class Custom3LookupService : CustomParentLookupServiceBase, ICustom3LookupService
    {
        public Custom3LookupService(IWorksiteConnectionFactory connectionFactory)
            : base(connectionFactory, ProfileAttribute.Custom3)
        {
        }
    }
}
