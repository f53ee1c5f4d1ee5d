/*
 * Copies the ID, name, description and application extension of an IManage document type; ToString
 * shows the name and then the description in angle brackets.
 */
namespace VelteTix.Worksite.Domain
{
	using IManage;

	public class DocumentType : IDocumentType
	{
		public DocumentType(IManDocumentType docType)
		{
			this.Id = docType.ID;
			this.Name = docType.Name;
			this.Description = docType.Description;
			this.ApplicationExtension = docType.ApplicationExtension;
		}

		public string Id { get; set; }
		public string Name { get; set; }
		public string Description { get; set; }
		public string ApplicationExtension { get; set; }

		public override string ToString()
		{
			return string.Format("{0} <{1}>", Name, Description);
		}
	}
}
