/*
 * Empty marker interface that presenters implement; it declares no members.
 */
namespace evvovex.composite.core
{
    public interface IPresenter
    {
    }
}
