/*
 * Plain settings holder for the importer with dialog: file name, profile attribute values, parent
 * window handle and default location, all freely settable.
 */
using System.Collections.Generic;
using VelteTix.Core;
using VelteTix.Worksite.Domain;

namespace VelteTix.Worksite.Extensibility.Services
{
    public class DocumentImporterWithDialogSettings : IDocumentImporterWithDialogSettings
    {
        public string FileName { get; set; }
        public Dictionary<ProfileAttribute, object> ProfileAttributes { get; set; }
        public int WindowHandle { get; set; }
        public string DefaultLocation { get; set; }

        /// <summary>
        /// Returns this instance's ToJson output as its text form.
        /// </summary>
        public override string ToString()
        {
            return this.ToJson();
        }
    }

}
