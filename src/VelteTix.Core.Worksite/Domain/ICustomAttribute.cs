namespace VelteTix.Core.Worksite.Domain {
	/// <summary>
	/// Workspace and Document Custom Attribute
	/// </summary>
	public interface ICustomAttribute {
		string Id { get; set; }
		string Name { get; set; }
		string Description { get; set; }
		bool Enabled { get; set; }
		/// <summary>
		/// The type is one of the ProfileAttribute values, tying the custom attribute to a profile
		/// field.
		/// </summary>
		ProfileAttribute Type { get; set; }
	}
}
