/*
 * Main application window; its constructor loads the layout defined in XAML.
 */
namespace HitTestShell
{
    using System.Windows;

    public partial class Shell : Window
    {
        public Shell()
        {
            InitializeComponent();
        }
    }
}
