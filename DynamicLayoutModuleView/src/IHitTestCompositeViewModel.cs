/*
 * Marks composite view models typed by their view; adds no members.
 */
namespace HitTEST.DomainSpecific.Sdk
{
    using evvovex.composite.core;

    public interface IHitTestCompositeViewModel<TView> : ICompositeViewModel<TView>
    {
    }
}
