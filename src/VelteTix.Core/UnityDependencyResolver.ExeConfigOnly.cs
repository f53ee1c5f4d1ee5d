using System;
using System.Configuration;
using Microsoft.Practices.Unity;
using Microsoft.Practices.Unity.Configuration;
using VelteTix.Core.Services;

namespace VelteTix.Core
{
    /// <summary>
    /// class to encapsulate calls to unity
    /// </summary>
    public class UnityDependencyResolver : IDependencyResolver
    {
        /// <summary>
        /// This is assigned twice in the constructor: first the bare container, then the instance
        /// returned by LoadConfiguration.
        /// </summary>
        private readonly IUnityContainer _container;

        /// <summary>
        /// Default constructor.  Parses the Unity configuration and configures the container.
        /// </summary>
        public UnityDependencyResolver()
        {
            _container = new UnityContainer();

            // This relative file name resolves against the process's current directory, not
            // against the assembly folder.
            var configFile = new ExeConfigurationFileMap
            {
                ExeConfigFilename = "VelteTix.Unity.config"
            };

            var configuration = ConfigurationManager.OpenMappedExeConfiguration(configFile, ConfigurationUserLevel.None);

            // OpenMappedExeConfiguration succeeds even when the file is absent, so HasFile is the
            // only signal here. Failing now stops a later Resolve from failing with a less clear
            // error.
            if (!configuration.HasFile)
            {
                throw new ConfigurationErrorsException(string.Format("Unity configuration file was not found. Expected at {0}",
                    configuration.FilePath));
            }

            // If the file has no "unity" section, section is null and LoadConfiguration will fail.
            var section = (UnityConfigurationSection)configuration.GetSection("unity");

            _container = _container.LoadConfiguration(section);

            // The resolver registers itself so that types built by the container can take
            // IDependencyResolver as a dependency and receive this same instance.
            _container.RegisterInstance((IDependencyResolver) this);
            // Container is exposed as object so that callers do not need a reference to Unity; to
            // use it they cast it back to IUnityContainer.
            Container = _container;
        }


        /// <summary>
        /// Resolves a class object for the type requested.
        /// </summary>
        /// <typeparam name="T">Type to resolve the dependency for.</typeparam>
        /// <returns>Type resolution for the type</returns>
        public T Resolve<T>()
        {
            return _container.Resolve<T>();
        }

        /// <summary>Resolves a class object for the type and name requested</summary>
        /// <typeparam name="T">Type to resolve the dependency for.</typeparam>
        /// <param name="name">Name of the configured dependency to resolve.</param>
        /// <returns>Type resolution for the type and name.</returns>
        public T Resolve<T>(string name)
        {
            return _container.Resolve<T>(name);
        }

        /// <summary>
        /// Gets the container.
        /// </summary>
        /// <value>The container.</value>
        public object Container { get; private set; }
    }
}
