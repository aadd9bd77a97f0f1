using System.Windows.Controls;
using Ralrotix.Desktop.ViewModels;

namespace Ralrotix.Desktop.Pages;

/// <summary>Chart of accounts. The node selected in the tree is passed to the ViewModel.</summary>
public partial class AccountsPage : UserControl
{
    /// <summary>
    /// InitializeComponent must run before the tree raises any selection events.
    /// </summary>
    public AccountsPage() => InitializeComponent();

    /// <summary>
    /// TreeView.SelectedItem is read-only and cannot be bound, so the selection is pushed from
    /// here.
    /// </summary>
    private void Tree_SelectedItemChanged(object sender, System.Windows.RoutedPropertyChangedEventArgs<object> e)
    {
        // Any item that is not an AccountNode, and a cleared selection, sets Selected to null.
        if (DataContext is AccountsViewModel vm) vm.Selected = e.NewValue as AccountNode;
    }
}
