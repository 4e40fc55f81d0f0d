// Stand-in for Prism 2's (Composite Application Library) regions, with only the members this program
// calls: a region manager, regions whose views follow their host control, and views activated while
// they are in a region.
namespace Microsoft.Practices.Composite.Regions
{
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Collections.Specialized;
    using System.Linq;
    using System.Windows;
    using System.Windows.Controls;
    using CommonServiceLocator;

    public interface IViewsCollection : IEnumerable<object>, INotifyCollectionChanged
    {
    }

    public interface IRegion
    {
        string Name { get; }

        IViewsCollection Views { get; }

        void Add(object view);

        void Remove(object view);
    }

    public interface IRegionManager
    {
        IDictionary<string, IRegion> Regions { get; }
    }

    public class Region : IRegion
    {
        private readonly ViewsCollection _views = new ViewsCollection();

        public Region(string name)
        {
            Name = name;
        }

        public string Name { get; private set; }

        public IViewsCollection Views
        {
            get { return _views; }
        }

        /// <summary>
        /// A view that is already present is added again here, whereas Prism throws an
        /// InvalidOperationException.
        /// </summary>
        public void Add(object view)
        {
            _views.Add(view);
            SetIsActive(view, true);
        }

        /// <summary>
        /// Removing a view that is not in the region only sets its IsActive to false here, whereas
        /// Prism throws an ArgumentException.
        /// </summary>
        public void Remove(object view)
        {
            _views.Remove(view);
            SetIsActive(view, false);
        }

        private static void SetIsActive(object view, bool isActive)
        {
            var activeAware = view as IActiveAware;
            if (activeAware != null)
            {
                activeAware.IsActive = isActive;
            }
        }

        private class ViewsCollection : ObservableCollection<object>, IViewsCollection
        {
        }
    }

    public static class RegionManagerExtensions
    {
        public static void AddToRegion(this IRegionManager regionManager, string regionName, object view)
        {
            regionManager.Regions[regionName].Add(view);
        }

        /// <summary>
        /// Here the view is built at once and the region must already exist, or the dictionary
        /// lookup throws; Prism instead records the factory and creates the view when the region
        /// appears.
        /// </summary>
        public static void RegisterViewWithRegion(this IRegionManager regionManager, string regionName, Func<object> getView)
        {
            regionManager.Regions[regionName].Add(getView());
        }
    }

    public class RegionManager : IRegionManager
    {
        /// <summary>
        /// Set in XAML on an ItemsControl, which shows all of the region's views, or on a ContentControl,
        /// which shows its newest; the region goes to the region manager that the service locator holds.
        /// </summary>
        public static readonly DependencyProperty RegionNameProperty = DependencyProperty.RegisterAttached(
            "RegionName", typeof(string), typeof(RegionManager), new PropertyMetadata(OnRegionNameChanged));

        private readonly Dictionary<string, IRegion> _regions = new Dictionary<string, IRegion>();

        public IDictionary<string, IRegion> Regions
        {
            get { return _regions; }
        }

        public static string GetRegionName(DependencyObject regionTarget)
        {
            return (string)regionTarget.GetValue(RegionNameProperty);
        }

        public static void SetRegionName(DependencyObject regionTarget, string regionName)
        {
            regionTarget.SetValue(RegionNameProperty, regionName);
        }

        private static void OnRegionNameChanged(DependencyObject regionTarget, DependencyPropertyChangedEventArgs e)
        {
            var region = new Region((string)e.NewValue);
            var itemsControl = regionTarget as ItemsControl;
            if (itemsControl != null)
            {
                itemsControl.ItemsSource = region.Views;
            }
            else
            {
                var contentControl = (ContentControl)regionTarget;
                region.Views.CollectionChanged += (sender, args) => contentControl.Content = region.Views.LastOrDefault();
            }
            ServiceLocator.Current.GetInstance<IRegionManager>().Regions.Add(region.Name, region);
        }
    }
}
