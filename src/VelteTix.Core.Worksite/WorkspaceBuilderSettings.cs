/*
 * Settings for building a workspace; the constructor defaults Visibility to Public and starts
 * ProfileAttributes empty, so callers can add entries without a null check.
 */
using System.Collections.Generic;
using VelteTix.Core.Worksite.Domain;

namespace VelteTix.Core.Worksite
{
    public class WorkspaceBuilderSettings : IWorkspaceBuilderSettings
    {
        public WorkspaceBuilderSettings()
        {
            Visibility = SecurityType.Public;
            ProfileAttributes = new Dictionary<ProfileAttribute, string>();
        }

        public string DatabaseName { get; set; }

        public string Name { get; set; }

        public string Description { get; set; }

        public string OwnerId { get; set; }

        public SecurityType Visibility { get; set; }

        /// <summary>
        /// Keyed by attribute, so each profile attribute holds at most one value.
        /// </summary>
        public Dictionary<ProfileAttribute, string> ProfileAttributes { get; set; }

        public string TemplateId { get; set; }
    }
}
