/*
 * Copies the ID, name, description, enabled flag and type of an IManage custom attribute into a
 * settable object, whose ToString shows the name and then the description in angle brackets.
 */
namespace VelteTix.Worksite.Domain
{
	using IManage;

	public class CustomAttribute : ICustomAttribute
	{
		public CustomAttribute()
		{
		}

		public CustomAttribute(IManCustomAttribute worksiteAttribute)
		{
			this.Id = worksiteAttribute.ID;
			this.Name = worksiteAttribute.Name;
			this.Description = worksiteAttribute.Description;
			this.Enabled = worksiteAttribute.Enabled;
			// The cast works on the underlying number, so Type gets whichever ProfileAttribute
			// member has the same numeric value.
			this.Type = (ProfileAttribute)worksiteAttribute.Type;
		}

		public string Id { get; set; }
		public string Name { get; set; }
		public string Description { get; set; }
		public bool Enabled { get; set; }
		public ProfileAttribute Type { get; set; }

		public override string ToString()
		{
			return string.Format("{0} <{1}>", Name, Description);
		}
	}
}
