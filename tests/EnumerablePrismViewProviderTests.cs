/*
 * Tests the view provider's AddViewsToNamedRegion against a real region manager and region. Each
 * call replaces the region's views with the views of fresh view models and runs every preparation
 * callback on each new item, in the order the callbacks are given. A count of zero empties the
 * region.
 */
namespace evvovex.composite.core.Tests
{
    using System.Collections.Generic;
    using System.Linq;
    using Microsoft.Practices.Composite.Regions;
    using Microsoft.Practices.Composite.UnityExtensions;
    using Unity;
    using Xunit;

    public class EnumerablePrismViewProviderTests
    {
        public class ItemViewModel : IViewModel
        {
            private readonly object _view = new object();

            public readonly List<string> Steps = new List<string>();

            public object View
            {
                get { return _view; }
            }
        }

        private class ItemViews : EnumerablePrismViewProvider<ItemViewModel>
        {
            public ItemViews(CommonServiceLocator.IServiceLocator sl, IRegionManager rm)
                : base(sl, rm)
            {
            }
        }

        [Fact]
        public void AddViewsToNamedRegionReplacesTheRegionsViewsWithPreparedViewsOfFreshViewModels()
        {
            var regionManager = new RegionManager();
            var region = new Region("MainRegion");
            regionManager.Regions.Add(region.Name, region);
            var provider = new ItemViews(new UnityServiceLocatorAdapter(new UnityContainer()), regionManager);
            var prepared = new List<ItemViewModel>();

            // Two items are added first, so the later assertions can check that their views are
            // gone from the region.
            provider.AddViewsToNamedRegion("MainRegion", 2, (index, item) => prepared.Add(item));
            provider.AddViewsToNamedRegion("MainRegion", 3,
                (index, item) => { prepared.Add(item); item.Steps.Add("first " + index); },
                (index, item) => item.Steps.Add("second " + index));

            // Skipping the first call's two items leaves the three from the second call, and the
            // region holds exactly their views, in order.
            var added = prepared.Skip(2).ToList();
            Assert.Equal(added.Select(item => item.View), region.Views);
            Assert.Equal(5, prepared.Distinct().Count());
            // Indexes start at 1, and for each item the first callback runs before the second.
            Assert.Equal(new[] { "first 1", "second 1" }, added[0].Steps);
            Assert.Equal(new[] { "first 2", "second 2" }, added[1].Steps);
            Assert.Equal(new[] { "first 3", "second 3" }, added[2].Steps);

            provider.AddViewsToNamedRegion("MainRegion", 0);
            Assert.Empty(region.Views);
        }
    }
}
