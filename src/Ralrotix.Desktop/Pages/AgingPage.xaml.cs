/*
 * Code-behind for the aging report page, which only loads its XAML.
 */
using System.Windows.Controls;

namespace Ralrotix.Desktop.Pages;

/// <summary>Aging report.</summary>
public partial class AgingPage : UserControl
{
    public AgingPage() => InitializeComponent();
}
