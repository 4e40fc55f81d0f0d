/*
 * Base for WPF view models tied to one view: the constructor stores the view, event aggregator and
 * region manager and makes itself the view's DataContext. Subclasses raise binding updates through
 * InvokePropertyChanged.
 */
namespace evvovex.composite.core
{
    using System.ComponentModel;
    using System.Windows;
    using CommonServiceLocator;
    using Microsoft.Practices.Composite.Events;
    using Microsoft.Practices.Composite.Regions;

    public abstract class ViewModelBase<TView> : DependencyObject, ICompositeViewModel<TView>, INotifyPropertyChanged
        where TView : FrameworkElement
    {
        protected ViewModelBase(IServiceLocator sl, TView view, IEventAggregator ea, IRegionManager rm)
        {
            View = view;
            EventAggregator = ea;
            RegionManager = rm;
            // The view's bindings resolve against its view model.
            view.DataContext = this;
        }

        public TView View { get; private set; }

        /// <summary>
        /// Explicit implementation, so IViewModel callers get the same object as the typed View
        /// property.
        /// </summary>
        object IViewModel.View
        {
            get { return View; }
        }

        protected IEventAggregator EventAggregator { get; private set; }

        protected IRegionManager RegionManager { get; private set; }

        public event PropertyChangedEventHandler PropertyChanged;

        protected void InvokePropertyChanged(PropertyChangedEventArgs e)
        {
            // The local copy keeps a handler that is removed between the check and the call from
            // causing a null call.
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
                handler(this, e);
        }
    }
}
