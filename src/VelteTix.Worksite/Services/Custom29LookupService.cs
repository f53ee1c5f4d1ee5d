/*
 * Binds the shared parent lookup logic to Custom29, so every search and fetch targets that profile
 * attribute.
 */
using VelteTix.Worksite.Domain;

namespace VelteTix.Worksite.Services
{
    public class Custom29LookupService : CustomParentLookupServiceBase, ICustom29LookupService
    {
        public Custom29LookupService(IWorksiteConnectionFactory connectionFactory)
            : base(connectionFactory, ProfileAttribute.Custom29)
        {
        }
    }
}
