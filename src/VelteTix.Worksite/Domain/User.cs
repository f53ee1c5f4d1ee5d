/*
 * Copies an IManage user's name, full name, domain, five email addresses, phone, extension, fax,
 * mobile, pager, location, other and three custom values into settable properties; ToString shows
 * the name and then the full name in angle brackets.
 */
namespace VelteTix.Worksite.Domain
{
	using IManage;

	public class User : IUser
	{
		/// <summary>
		/// Each value is read once here, so later changes to the source user do not show up in this
		/// object.
		/// </summary>
		public User(INRTUser user)
		{
			Custom1 = user.Custom1;
			Custom2 = user.Custom2;
			Custom3 = user.Custom3;
			DomainName = user.DomainName;
			Email = user.Email;
			Email2 = user.Email2;
			Email3 = user.Email3;
			Email4 = user.Email4;
			Email5 = user.Email5;
			Extension = user.Extension;
			Fax = user.Fax;
			FullName = user.FullName;
			Name = user.Name;
			Location = user.Location;
			Mobile = user.Mobile;
			Other = user.Other;
			Pager = user.Pager;
			Phone = user.Phone;
		}

		public string Name { get; set; }
		public string FullName { get; set; }
		public string DomainName { get; set; }
		public string Email { get; set; }
		public string Email2 { get; set; }
		public string Email3 { get; set; }
		public string Email4 { get; set; }
		public string Email5 { get; set; }
		public string Extension { get; set; }
		public string Fax { get; set; }
		public string Location { get; set; }
		public string Mobile { get; set; }
		public string Other { get; set; }
		public string Pager { get; set; }
		public string Phone { get; set; }
		public string Custom1 { get; set; }
		public string Custom2 { get; set; }
		public string Custom3 { get; set; }

		public override string ToString()
		{
			return string.Format("{0} <{1}>", Name, FullName);
		}
	}
}
