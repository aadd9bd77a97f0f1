/*
 * Code-behind for the e-invoicing settings page; the constructor only loads its XAML.
 */
using System.Windows.Controls;
using Ralrotix.Desktop.Infrastructure;

namespace Ralrotix.Desktop.Pages;

/// <summary>E-invoicing settings.</summary>
public partial class EInvoicingSetupPage : UserControl
{
    public EInvoicingSetupPage() => InitializeComponent();
}
