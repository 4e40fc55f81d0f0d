/*
 * Registers the hit-test view model, its view provider and one named detail presenter in the Unity
 * container, then on initialization resolves that presenter and fills the main region with an
 * initial batch of items. Registration happens in the constructor, so these types can be resolved
 * by the time Initialize runs.
 */
using CommonServiceLocator;
using Microsoft.Practices.Composite.Regions;
using Unity;
using Unity.Lifetime;
using System.Windows.Controls;

namespace DynamicLayoutModuleView
{
    using evvovex.composite.core;
    using HitTEST.DomainSpecific.Sdk;

    public class DynamicLayoutModule : PrismModuleBase<CompositeRegionContentControl>
    {
        //you should call "base" and then put your initialization code here
        public DynamicLayoutModule(IServiceLocator sp, IRegionManager rm, IUnityContainer uc)
            : base(sp, rm, uc)
        {
            this.Container.RegisterType <IHitTestCompositeViewModel<CompositeRegionContentControl>, HitTestViewModel>();
            this.Container.RegisterType<EnumerablePrismViewProvider<HitTestViewModel>, EnumerableHitTestPrismViews>();
            // The container-controlled lifetime makes the container hand out one shared presenter
            // under this name.
            this.Container.RegisterType<IPresenter, HitTestDetailItemPresenter>("HitItemDetailPresenter",
                new ContainerControlledLifetimeManager());
        }

        public override void Initialize()
        {
            // The as cast yields null if the name resolves to some other IPresenter, and the check
            // below then skips population.
            var presenter = ServiceLocator.GetInstance<IPresenter>("HitItemDetailPresenter") as HitTestDetailItemPresenter;
            if(presenter != null)
            {
                presenter.PopulateViewRegion(10);
            }
        }
    }//end class
}
