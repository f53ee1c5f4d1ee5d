/*
 * Result of the enhanced file save command: the new document id and a cancel flag.
 */
using VelteTix.Core;

namespace VelteTix.Worksite.Extensibility.Commands
{
    public class EnhancedFileSaveCmdResult
    {
        /// <summary>
        /// Id of save
        /// </summary>
        public string NewDocumentId { get; set; }
        public bool Cancel { get; set; }

        /// <summary>
        /// Returns whatever ToJson produces for this result.
        /// </summary>
        public override string ToString()
        {
            return this.ToJson();
        }
    }
}
