/*
 * View model contract that narrows the untyped View to TView.
 */
namespace evvovex.composite.core
{
    public interface ICompositeViewModel<TView> : IViewModel
    {
        new TView View { get; }
    }
}
