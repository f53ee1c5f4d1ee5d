namespace VelteTix.Core.Workflows
{
    /// <summary>
    /// per-activity operation invoker.
    /// A default implementation which just executes the activity
    /// </summary>
    public class ActivityInvoker : IActivityInvoker
    {
        ///<summary>
        /// the default operation
        ///</summary>
        ///<param name="activity">the activity</param>
        public virtual void ExecuteActivity(IActivity activity)
        {
            // This method is virtual so that subclasses can wrap execution with their own
            // behaviour; the default adds none, and exceptions from Execute pass straight to the
            // caller.
            activity.Execute();
        }
    }
}
