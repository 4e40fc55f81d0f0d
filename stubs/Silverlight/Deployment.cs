// Stand-in for Silverlight's System.Windows.Deployment, which WPF lacks: its Dispatcher is the
// running application's.
namespace System.Windows
{
    using System.Windows.Threading;

    public class Deployment
    {
        private static readonly Deployment _current = new Deployment();

        public static Deployment Current
        {
            get { return _current; }
        }

        public Dispatcher Dispatcher
        {
            get { return Application.Current.Dispatcher; }
        }
    }
}
