/*
 * Code-behind for the selector user control; its constructor only loads the XAML markup.
 */
using evvovex.composite.core;

namespace HitTestItemSelector
{
    using System.Windows.Controls;

    public partial class ItemCountSelector : UserControl, IView
    {
        public ItemCountSelector()
        {
            InitializeComponent();
        }
    }
}
