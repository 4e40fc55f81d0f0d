/*
 * After base startup, runs the bootstrapper that shows the shell and loads modules.
 */
namespace HitTestShell
{
    using System.Windows;

    public partial class App : Application
    {
        protected override void OnStartup(StartupEventArgs e)
        {
            base.OnStartup(e);
            new Bootstrapper().Run();
        }
    }
}
