using System;
using VelteTix.Core.Services;

namespace VelteTix.Core.Workflows
{
    /// <summary>
    /// An activity represents a single operation which may be 
    /// executed independently during the execution of a workflow.
    /// </summary>
    public abstract class Activity : IActivity
    {
        /// <summary>
        /// The containing workflow. By encapsulating private state in the workflow and attaching very little state 
        /// to each activity, we can get the most benefit from sharing.
        /// The default constructor is not accessible, therefore any IActivity is always attached to a container.
        /// This can only happen at a single point - construction - to avoid confusion.
        /// </summary>
        protected IWorkflow Workflow;

        ///<summary>
        /// The operation attached to the activity which will
        /// execute the custom logic needed to execute the workflow
        ///</summary>
        public abstract void Execute();

        ///<summary>
        /// The constructor which by taking a reference to the containing container
        /// exposes access to key services and logging operations from within the activity
        ///</summary>
        ///<param name="workflow">the containing workflow</param>
        protected Activity(IWorkflow workflow)
        {
            // The workflow is not checked for null, so GetService and the LoggingActivity
            // constructor throw NullReferenceException if none is supplied.
            Workflow = workflow;
        }

        ///<summary>
        /// Returns the requested service interface from the IWorkflow container
        ///</summary>
        ///<param name="serviceType">the type of the required service interface</param>
        ///<returns>the public interface to the service</returns>
        public object GetService(Type serviceType)
        {
            // Service lookup always goes to the workflow; the activity holds no services of its
            // own.
            return Workflow.GetService(serviceType);
        }

        /// <summary>
        /// Returns the requested service endpoint of the specified type from
        /// the workflow container.
        /// </summary>
        /// <typeparam name="T">The type of the service endpoint to return</typeparam>
        /// <returns>The service endpoint</returns>
        public T GetService<T>()
        {
            return Workflow.GetService<T>();
        }
    }
}
