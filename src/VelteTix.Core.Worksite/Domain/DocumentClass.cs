namespace VelteTix.Core.Worksite.Domain
{
/// <summary>
/// Document classification entity used to define a document's class.
/// </summary>
public class DocumentClass : IDocumentClass
    {
        private string _id;
        private string _name;
        private string _description;
        private IDocumentClass _parent;
        private bool _subClassRequired;

        /// <summary>
        /// Initializes a new instance of the <see cref="DocumentClass"/> class.
        /// </summary>
        /// <param name="docClass">The doc class.</param>
        public DocumentClass(IManage.IManDocumentClass docClass)
        {
            // Id and Name come straight from the document class; Description may be empty.
            Id = docClass.ID;
            Name = docClass.Name;
            Description = docClass.Description;
            SubClassRequired = docClass.SubClassRequired;
            // Each parent is wrapped recursively, so the whole chain of parent classes is copied
            // up to the top-level class, which has no parent.
            if (null != docClass.Parent)
                Parent = new DocumentClass(docClass.Parent);
        }

        /// <summary>
        /// Gets or sets the ID.
        /// </summary>
        /// <value>The ID.</value>
        public string Id
        {
            get { return _id; }
            set { _id = value; }
        }

        /// <summary>
        /// Gets or sets the name.
        /// </summary>
        /// <value>The name.</value>
        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        /// <summary>
        /// Gets or sets the description.
        /// </summary>
        /// <value>The description.</value>
        public string Description
        {
            get { return _description; }
            set { _description = value; }
        }

        /// <summary>
        /// Gets or sets the parent.
        /// </summary>
        /// <value>The parent.</value>
        public IDocumentClass Parent
        {
            get { return _parent; }
            set { _parent = value; }
        }

        /// <summary>
        /// Gets or sets a value indicating whether [sub class required].
        /// </summary>
        /// <value><c>true</c> if [sub class required]; otherwise, <c>false</c>.</value>
        public bool SubClassRequired
        {
            // True means documents in this class must also be given a subclass.
            get { return _subClassRequired; }
            set { _subClassRequired = value; }
        }

        /// <summary>
        /// Returns a <see cref="System.String" /> that represents this instance.
        /// </summary>
        /// <returns>A <see cref="System.String" /> that represents this instance.</returns>
        public override string ToString()
        {
            return this.ToJson();
        }
    }
}
