#region Using directives

using System.ComponentModel;

#endregion

namespace VelteTix.Worksite.Domain
{
    /// <summary>
    ///     Interface for dec the custom attributes
    /// </summary>
    public interface ICustomAttribute
    {
        /// <summary>
        ///     Gets Id for custom attribute
        /// </summary>
        string Id { get; set; }

        /// <summary>
        ///     Gets name of the custom attribute
        /// </summary>
        string Name { get; set; }

        /// <summary>
        ///     Gets the description in the special cases
        /// </summary>
        string Description { get; set; }

        /// <summary>
        ///     Gets whether in attribute is active or not
        /// </summary>
        [DefaultValue(true)]
        bool Enabled { get; set; }

        /// <summary>
        ///     Gets the type which holds the enum
        /// </summary>
        ProfileAttribute Type { get; set; }
    }
}
