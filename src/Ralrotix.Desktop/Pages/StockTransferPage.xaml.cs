/*
 * Code-behind for a scan-driven stock transfer page. Keys pressed in the scan box move, close or
 * accept suggestions through the view model. A click on a suggestion list item adds that
 * suggestion. After each add, focus goes back to the scan box so scanning can continue.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using Ralrotix.Desktop.ViewModels;

namespace Ralrotix.Desktop.Pages;

public partial class StockTransferPage : UserControl
{
    public StockTransferPage()
    {
        InitializeComponent();
        // Focus is given once the page has loaded, so scanning goes straight to the scan box.
        Loaded += (_, _) => ScanInput.Focus();
    }

    private StockTransferViewModel? Vm => DataContext as StockTransferViewModel;

    private void Scan_PreviewKeyDown(object sender, KeyEventArgs e)
    {
        if (Vm is not { } vm)
            return;
        switch (e.Key)
        {
            case Key.Down:
                vm.MoveSuggestion(1);
                e.Handled = true;
                break;
            case Key.Up:
                vm.MoveSuggestion(-1);
                e.Handled = true;
                break;
            case Key.Escape:
                // When no suggestions are open, Escape stays unhandled and can reach outer
                // handlers.
                if (!vm.IsSuggestionsOpen)
                    break;
                vm.CloseSuggestions();
                e.Handled = true;
                break;
            case Key.Enter:
                e.Handled = true;
                vm.AddScanned();
                ScanInput.Focus();
                break;
        }
    }

    private void SuggestList_SelectionChanged(object sender, SelectionChangedEventArgs e)
    {
        if (SuggestList.SelectedItem is { } item)
            SuggestList.ScrollIntoView(item);
    }

    private void SuggestList_Click(object sender, MouseButtonEventArgs e)
    {
        DependencyObject? source = e.OriginalSource as DependencyObject;
        // Climbs from the clicked element to its ListBoxItem. Non-visual elements such as text
        // runs have no visual parent, so the logical tree is used for them.
        while (source is not null and not ListBoxItem)
            source = source is Visual ? VisualTreeHelper.GetParent(source) : LogicalTreeHelper.GetParent(source);

        if (source is ListBoxItem { DataContext: ProductSuggestion suggestion } && Vm is { } vm)
        {
            vm.AddSuggestion(suggestion);
            ScanInput.Focus();
        }
    }
}
