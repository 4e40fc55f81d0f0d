namespace evvovex.composite.core
{
    /// <summary>
    /// Marks the views that view models present.
    /// </summary>
    public interface IView
    {
    }
}
