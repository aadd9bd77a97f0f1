/*
 * Page for the document list, where a double-click on a data row asks the view model to open a
 * document.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Ralrotix.Desktop.ViewModels;

namespace Ralrotix.Desktop.Pages;

/// <summary>Document list. Double-clicking a row opens the selected document.</summary>
public partial class DocumentListPage : UserControl
{
    public DocumentListPage() => InitializeComponent();

    private void Grid_MouseDoubleClick(object sender, MouseButtonEventArgs e)
    {
        // Only an element bound to a DocumentRow triggers Open, so headers and blank grid space
        // are ignored; Open takes no row and acts on whatever the view model currently holds.
        if (e.OriginalSource is FrameworkElement fe && fe.DataContext is DocumentRow && DataContext is DocumentListViewModel vm) vm.Open();
    }
}
