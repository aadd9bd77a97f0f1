/*
 * Code-behind for the financial statements page, loading only its XAML.
 */
using System.Windows.Controls;

namespace Ralrotix.Desktop.Pages;

/// <summary>Financial statements.</summary>
public partial class FinancialStatementsPage : UserControl
{
    public FinancialStatementsPage() => InitializeComponent();
}
