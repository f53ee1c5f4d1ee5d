/*
 * A user's account and contact details, all held as strings: names and domain, up to five email
 * addresses, several phone numbers, location and three custom values.
 */
namespace VelteTix.Core.Worksite.Domain {
	public interface IUser {
		string Name { get; set; }
		string FullName { get; set; }
		string DomainName { get; set; }
		string Email { get; set; }
		string Email2 { get; set; }
		string Email3 { get; set; }
		string Email4 { get; set; }
		string Email5 { get; set; }
		string Extension { get; set; }
		string Fax { get; set; }
		string Location { get; set; }
		string Mobile { get; set; }
		string Other { get; set; }
		string Pager { get; set; }
		string Phone { get; set; }
		string Custom1 { get; set; }
		string Custom2 { get; set; }
		string Custom3 { get; set; }
	}
}
