/*
 * Binds the shared parent lookup logic to Custom4, so every search and fetch runs against that
 * profile attribute.
 */
using IManage;
using VelteTix.Core;
using VelteTix.Worksite.Domain;

namespace VelteTix.Worksite.Services
{
    public class Custom4LookupService : CustomParentLookupServiceBase, ICustom4LookupService
    {
        public Custom4LookupService(IWorksiteConnectionFactory connectionFactory)
            : base(connectionFactory, ProfileAttribute.Custom4)
        {
        }
    }
}
