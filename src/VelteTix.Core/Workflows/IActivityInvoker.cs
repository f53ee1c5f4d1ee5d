namespace VelteTix.Core.Workflows
{
    /// <summary>
    /// Executes activities on behalf of a workflow.
    /// </summary>
    public interface IActivityInvoker
    {
        void ExecuteActivity(IActivity activity);
    }
}
