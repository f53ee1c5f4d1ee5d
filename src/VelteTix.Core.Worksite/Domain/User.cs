namespace VelteTix.Core.Worksite.Domain
{
/// <summary>
/// This class represents a domain object for WorkSite users
/// </summary>
public class User : IUser
    {
        /// <summary>
        /// Every field is filled from the user object in the constructor; there is no parameterless
        /// constructor, so a User always comes from a live user.
        /// </summary>
        private string _name;
        private string _fullName;
        private string _domainName;
        private string _email;
        private string _email2;
        private string _email3;
        private string _email4;
        private string _email5;
        private string _extension;
        private string _fax;
        private string _location;
        private string _mobile;
        private string _other;
        private string _pager;
        private string _phone;
        private string _custom1;
        private string _custom2;
        private string _custom3;

        /// <summary>
        /// Initializes a new instance of the <see cref="User"/> class.
        /// </summary>
        /// <param name="user">The user.</param>
        public User(IManage.INRTUser user)
        {
            // Only three custom columns are mapped; the user's other custom values are not copied.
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
            // Name is the login name and FullName the display name; both are kept because lookups
            // use one and display uses the other.
            Name = user.Name;
            Location = user.Location;
            Mobile = user.Mobile;
            Other = user.Other;
            Pager = user.Pager;
            Phone = user.Phone;
        }

        /// <summary>
        /// Gets or sets the user's domain name.
        /// </summary>
        /// <value>The name.</value>
        public string Name
        {
            // The property is set only from the user object's Name, so it holds the login name the
            // summary refers to.
            get { return _name; }
            set { _name = value; }
        }

        /// <summary>
        /// Gets or sets the name of the new user while creating the new user.
        /// </summary>
        /// <value>The full name of the user.</value>
        public string FullName
        {
            get { return _fullName; }
            set { _fullName = value; }
        }

        /// <summary>
        /// Gets or sets the domain in which the user logs on.
        /// </summary>
        /// <value>The name of the domain.</value>
        public string DomainName
        {
            get { return _domainName; }
            set { _domainName = value; }
        }

        /// <summary>
        /// Gets or sets the primary user's email.
        /// </summary>
        /// <value>The email.</value>
        public string Email
        {
            get { return _email; }
            set { _email = value; }
        }

        /// <summary>
        /// Gets or sets the user's secondary email address.
        /// </summary>
        /// <value>The email2.</value>
        public string Email2
        {
            get { return _email2; }
            set { _email2 = value; }
        }

        /// <summary>
        /// Gets or sets the user's tertiary email address.
        /// </summary>
        /// <value>The email3.</value>
        public string Email3
        {
            get { return _email3; }
            set { _email3 = value; }
        }

        /// <summary>
        /// Gets or sets the user's fourth email address.
        /// </summary>
        /// <value>The email4.</value>
        public string Email4
        {
            get { return _email4; }
            set { _email4 = value; }
        }

        /// <summary>
        /// Gets or sets the user's fifth email address.
        /// </summary>
        /// <value>The email5.</value>
        public string Email5
        {
            get { return _email5; }
            set { _email5 = value; }
        }

        /// <summary>
        /// Gets or sets the office phone extension.
        /// </summary>
        /// <value>The extension.</value>
        public string Extension
        {
            get { return _extension; }
            set { _extension = value; }
        }

        /// <summary>
        /// Gets or sets the fax number.
        /// </summary>
        /// <value>The fax.</value>
        public string Fax
        {
            get { return _fax; }
            set { _fax = value; }
        }

        /// <summary>
        /// Gets or sets the user's work location.
        /// </summary>
        /// <value>The location.</value>
        public string Location
        {
            get { return _location; }
            set { _location = value; }
        }

        /// <summary>
        /// Gets or sets the cellular phone number.
        /// </summary>
        /// <value>The mobile.</value>
        public string Mobile
        {
            get { return _mobile; }
            set { _mobile = value; }
        }

        /// <summary>
        /// Gets or sets the other.
        /// </summary>
        /// <value>The other.</value>
        public string Other
        {
            get { return _other; }
            set { _other = value; }
        }

        /// <summary>
        /// Gets or sets the pager number.
        /// </summary>
        /// <value>The pager.</value>
        public string Pager
        {
            get { return _pager; }
            set { _pager = value; }
        }

        /// <summary>
        /// Gets or sets the office phone number.
        /// </summary>
        /// <value>The phone.</value>
        public string Phone
        {
            get { return _phone; }
            set { _phone = value; }
        }

        /// <summary>
        /// Gets or sets the contents of the first custom column for this user.
        /// </summary>
        /// <value>The custom1.</value>
        public string Custom1
        {
            get { return _custom1; }
            set { _custom1 = value; }
        }

        /// <summary>
        /// Gets or sets the contents of the second custom column.
        /// </summary>
        /// <value>The custom2.</value>
        public string Custom2
        {
            get { return _custom2; }
            set { _custom2 = value; }
        }

        /// <summary>
        /// Gets or sets the contents of the third custom column.
        /// </summary>
        /// <value>The custom3.</value>
        public string Custom3
        {
            get { return _custom3; }
            set { _custom3 = value; }
        }

        /// <summary>
        /// Converts to string.
        /// </summary>
        /// <returns>System.String.</returns>
        public override string ToString()
        {
            // ToJson serialises the copied values, so all eighteen fields appear in the string
            // form.
            return this.ToJson();
        }
    }
}
