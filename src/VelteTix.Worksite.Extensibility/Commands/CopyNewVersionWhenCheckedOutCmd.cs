using VelteTix.Core;
using VelteTix.Worksite.Extensibility.Commands.Base;
using IMANEXTLib;
using IManage;

namespace VelteTix.Worksite.Extensibility.Commands
{
    /// <summary>
    /// Executes with CopyNewVersionWhenCheckedOutCmdSettings and returns a
    /// CopyNewVersionWhenCheckedOutCmdResult; the class's Execute override is in
    /// CopyNewVersionWhenCheckedOutCmd.Execute.cs.
    /// </summary>
    public interface ICopyNewVersionWhenCheckedOutCmd
        : IExtensibilityCommand<CopyNewVersionWhenCheckedOutCmdSettings, CopyNewVersionWhenCheckedOutCmdResult>
    {
    }
}

namespace VelteTix.Worksite.Extensibility.Commands
{
    /// <summary>
    /// New Version Dialog
    /// </summary>
    public partial class CopyNewVersionWhenCheckedOutCmd
        : ExtensibilityCommandBase<CopyNewVersionWhenCheckedOutCmdSettings, CopyNewVersionWhenCheckedOutCmdResult>
        , ICopyNewVersionWhenCheckedOutCmd
    {
        /// <summary>
        /// Initializes a new instance of the CopyNewVersionWhenCheckedOutCmd class.
        /// </summary>
        /// <param name="connectionFactory">Worksite connection factory</param>
        public CopyNewVersionWhenCheckedOutCmd(IWorksiteConnectionFactory connectionFactory)
            : base(connectionFactory)
        {
        }

        #region Methods
        /// <summary>
        /// Given a document, populate the settings bag with audit and security acls
        /// </summary>
        /// <param name="usrgrpDlg">user group security dialog</param>
        /// <param name="doc">matter doc</param>
        private static void SetUserAndGroupSecurityAcls(IUsrGrpSecurityDlg usrgrpDlg, IManDocument doc)
        {
            // One counter indexes both the user arrays and then the group arrays, so it must be
            // reset before the group loop starts.
            int aclCount = 0;

            IManUserACLs userACLs = doc.Security.UserACLs;
            if (userACLs != null)
            {
                // The arrays are sized from Count and filled in the same pass, so name and right
                // at the same index always describe one ACL entry.
                string[] users = new string[userACLs.Count];
                imAccessRight[] userRights = new imAccessRight[userACLs.Count];
                foreach (IManUserACL acl in userACLs)
                {
                    users[aclCount] = acl.User.Name;
                    userRights[aclCount] = acl.Right;
                    aclCount++;
                }
                // Names and rights are assigned as parallel arrays; the dialog pairs them by
                // position, so their order must stay matched.
                usrgrpDlg.UserNameArray = users;
                usrgrpDlg.UserAccessRightsArray = userRights;
            }

            // A null ACL collection leaves the dialog's group arrays untouched rather than setting
            // empty ones.
            IManGroupACLs groupACLs = doc.Security.GroupACLs;
            if (groupACLs != null)
            {
                // Without this reset, the group writes would start after the last user index and
                // run past the end of the group arrays.
                aclCount = 0;
                string[] groups = new string[groupACLs.Count];
                imAccessRight[] groupRights = new imAccessRight[groupACLs.Count];
                foreach (IManGroupACL acl in groupACLs)
                {
                    groups[aclCount] = acl.Group.Name;
                    groupRights[aclCount] = acl.Right;
                    aclCount++;
                }
                usrgrpDlg.GroupNameArray = groups;
                usrgrpDlg.GroupAccessRightsArray = groupRights;
            }
        }

        #endregion
    }
}
