/*
 * Supplies the two start-up steps the Unity bootstrapper asks for: showing a new Shell window, and
 * a module catalog that names the dynamic layout and count selector modules.
 */
namespace HitTestShell
{
    using DynamicLayoutModuleView;
    using HitTestItemSelector;
    using Microsoft.Practices.Composite.Modularity;
    using Microsoft.Practices.Composite.UnityExtensions;

    public class Bootstrapper : UnityBootstrapper
    {
        protected override void CreateShell()
        {
            var shell = new Shell();
            shell.Show();
        }

        protected override ModuleCatalog GetModuleCatalog()
        {
            return new ModuleCatalog()
                .AddModule(typeof(DynamicLayoutModule))
                .AddModule(typeof(CountSelectorModule));
        }
    }
}
