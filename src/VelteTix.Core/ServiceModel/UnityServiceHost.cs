/*
 * A ServiceHost that attaches UnityServiceBehavior when it opens, so the service's instances are
 * resolved from the given container.
 */
using System;
using System.ServiceModel;
using Unity;

namespace VelteTix.Core.ServiceModel
{
    public class UnityServiceHost : ServiceHost
    {
        private readonly IUnityContainer _unityContainer;

        public UnityServiceHost(IUnityContainer unityContainer, Type serviceType)
            : base(serviceType)
        {
            _unityContainer = unityContainer;
        }

        protected override void OnOpening()
        {
            base.OnOpening();

            // The check keeps the behavior from being added twice.
            if (Description.Behaviors.Find<UnityServiceBehavior>() == null)
                Description.Behaviors.Add(new UnityServiceBehavior(_unityContainer));
        }
    }
}
