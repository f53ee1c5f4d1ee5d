/*
 * A document class node in a tree: Parent links upward and SubClasses downward, and callers can
 * set both.
 */
using System.Collections.Generic;

namespace VelteTix.Worksite.Domain
{
    public interface IDocumentClass
    {
        string Id { get; set; }
        string Name { get; set; }
        string Description { get; set; }
        IDocumentClass Parent { get; set; }
        bool SubClassRequired { get; set; }
        IList<IDocumentClass> SubClasses { get; set; }
    }
}
