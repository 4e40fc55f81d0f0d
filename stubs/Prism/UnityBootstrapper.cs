// Stand-in for Prism 2's (Composite Application Library) Unity bootstrapper: the start-up steps this
// program relies on.
namespace Microsoft.Practices.Composite.UnityExtensions
{
    using System;
    using System.Collections.Generic;
    using CommonServiceLocator;
    using Microsoft.Practices.Composite.Events;
    using Microsoft.Practices.Composite.Modularity;
    using Microsoft.Practices.Composite.Presentation.Events;
    using Microsoft.Practices.Composite.Regions;
    using Unity;
    using Unity.Lifetime;

    public abstract class UnityBootstrapper
    {
        protected abstract void CreateShell();

        protected abstract ModuleCatalog GetModuleCatalog();

        public void Run()
        {
            var container = new UnityContainer();
            var serviceLocator = new UnityServiceLocatorAdapter(container);
            container.RegisterInstance<IServiceLocator>(serviceLocator);
            ServiceLocator.SetLocatorProvider(() => serviceLocator);
            container.RegisterType<IRegionManager, RegionManager>(new ContainerControlledLifetimeManager());
            container.RegisterType<IEventAggregator, EventAggregator>(new ContainerControlledLifetimeManager());
            // The shell's RegionManager.RegionName settings add its regions before any module starts.
            CreateShell();
            // Modules are resolved from the container and initialized in catalog order, with none
            // of the dependency sorting or initialization modes of Prism's module manager.
            foreach (var moduleType in GetModuleCatalog().Modules)
            {
                ((IModule)container.Resolve(moduleType)).Initialize();
            }
        }
    }

    public class UnityServiceLocatorAdapter : ServiceLocatorImplBase
    {
        private readonly IUnityContainer _container;

        public UnityServiceLocatorAdapter(IUnityContainer container)
        {
            _container = container;
        }

        protected override object DoGetInstance(Type serviceType, string key)
        {
            return _container.Resolve(serviceType, key);
        }

        protected override IEnumerable<object> DoGetAllInstances(Type serviceType)
        {
            return _container.ResolveAll(serviceType);
        }
    }
}
