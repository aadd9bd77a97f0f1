/*
 * Code-behind for the depreciation run page; the constructor just loads its XAML markup.
 */
using System.Windows.Controls;
using Ralrotix.Desktop.Infrastructure;

namespace Ralrotix.Desktop.Pages;

/// <summary>Depreciation run.</summary>
public partial class DepreciationPage : UserControl
{
    public DepreciationPage() => InitializeComponent();
}
