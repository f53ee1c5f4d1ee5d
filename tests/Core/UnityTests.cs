/*
 * Tests Unity wiring: DependencyResolver mappings read from the configuration file, and
 * ServiceHostManager hosting a WCF contract whose service instances come from the shared
 * container.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.ServiceModel;
using Unity;
using VelteTix.Core;
using VelteTix.Core.ServiceModel;
using VelteTix.Core.Workflows;
using Xunit;

namespace IMHandler.Tests.Core
{
    public class DependencyResolverTests
    {
        [Fact]
        public void ResolvesMappingsFromUnityConfigFile()
        {
            var resolver = DependencyResolver.Instance;
            Assert.Same(resolver, DependencyResolver.Instance);
            // The unnamed and the named mapping both give ActivityInvoker, while the name other
            // has no registration.
            Assert.IsType<ActivityInvoker>(resolver.Resolve<IActivityInvoker>());
            Assert.IsType<ActivityInvoker>(resolver.Resolve<IActivityInvoker>("named"));
            // The resolver hands back itself for its own interface.
            Assert.Same(resolver, resolver.Resolve<IDependencyResolver>());
            Assert.False(((IUnityContainer)resolver.Container).IsRegistered<IActivityInvoker>("other"));
        }
    }

    [ServiceContract]
    public interface IGreetingService
    {
        [OperationContract]
        string Greet(string name);
    }

    public class Salutation
    {
        public string Text;
    }

    public class GreetingService : IGreetingService
    {
        private readonly Salutation _salutation;
        /// <summary>
        /// There is no parameterless constructor, so a working call shows the host built the
        /// service through Unity with the registered Salutation.
        /// </summary>
        public GreetingService(Salutation salutation) { _salutation = salutation; }
        public string Greet(string name) => _salutation.Text + " " + name;
    }

    public class ServiceHostManagerTests
    {
        [Fact]
        public void HostsContractWhoseInstanceUnityResolves()
        {
            // Binding to port 0 lets the system pick a free port, which is read and released for
            // the service.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            var port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();

            UnityInstance.Container.RegisterInstance(new Salutation { Text = "Hello" });
            UnityInstance.Container.RegisterType<IGreetingService, GreetingService>();
            var uri = new Uri($"http://127.0.0.1:{port}/greeting");
            var manager = new ServiceHostManager();
            manager.Add<IGreetingService>(typeof(GreetingService), new BasicHttpBinding(), uri);
            manager.OpenAll();
            try
            {
                var factory = new ChannelFactory<IGreetingService>(new BasicHttpBinding(), new EndpointAddress(uri));
                Assert.Equal("Hello ann", factory.CreateChannel().Greet("ann"));
                factory.Close();
            }
            finally
            {
                // Runs even when an assertion fails, so the hosts are closed.
                manager.CloseAll();
            }
        }
    }
}
