using System.Xml.Serialization;

namespace VelteTix.Core.ComInteropServices
{
	/// <summary>
    /// Represents a COM object's method.  The values of the properties are COM naming values. They
    /// are not type/name normalized.
	/// </summary>
	public class MethodInformation
	{
		/// <summary>
		/// Gets or sets the name of the method.
		/// </summary>
		/// <value>
		///	The name of the method.
		/// </value>
		public string Name { get; set; }
		
		/// <summary>
		/// Gets or sets the documentation.
		/// </summary>
		/// <value>
		/// The documentation.
		/// </value>
		public string Documentation { get; set; }

		/// <summary>
		/// Gets or sets the type of the method.
		/// </summary>
		/// <value>
		/// The type of the method.
		/// </value>
		public MethodType MethodType { get; set; }
	}
}
