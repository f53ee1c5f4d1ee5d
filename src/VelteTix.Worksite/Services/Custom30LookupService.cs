/*
 * Child lookup: parents are found under Custom29, which is given to the base here, and children
 * come from their child lists.
 */
using IManage;
using VelteTix.Core;
using VelteTix.Worksite.Domain;

namespace VelteTix.Worksite.Services
{
    public class Custom30LookupService : CustomChildLookupServiceBase, ICustom30LookupService
    {
        public Custom30LookupService(IWorksiteConnectionFactory connectionFactory)
            : base(connectionFactory, ProfileAttribute.Custom29)
        {
        }
    }
}
