/*
 * Creates WCF service instances by resolving a fixed type from a Unity container, so constructor
 * dependencies come from that container.
 */
using System;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Dispatcher;
using Unity;

namespace VelteTix.Core.ServiceModel
{
    internal class UnityInstanceProvider : IInstanceProvider
    {
        private readonly Type _contractType;
        private readonly IUnityContainer _container;

        /// <summary>
        /// UnityServiceBehavior passes the endpoint's contract interface here, so the container
        /// needs a mapping from that interface to an implementation.
        /// </summary>
        public UnityInstanceProvider(IUnityContainer container, Type contractType)
        {
            _container = container;
            _contractType = contractType;
        }

        public object GetInstance(InstanceContext instanceContext)
        {
            return GetInstance(instanceContext, null);
        }

        public object GetInstance(InstanceContext instanceContext, Message message)
        {
            // Each call resolves anew and ignores the message; the lifetime of the instance
            // follows the container registration.
            return _container.Resolve(_contractType);
        }

        public void ReleaseInstance(InstanceContext instanceContext, object instance)
        {
            // Unity 5 has no Teardown; the instance is left to the container and the collector.
        }
    }
}
