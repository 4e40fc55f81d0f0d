/*
 * Marker for view providers that enumerate their items; adds no members.
 */
namespace evvovex.composite.core
{
    using System.Collections.Generic;

    public interface IEnumerablePrismViewProvider<T> : IEnumerable<T>
    {
    }
}
