/*
 * Builds WCF service hosts whose service instances come from the shared UnityInstance container,
 * then opens and closes them as a group. Add must be called for each service before OpenAll,
 * because hosts are only collected there. OpenAll opens them and logs every endpoint. CloseAll
 * shuts each one down, aborting any host that is faulted or fails to close.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using System.ServiceModel.Channels;
using VelteTix.Core.Services;

namespace VelteTix.Core.ServiceModel
{
    public class ServiceHostManager
    {
        private readonly List<ServiceHost> _serviceHosts;
        private readonly ILogger _logger;

        public ServiceHostManager()
        {
            _logger = Logger.Default;
            _serviceHosts = new List<ServiceHost>();
        }

        /// <summary>
        /// T is the contract the endpoint exposes and serviceType is the implementation; the host
        /// is recorded but not opened.
        /// </summary>
        public void Add<T>(Type serviceType, Binding binding, Uri uri, bool addMexEndpoint = true)
        {
            UnityServiceHost serviceHost = new UnityServiceHost(UnityInstance.Container, serviceType);
            serviceHost.AddServiceEndpoint(typeof(T), binding, uri);

            if (addMexEndpoint)
            {
                var mexEndpoint = uri.AbsoluteUri;

                if (!mexEndpoint.EndsWith("/"))
                {
                    mexEndpoint = string.Format("{0}/", mexEndpoint);
                }

                mexEndpoint = string.Format("{0}mex", mexEndpoint);

                // Reuses a metadata behavior already on the host, so at most one ends up in the
                // collection.
                var serviceHostBehaviour = serviceHost.Description.Behaviors.Find<System.ServiceModel.Description.ServiceMetadataBehavior>() ??
                                           new System.ServiceModel.Description.ServiceMetadataBehavior();

                // Metadata is also served by HTTP GET at the service address itself.
                serviceHostBehaviour.HttpGetEnabled = true;
                serviceHostBehaviour.HttpGetUrl = uri;

                // A behavior that was found is already present and would not be added again.
                if (!serviceHost.Description.Behaviors.Contains(serviceHostBehaviour))
                    serviceHost.Description.Behaviors.Add(serviceHostBehaviour);
                serviceHost.AddServiceEndpoint("IMetadataExchange", System.ServiceModel.Description.MetadataExchangeBindings.CreateMexHttpBinding(), mexEndpoint);
            }

            _serviceHosts.Add(serviceHost);
        }

        public void OpenAll()
        {
            // Hosts open in the order they were added; if one Open throws, the loop stops, earlier
            // hosts stay open and later ones stay unopened.
            _serviceHosts.ForEach(h =>
            {
                h.Open();

                // The logged endpoints include the metadata exchange endpoint when Add created
                // one.
                foreach (var endPoint in h.Description.Endpoints)
                {
                    _logger.InfoFormat("Opened {0} with endpoint of {1} [{2}]", h.Description.ServiceType.FullName, endPoint.Address.Uri.AbsoluteUri, endPoint.Binding.Name);
                }
            });
        }

        public void CloseAll()
        {
            foreach (var serviceHost in _serviceHosts)
            {
                // Hosts that are already closed are skipped, so CloseAll can run more than once.
                if (serviceHost.State == CommunicationState.Closed)
                {
                    _logger.InfoFormat("{0} service was already closed.", serviceHost.Description.Name);
                    continue;
                }

                _logger.DebugFormat("Attempting to closing {0} service.", serviceHost.Description.Name);

                try
                {
                    // Close on a faulted communication object throws, so a faulted host goes
                    // straight to Abort.
                    if (serviceHost.State != CommunicationState.Faulted)
                    {
                        serviceHost.Close();
                        _logger.InfoFormat("Closed {0} service successfully.", serviceHost.Description.Name);
                    }
                    else
                    {
                        serviceHost.Abort();
                        _logger.InfoFormat("{0} service was in a faulted stated but was successfully aborted.", serviceHost.Description.Name);
                    }
                }
                catch
                {
                    serviceHost.Abort();
                    _logger.InfoFormat("{0} service failed to close successfully but was successfully aborted.", serviceHost.Description.Name);
                }
            }
        }
    }
}
