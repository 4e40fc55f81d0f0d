namespace HitTestShell
{
    using System.Windows;
    using DynamicLayoutModuleView;
    using HitTestItemSelector;
    using Microsoft.Practices.Composite.Modularity;
    using Microsoft.Practices.Composite.UnityExtensions;

    public class Bootstrapper : UnityBootstrapper
    {
        protected override DependencyObject CreateShell()
        {
            var shell = new Shell();
            shell.Show();
            return shell;
        }

        protected override ModuleCatalog GetModuleCatalog()
        {
            return new ModuleCatalog()
                .AddModule(typeof(DynamicLayoutModule))
                .AddModule(typeof(CountSelectorModule));
        }
    }
}
