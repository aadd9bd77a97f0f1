using System.Windows.Controls;

namespace Ralrotix.Desktop.Pages;

/// <summary>Fiscal years and periods.</summary>
public partial class FiscalPage : UserControl
{
    /// <summary>
    /// The layout and bindings come from this page's XAML.
    /// </summary>
    public FiscalPage() => InitializeComponent();
}
