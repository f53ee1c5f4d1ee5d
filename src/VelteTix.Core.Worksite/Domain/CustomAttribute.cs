/*
 * Holds a custom attribute's id, name, description, enabled flag and profile type, set directly or
 * copied once from a library attribute; ToString renders JSON.
 */
using System;

namespace VelteTix.Core.Worksite.Domain
{
    public class CustomAttribute : ICustomAttribute
    {
        #region Implementation of ICustomAttribute

        public CustomAttribute() { }

        public CustomAttribute(IManage.IManCustomAttribute worksiteAttribute)
        {
            Id = worksiteAttribute.ID;
            Name = worksiteAttribute.Name;
            Description = worksiteAttribute.Description;
            Enabled = worksiteAttribute.Enabled;
            // The library type is cast straight to ProfileAttribute, so the numeric values of both
            // enums must line up.
            Type = (ProfileAttribute)worksiteAttribute.Type;
        }

        public string Id { get; set; }

        public string Name { get; set; }

        public string Description { get; set; }

        public bool Enabled { get; set; }

        public ProfileAttribute Type { get; set; }

        #endregion

        public override string ToString()
        {
            return this.ToJson();
        }
    }
}
