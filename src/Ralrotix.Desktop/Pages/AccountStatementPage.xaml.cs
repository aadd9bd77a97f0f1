/*
 * Code-behind for the account statement page; it only loads the XAML markup.
 */
using Ralrotix.Desktop.Infrastructure;

namespace Ralrotix.Desktop.Pages;

/// <summary>Account statement.</summary>
public partial class AccountStatementPage : System.Windows.Controls.UserControl
{
    public AccountStatementPage() => InitializeComponent();
}
