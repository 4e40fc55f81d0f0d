/*
 * Holds a view's inner content and a description as dependency properties, and binds the view's
 * InnerContent to its own, so assigning the view model's property replaces what the view shows.
 * The view is passed to ViewModelBase, then the binding is wired in the constructor, and later a
 * presenter sets InnerContent to a shape.
 */
using CommonServiceLocator;
using Microsoft.Practices.Composite.Regions;
using Unity;
using System.ComponentModel;
using System.Windows;
using System.Windows.Data;

namespace DynamicLayoutModuleView
{
    using HitTEST.DomainSpecific.Sdk;
    using evvovex.composite.core;
    using Microsoft.Practices.Composite.Events;

    public class HitTestViewModel:
        ViewModelBase<CompositeRegionContentControl>,
        IHitTestCompositeViewModel<CompositeRegionContentControl>
    {
        /// <summary>
        /// Typed as DependencyObject, so any element, such as a shape, can be assigned as content.
        /// </summary>
        public static readonly DependencyProperty InnerContentProperty =
            DependencyProperty.Register("InnerContent", typeof(DependencyObject), typeof(HitTestViewModel),
            new PropertyMetadata(new PropertyChangedCallback(HitTestViewModel.InnerContentChanged)));

        /// <summary>
        /// Null metadata gives no default beyond null and no change callback.
        /// </summary>
        public static readonly DependencyProperty ItemDescriptionProperty =
            DependencyProperty.Register("ItemDescription", typeof(string), typeof(HitTestViewModel), null);

        public HitTestViewModel(IServiceLocator sl, CompositeRegionContentControl v, IEventAggregator ea, IRegionManager rm) :
            base(sl, v, ea, rm) 
        {
            // The binding has no explicit source, so it resolves against the view's DataContext,
            // which ViewModelBase sets to this view model.
            v.SetBinding(CompositeRegionContentControl.InnerContentProperty, new Binding("InnerContent"));
        }

        public DependencyObject InnerContent
        {
            get
            {
                return (DependencyObject)this.GetValue(HitTestViewModel.InnerContentProperty);
            }
            set
            {
                this.SetValue(HitTestViewModel.InnerContentProperty, value);
            }
        }

        /// <summary>
        /// The property system calls this after each InnerContent change, with d being the instance
        /// whose value changed.
        /// </summary>
        private static void InnerContentChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var thisObj = d as HitTestViewModel;
            if (thisObj != null)
            {
            }
        }

        public string ItemDescription
        {
            get
            {
                return (string)this.GetValue(HitTestViewModel.ItemDescriptionProperty);
            }
            set
            {
                this.SetValue(HitTestViewModel.ItemDescriptionProperty, value);
                // This setter also raises PropertyChanged through the base helper after storing
                // the value, whereas the InnerContent setter relies only on the dependency
                // property to notify its binding.
                this.InvokePropertyChanged(new PropertyChangedEventArgs("ItemDescription"));
            }
        }
    }//end class
}
