/*
 * Ties the slider view to "MainRegion": region view changes update the count label, slider moves
 * are published as integer events, and after loading the slider takes the region's view count.
 */
namespace HitTestItemSelector
{
    using System;
    using System.Linq;
    using System.Windows;
    using Microsoft.Practices.Composite.Events;
    using Microsoft.Practices.Composite.Regions;
    using CommonServiceLocator;
    using evvovex.composite.core;

    public class SelectorViewModel : ViewModelBase<ItemCountSelector>
    {
        public SelectorViewModel(IServiceLocator sl, ItemCountSelector view, IEventAggregator ea, IRegionManager rm)
            : base(sl, view, ea, rm)
        {
            var region = rm.Regions["MainRegion"];
            // Counts by enumerating the sender collection on each change, so the label shows the
            // total.
            region.Views.CollectionChanged += (sender, args) => view.txtCount.Text = ((IViewsCollection) sender).Count().ToString();
            // Each slider move asks for that many item views in "MainRegion".
            View.slider.ValueChanged += (sender, args) => EventAggregator.GetEvent<ValueIntegerChangedEvent>().Publish((int) args.NewValue);
            View.Loaded +=ViewOnLoaded;
            View.DataContext = this;
            View.txtCount.Text = View.slider.Value.ToString();
        }
        private void ViewOnLoaded(object sender, RoutedEventArgs args)
        {
            // Queued rather than run inline, so the region is read after the Loaded handler
            // returns.
            Dispatcher.BeginInvoke(new Action(() =>
            {
                var region = RegionManager.Regions["MainRegion"];
                View.slider.Value = region.Views.Count();
            }));
        }

    }
}
