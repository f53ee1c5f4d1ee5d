/*
 * Child lookup: the base finds parents under Custom1, which is passed here, and then reads their
 * child lists.
 */
using VelteTix.Worksite.Domain;

namespace VelteTix.Worksite.Services
{
    public class Custom2LookupService : CustomChildLookupServiceBase, ICustom2LookupService
    {
        public Custom2LookupService(IWorksiteConnectionFactory connectionFactory)
            : base(connectionFactory, ProfileAttribute.Custom1)
        {
        }
    }
}
