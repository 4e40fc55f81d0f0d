/*
 * Fills the main region with hit-test item views and gives each a rectangle of random opaque
 * colour, at startup and whenever a ValueIntegerChangedEvent arrives. The constructor subscribes
 * on the publisher thread, and the handler moves the work onto the UI dispatcher before shapes are
 * created and dependency properties set.
 */
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Composite.Presentation.Events;
using Microsoft.Practices.Composite.Regions;
using CommonServiceLocator;
using Unity;
using System;
using System.Windows;
using System.Windows.Media;
using System.Windows.Shapes;

namespace DynamicLayoutModuleView
{
    using evvovex.composite.core;

    public class HitTestDetailItemPresenter: PresenterBase
    {
        private readonly IEventAggregator _ea;
        /// <summary>
        /// One Random is shared across calls, so colours drawn in quick succession come from the
        /// same sequence instead of repeated seeds.
        /// </summary>
        private readonly Random _rnd = new Random();
        private readonly EnumerableHitTestPrismViews itemfactory;
        private SubscriptionToken _sub;

        public HitTestDetailItemPresenter(IServiceLocator sp, IRegionManager rm, IUnityContainer uc, IEventAggregator ea, EnumerableHitTestPrismViews enumprov)
            : base(sp, rm, uc)
        {
            this._ea = ea;
            this._sub = this._ea.GetEvent<ValueIntegerChangedEvent>()
                .Subscribe(this.RedrawItemDetails, ThreadOption.PublisherThread);
            this.itemfactory = enumprov;
        }

        public void RedrawItemDetails(int iCount)
        {
            // BeginInvoke queues the work asynchronously, so the publisher returns at once, and
            // the lambda captures iCount for later use.
            Deployment.Current.Dispatcher.BeginInvoke(new Action(() => { this.PopulateViewRegion(iCount); }));
        }

        private Color GetRandomColor()
        {
            // Alpha is fixed at 255, so every fill is fully opaque.
            return Color.FromArgb(Byte.MaxValue, GetRandomByte(), GetRandomByte(), GetRandomByte());
        }

        private byte GetRandomByte()
        {
            // Next(255) returns 0 to 254, so a channel never reaches 255.
            return (byte)_rnd.Next(Byte.MaxValue);
        }

        public void PopulateViewRegion(int count)
        {
            // The callback's index is ignored, and each item created gets its own fresh rectangle.
            this.itemfactory.AddViewsToNamedRegion("MainRegion", count, (int index, HitTestViewModel item) =>
                {
                    this.SetInnerContent(item);  
                });
        }

        private void SetInnerContent(HitTestViewModel item)
        {
            item.InnerContent = new Rectangle() { Fill = new SolidColorBrush(GetRandomColor()) };
        }
    }//end class
}
