// Stand-in for Silverlight's System.Windows.Controls.Toolkit assembly, which WPF lacks: its Expander
// is WPF's own.
[assembly: System.Runtime.CompilerServices.TypeForwardedTo(typeof(System.Windows.Controls.Expander))]
