/*
 * Wraps region content in an expander so it can be shown collapsed or expanded. Content set
 * through the InnerContent dependency property is forwarded into the expander by a change
 * callback. Setting IsActive raises IsActiveChanged and then opens or closes the expander to
 * match.
 */
namespace evvovex.composite.core
{
    using System;
    using System.Windows;
    using System.Windows.Controls;
    using Microsoft.Practices.Composite;

    public partial class CompositeRegionContentControl : UserControl, IView, IActiveAware
    {
        /// <summary>
        /// Because the change callback is on the dependency property, values set by bindings or
        /// styles reach the expander too, not only values set through the CLR setter.
        /// </summary>
        public static readonly DependencyProperty InnerContentProperty = DependencyProperty.Register("InnerContent",
                                                                                                     typeof (
                                                                                                         DependencyObject
                                                                                                         ),
                                                                                                     typeof (
                                                                                                         CompositeRegionContentControl
                                                                                                         ),
                                                                                                     new PropertyMetadata
                                                                                                         (
                                                                                                         InnerContentChanged
                                                                                                         ));

        private bool _isActive;

        public DependencyObject InnerContent
        {
            get { return (DependencyObject) GetValue(InnerContentProperty); }

            set { SetValue(InnerContentProperty, value); }
        }

        private static void InnerContentChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            // The callback is static, so the instance is recovered from the sender, and a sender
            // of any other type is ignored.
            var reg = d as CompositeRegionContentControl;

            if (reg != null)
            {
                // The new value goes straight into the expander, so a null value empties it.
                reg.expanderControl.Content = e.NewValue;
            }
        }

        public CompositeRegionContentControl()
        {
            InitializeComponent();
        }

        #region IActiveAware Members

        public bool IsActive
        {
            get { return _isActive; }
            // The event is raised on every assignment, even when the value is unchanged, and
            // before the expander is updated, so handlers still see the old IsExpanded state.
            set
            {
                _isActive = value;
                InvokeIsActiveChanged(EventArgs.Empty);
                expanderControl.IsExpanded = _isActive;
            }
        }

        public event EventHandler IsActiveChanged;

        private void InvokeIsActiveChanged(EventArgs e)
        {
            // The delegate is copied to a local first, so a handler removed between the null check
            // and the call cannot cause a null invocation.
            EventHandler handler = IsActiveChanged;
            if (handler != null)
                handler(this, e);
        }

        #endregion
    }
}
