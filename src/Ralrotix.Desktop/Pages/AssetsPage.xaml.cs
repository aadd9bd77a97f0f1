/*
 * Code-behind for the fixed assets register page, loading its XAML.
 */
using System.Windows.Controls;

namespace Ralrotix.Desktop.Pages;

/// <summary>Fixed assets register.</summary>
public partial class AssetsPage : UserControl
{
    public AssetsPage() => InitializeComponent();
}
