/*
 * Binds the shared parent lookup logic to Custom6, so every search and fetch runs against that
 * profile attribute.
 */
using IManage;
using VelteTix.Core;
using VelteTix.Worksite.Domain;

namespace VelteTix.Worksite.Services
{
    public class Custom6LookupService : CustomParentLookupServiceBase, ICustom6LookupService
    {
        public Custom6LookupService(IWorksiteConnectionFactory connectionFactory)
            : base(connectionFactory, ProfileAttribute.Custom6)
        {
        }
    }
}
