/*
 * Builds a Unity container from the "unity" configuration section. Outside a web request the
 * section comes from a mapped VelteTix.Unity.config file; inside one it comes from the web
 * application's configuration. The resolver then registers itself in that container.
 */
using System.Configuration;
using System.Web;
using System.Web.Configuration;
using Unity;
using Microsoft.Practices.Unity.Configuration;

namespace VelteTix.Core
{
    public class UnityDependencyResolver : IDependencyResolver
    {
        private readonly IUnityContainer _container;

        public UnityDependencyResolver()
        {
            _container = new UnityContainer();

            var exeConfigurationFileMap = new ExeConfigurationFileMap { ExeConfigFilename = "VelteTix.Unity.config" };
            var configuration = HttpContext.Current == null
                ? ConfigurationManager.OpenMappedExeConfiguration(exeConfigurationFileMap, ConfigurationUserLevel.None)
                : WebConfigurationManager.OpenWebConfiguration(HttpContext.Current.Request.ApplicationPath);

            // Fails right away, naming the expected path, when the configuration file does not
            // exist.
            if (configuration.HasFile == false)
                throw new ConfigurationErrorsException(string.Format("Unity configuration file was not found. Expected at {0}", configuration.FilePath));

            var section = (UnityConfigurationSection)configuration.GetSection("unity");

            _container = _container.LoadConfiguration(section);
            // Registering itself lets resolved components take IDependencyResolver as a
            // dependency.
            _container.RegisterInstance<IDependencyResolver>(this);

            // Container exposes this same configured container, typed as object.
            Container = _container;
        }

        public T Resolve<T>()
        {
            return _container.Resolve<T>();
        }

        public T Resolve<T>(string name)
        {
            return _container.Resolve<T>(name);
        }

        public object Container { get; private set; }
    }
}
