/*
 * Builds a document class together with its parent chain and its tree of subclasses from IManage.
 * The public wrapping constructor builds a separate parent object, while each subclass gets the
 * instance under construction as its known parent, so all subclasses link back to that same
 * object. If the subclass lookup fails, the error is swallowed and SubClasses stays null, and the
 * COM collection is released either way.
 */
namespace VelteTix.Worksite.Domain
{
	using System;
	using System.Collections.Generic;
	using System.Runtime.InteropServices;

	using IManage;

	public class DocumentClass : IDocumentClass
	{
		public DocumentClass()
		{
		}

		public DocumentClass(IManDocumentClass docClass)
			: this(docClass, null)
		{
		}

		private DocumentClass(IManDocumentClass docClass, DocumentClass knownParent)
		{
			this.Id = docClass.ID;
			this.Name = docClass.Name;
			this.Description = docClass.Description;
			this.SubClassRequired = docClass.SubClassRequired;

			if (knownParent != null)
			{
				this.Parent = knownParent;
			}
			else if (docClass.Parent != null)
			{
				this.Parent = new DocumentClass(docClass.Parent);
			}

			IManDocumentClasses subClasses = null;

			try
			{
				subClasses = docClass.GetSubClasses("", imSearchAttributeType.imType, true);

				// SubClasses stays null, not an empty list, when there are no subclasses.
				if (subClasses.Count > 0)
				{
					this.SubClasses = new List<IDocumentClass>();

					foreach (IManDocumentClass subclass in subClasses)
					{
						this.SubClasses.Add(new DocumentClass(subclass, this));
					}
				}
			}
			catch (Exception)
			{
				// ignored
			}
			finally
			{
				if (subClasses != null && Marshal.IsComObject(subClasses))
				{
					Marshal.FinalReleaseComObject(subClasses);
				}
			}
		}

		public string Id { get; set; }
		public string Name { get; set; }
		public string Description { get; set; }
		public IDocumentClass Parent { get; set; }
		public bool SubClassRequired { get; set; }
		public IList<IDocumentClass> SubClasses { get; set; }

		public override string ToString()
		{
			return string.Format("{0} <{1}>", Name, Description);
		}
	}
}
