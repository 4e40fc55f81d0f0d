namespace evvovex.composite.core
{
    using System.Linq;
    using Microsoft.Practices.Composite.Regions;

    public static class RegionExtensions
    {
        public static void RemoveAll(this IRegion region)
        {
            // A copy, since each removal changes the region's views.
            foreach (var view in region.Views.ToList())
            {
                region.Remove(view);
            }
        }
    }
}
