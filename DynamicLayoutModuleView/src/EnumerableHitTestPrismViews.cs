/*
 * Binds the generic enumerable view provider to HitTestViewModel as a concrete class the container
 * can build and inject.
 */
using CommonServiceLocator;
using Microsoft.Practices.Composite.Regions;

namespace DynamicLayoutModuleView
{
    using evvovex.composite.core;

    public class EnumerableHitTestPrismViews : EnumerablePrismViewProvider<HitTestViewModel>
    {
        public EnumerableHitTestPrismViews(IServiceLocator sl, IRegionManager rm)
            : base(sl, rm){}
    }//end class
}
