/*
 * Abstract base for presenters, built from a service locator, region manager and Unity container.
 */
namespace evvovex.composite.core
{
    using CommonServiceLocator;
    using Microsoft.Practices.Composite.Regions;
    using Unity;

    public abstract class PresenterBase : IPresenter
    {
        protected PresenterBase(IServiceLocator sp, IRegionManager rm, IUnityContainer uc)
        {
        }
    }
}
