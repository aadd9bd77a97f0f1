/*
 * Code-behind for the approvals page; the constructor only loads its XAML markup.
 */
using System.Windows.Controls;
using Ralrotix.Desktop.ViewModels;

namespace Ralrotix.Desktop.Pages;

/// <summary>Approvals.</summary>
public partial class ApprovalsPage : UserControl
{
    public ApprovalsPage() => InitializeComponent();
}
