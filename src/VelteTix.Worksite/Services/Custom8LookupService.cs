/*
 * Binds the shared parent lookup logic to Custom8, so every search and fetch runs against that
 * profile attribute.
 */
using IManage;
using VelteTix.Core;
using VelteTix.Worksite.Domain;

namespace VelteTix.Worksite.Services
{
    public class Custom8LookupService : CustomParentLookupServiceBase, ICustom8LookupService
    {
        public Custom8LookupService(IWorksiteConnectionFactory connectionFactory)
            : base(connectionFactory, ProfileAttribute.Custom8)
        {
        }
    }
}
