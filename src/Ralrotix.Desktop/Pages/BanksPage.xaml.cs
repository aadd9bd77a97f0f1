/*
 * Code-behind for the banks module page; the constructor just loads its XAML.
 */
using System.Windows.Controls;
using Ralrotix.Desktop.Infrastructure;

namespace Ralrotix.Desktop.Pages;

/// <summary>Banks module.</summary>
public partial class BanksPage : UserControl
{
    public BanksPage() => InitializeComponent();
}
