/*
 * Binds the shared parent lookup logic to Custom5, so every search and fetch targets that profile
 * attribute.
 */
using VelteTix.Worksite.Domain;

namespace VelteTix.Worksite.Services
{
    public class Custom5LookupService : CustomParentLookupServiceBase, ICustom5LookupService
    {
        public Custom5LookupService(IWorksiteConnectionFactory connectionFactory)
            : base(connectionFactory, ProfileAttribute.Custom5)
        {
        }
    }
}
