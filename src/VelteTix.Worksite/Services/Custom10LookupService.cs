/*
 * Binds the shared parent lookup logic to the Custom10 profile attribute, so every search and
 * fetch targets its values.
 */
using IManage;
using VelteTix.Core;
using VelteTix.Worksite.Domain;

namespace VelteTix.Worksite.Services
{
    public class Custom10LookupService : CustomParentLookupServiceBase, ICustom10LookupService
    {
        public Custom10LookupService(IWorksiteConnectionFactory connectionFactory)
            : base(connectionFactory, ProfileAttribute.Custom10)
        {
        }
    }
}
