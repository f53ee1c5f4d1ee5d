/*
 * Copies a library document type's id, name, description and application extension into settable
 * properties at construction; ToString renders JSON.
 */
namespace VelteTix.Core.Worksite.Domain
{
	public class DocumentType : IDocumentType
	{
		#region Implementation of IDocumentType

		public DocumentType(IManage.IManDocumentType docType)
		{
			Id = docType.ID;
			Name = docType.Name;
			Description = docType.Description;
			ApplicationExtension = docType.ApplicationExtension;
		}

		public string Id { get; set; }

		public string Name { get; set; }

		public string Description { get; set; }

		public string ApplicationExtension { get; set; }

		#endregion

		public override string ToString()
		{
			return this.ToJson();
		}
	}
}
