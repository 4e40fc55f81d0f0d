namespace evvovex.composite.core
{
    using Microsoft.Practices.Composite.Presentation.Events;

    /// <summary>
    /// Published with the new item count when it changes.
    /// </summary>
    public class ValueIntegerChangedEvent : CompositePresentationEvent<int>
    {
    }
}
