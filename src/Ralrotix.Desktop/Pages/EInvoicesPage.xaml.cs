/*
 * Code-behind for the e-invoice processing status page; it only loads its XAML.
 */
using System.Windows;
using System.Windows.Controls;
using Ralrotix.Desktop.ViewModels;

namespace Ralrotix.Desktop.Pages;

/// <summary>E-invoice processing status.</summary>
public partial class EInvoicesPage : UserControl
{
    public EInvoicesPage() => InitializeComponent();
}
