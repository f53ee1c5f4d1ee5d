using System.Collections.Generic;
using VelteTix.Core.Worksite.Domain;

namespace VelteTix.Core.Worksite
{
	/// <summary>
	/// Represents a manifest for importing a new document into worksite
	/// </summary>
	public class DocumentImporterSettings : IDocumentImporterSettings
	{
		public string DatabaseName { get; set; }
		public string FileName { get; set; }
		public string AppName { get; set; }
		public string CheckInComment { get; set; }
		/// <summary>
		/// Unlike NewDocumentProfile, no default is set here, so this takes the enum's zero value
		/// unless assigned.
		/// </summary>
		public SecurityType DefaultVisibility { get; set; }
		/// <summary>
		/// Not initialised; stays null until a caller assigns a dictionary.
		/// </summary>
		public Dictionary<ProfileAttribute, object> ProfileAttributes { get; set; }
		public string TargetFolderId { get; set; }
	}
}
