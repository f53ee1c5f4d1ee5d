/*
 * Binds the shared parent lookup logic to Custom9, so every search and fetch targets that profile
 * attribute.
 */
using VelteTix.Worksite.Domain;

namespace VelteTix.Worksite.Services
{
    public class Custom9LookupService : CustomParentLookupServiceBase, ICustom9LookupService
    {
        public Custom9LookupService(IWorksiteConnectionFactory connectionFactory)
            : base(connectionFactory, ProfileAttribute.Custom9)
        {
        }
    }
}
