/*
 * Lets a service host pull its instances from a Unity container. When the host is opening it
 * installs a UnityInstanceProvider on each dispatcher endpoint. The metadata exchange endpoint is
 * left alone.
 */
using System.Collections.ObjectModel;
using System.Linq;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Description;
using System.ServiceModel.Dispatcher;
using Unity;

namespace VelteTix.Core.ServiceModel
{
    public class UnityServiceBehavior : IServiceBehavior
    {
        private readonly IUnityContainer _container;

        public UnityServiceBehavior(IUnityContainer container)
        {
            _container = container;
        }

        /// <summary>
        /// Nothing is validated and no binding parameters are added.
        /// </summary>
        public void Validate(ServiceDescription serviceDescription, ServiceHostBase serviceHostBase)
        {
        }

        public void AddBindingParameters(ServiceDescription serviceDescription, ServiceHostBase serviceHostBase, Collection<ServiceEndpoint> endpoints, BindingParameterCollection bindingParameters)
        {

        }

        /// <summary>
        /// WCF calls this as the host builds its runtime, after the dispatchers exist and before
        /// messages are dispatched.
        /// </summary>
        public void ApplyDispatchBehavior(ServiceDescription serviceDescription, ServiceHostBase serviceHostBase)
        {
            foreach (ChannelDispatcher channelDispatcher in serviceHostBase.ChannelDispatchers)
            {
                foreach (var endpoint in channelDispatcher.Endpoints)
                {
                    // The metadata exchange endpoint keeps its built-in instance handling.
                    if (endpoint.ContractName != "IMetadataExchange")
                    {
                        var contractName = endpoint.ContractName;
                        // Matching is by contract name only, and the first description endpoint
                        // with that name supplies the type.
                        var serviceEndpoint = serviceDescription.Endpoints.FirstOrDefault(e => e.Contract.Name == contractName);

                        // Endpoints with no match keep the default instance provider.
                        if (serviceEndpoint != null)
                        {
                            endpoint.DispatchRuntime.InstanceProvider = new UnityInstanceProvider(_container, serviceEndpoint.Contract.ContractType);
                        }
                    }
                }
            }
        }
    }
}
