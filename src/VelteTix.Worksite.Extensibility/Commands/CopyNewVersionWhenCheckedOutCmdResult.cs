/*
 * Result returned by the copy-new-version command's Execute, with a cancel flag.
 */
using IManage;

namespace VelteTix.Worksite.Extensibility.Commands
{
    public class CopyNewVersionWhenCheckedOutCmdResult
    {
        public string NewDocumentId { get; set; }
        public bool Cancel { get; set; }
    }
}
