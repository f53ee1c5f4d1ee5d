using VelteTix.Core.Services;

namespace VelteTix.Core.Workflows
{
    /// <summary>
    /// An activity which provides local access to the workflow log
    /// </summary>
    public abstract class LoggingActivity : Activity
    {
        ///<summary>
        /// The encapsulated log object
        ///</summary>
        protected ILogger Logger;

        ///<summary>
        /// Sole constructor, initializes the encapsulated log from the containing workflow
        ///</summary>
        ///<param name="workflow">The containing workflow</param>
        protected LoggingActivity(IWorkflow workflow)
            : base(workflow)
        {
            // The logger comes from the workflow's services, not from Logger.For, so every
            // activity in one workflow shares that workflow's logger.
            Logger = workflow.GetService<ILogger>();
        }
    }
}
