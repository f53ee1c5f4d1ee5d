/*
 * Binds the shared parent lookup logic to Custom1, so every search and fetch targets that profile
 * attribute.
 */
using VelteTix.Worksite.Domain;

namespace VelteTix.Worksite.Services
{
    public class Custom1LookupService : CustomParentLookupServiceBase, ICustom1LookupService
    {
        public Custom1LookupService(IWorksiteConnectionFactory connectionFactory)
            : base(connectionFactory, ProfileAttribute.Custom1)
        {
        }
    }
}
