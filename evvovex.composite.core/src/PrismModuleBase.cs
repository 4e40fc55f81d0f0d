/*
 * Base for Prism modules: the constructor stores the service locator, region manager and Unity
 * container in protected properties that only it sets, and subclasses do their setup in
 * Initialize.
 */
namespace evvovex.composite.core
{
    using CommonServiceLocator;
    using Microsoft.Practices.Composite.Modularity;
    using Microsoft.Practices.Composite.Regions;
    using Unity;

    public abstract class PrismModuleBase<TView> : IModule
    {
        protected PrismModuleBase(IServiceLocator sp, IRegionManager rm, IUnityContainer uc)
        {
            ServiceLocator = sp;
            RegionManager = rm;
            Container = uc;
        }

        protected IServiceLocator ServiceLocator { get; private set; }

        protected IRegionManager RegionManager { get; private set; }

        protected IUnityContainer Container { get; private set; }

        public abstract void Initialize();
    }
}
