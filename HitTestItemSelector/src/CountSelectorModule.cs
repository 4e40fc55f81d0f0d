/*
 * Registers the selector view model with a container-controlled lifetime, so the container keeps
 * one shared instance, then on Initialize resolves it and adds its view to "SelectionRegion".
 */
using Unity;
using Unity.Lifetime;

namespace HitTestItemSelector
{
    using CommonServiceLocator;
    using Microsoft.Practices.Composite.Regions;
    using evvovex.composite.core;

    public class CountSelectorModule : PrismModuleBase<ItemCountSelector>
    {
        public CountSelectorModule(IServiceLocator sp, IRegionManager rm, IUnityContainer uc)
            : base(sp, rm, uc)
        {
            Container.RegisterType<ICompositeViewModel<ItemCountSelector>, SelectorViewModel>(new ContainerControlledLifetimeManager());
        }
        public override void Initialize()
        {
           // This resolve comes after construction, which has already registered the mapping.
           var selectorViewModel  = ServiceLocator.GetInstance<ICompositeViewModel<ItemCountSelector>>();
            RegionManager.AddToRegion("SelectionRegion", selectorViewModel.View);
        }
    }
}
