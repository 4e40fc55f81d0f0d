/*
 * Fills a named Prism region with a chosen number of views, each built from a view model of type T
 * resolved through the service locator. Callers can also enumerate the view models behind the
 * views, but enumeration always reads the region named MainRegion, whatever region was filled.
 */
namespace evvovex.composite.core
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Windows;
    using Microsoft.Practices.Composite.Regions;
    using CommonServiceLocator;

    public abstract class EnumerablePrismViewProvider<T> : IEnumerablePrismViewProvider<T>
        where T : IViewModel
    {
        private readonly IRegionManager _rm;
        private readonly IServiceLocator _sl;

        protected EnumerablePrismViewProvider(IServiceLocator sl, IRegionManager rm)
        {
            _sl = sl;
            _rm = rm;
        }

        #region IEnumerablePrismViewProvider<T> Members

        /// <summary>
        /// Each view's DataContext is cast to T, so a view in MainRegion whose DataContext is not a
        /// T throws during enumeration.
        /// </summary>
        public IEnumerator<T> GetEnumerator()
        {
            foreach (FrameworkElement view in _rm.Regions["MainRegion"].Views)
            {
                yield return (T) view.DataContext;
            }
        }

        #endregion

        #region Implementation for IEnumerable

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        #endregion

        public void AddViewsToNamedRegion(string regionName, int numViews, params Action<int, T>[] viewPrepDelegates)
        {
            var region = _rm.Regions[regionName];
            // The region is cleared first, so repeated calls replace the views rather than append,
            // and numViews of 0 leaves it empty.
            region.RemoveAll();
            AddNew(region, numViews, viewPrepDelegates);
        }

        private void AddNew(IRegion region, int numViews, IEnumerable<Action<int, T>> viewPrepDelegates)
        {
            // Indexes start at 1, so numViews 3 passes 1, 2 and 3 to the delegates, and a negative
            // count throws from Enumerable.Range.
            foreach (var index in Enumerable.Range(1, numViews))
            {
                _rm.RegisterViewWithRegion(region.Name,
                                           () =>
                                               {
                                                   // Each factory call resolves its own view model and
                                                   // runs every delegate on it in array order before
                                                   // returning its View.
                                                   var viewmodel = _sl.GetInstance<T>();
                                                   foreach (var viewPrep in viewPrepDelegates)
                                                   {
                                                       viewPrep(index, viewmodel);
                                                   }
                                                   return viewmodel.View;
                                               });
            }
        }
    }
}
