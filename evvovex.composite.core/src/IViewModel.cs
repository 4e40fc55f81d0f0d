/*
 * Minimal view model contract that exposes its view as an untyped object.
 */
namespace evvovex.composite.core
{
    public interface IViewModel
    {
        object View { get; }
    }
}
