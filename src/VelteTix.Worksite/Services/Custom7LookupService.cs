/*
 * Binds the shared parent lookup logic to Custom7, so every search and fetch runs against that
 * profile attribute.
 */
using IManage;
using VelteTix.Core;
using VelteTix.Worksite.Domain;

namespace VelteTix.Worksite.Services
{
    public class Custom7LookupService : CustomParentLookupServiceBase, ICustom7LookupService
    {
        public Custom7LookupService(IWorksiteConnectionFactory connectionFactory)
            : base(connectionFactory, ProfileAttribute.Custom7)
        {
        }
    }
}
