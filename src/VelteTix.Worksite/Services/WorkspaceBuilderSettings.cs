using System.Collections.Generic;
using VelteTix.Worksite.Domain;

namespace VelteTix.Worksite.Services
{
    /// <summary>
    /// Input for WorkspaceBuilderService.Execute. DatabaseName is required, and ProfileAttributes
    /// must be set before the builder enumerates it.
    /// </summary>
    public class WorkspaceBuilderSettings
    {
        public WorkspaceBuilderSettings()
        {
            // New settings default to public visibility unless the caller changes it.
            Visibility = SecurityType.Public;
        }

        public string DatabaseName { get; set; }

        public string Name { get; set; }

        public string Description { get; set; }

        public string OwnerId { get; set; }

        /// <summary>
        /// The visibility of the workspace to all users.
        /// </summary>
        public SecurityType Visibility { get; set; }

        public Dictionary<ProfileAttribute, string> ProfileAttributes { get; set; }

        /// <summary>
        /// The 40-character GUID of a Worksite workspace or tab.
        /// 
        /// This is the same as the ObjectID/WSID of an IManObject object.
        /// </summary>
        public string TemplateId { get; set; }

        /// <summary>
        /// Used for debug logging. ProfileAttributes is not included in the output.
        /// </summary>
        public override string ToString()
        {
            return string.Format(
                "DatabaseName: {0}, Name: {1}, Description: {2}, OwnerId: {3}, Visibility: {4}, TemplateId: {5}",
                DatabaseName,
                Name,
                Description,
                OwnerId,
                Visibility,
                TemplateId
                );
        }
    }
}
