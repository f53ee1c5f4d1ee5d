namespace VelteTix.Core.Workflows
{
    /// <summary>
    /// A single operation executed as part of a workflow.
    /// </summary>
    public interface IActivity
    {
        void Execute();
    }
}
