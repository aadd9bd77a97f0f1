/*
 * Keyboard and mouse glue between the scan box, the suggestion list and the lines grid of the
 * invoice editor. Keys typed in the scan box move the view model's suggestion selection, close the
 * list or add the scanned entry. A click on a suggestion adds it through the view model. Both list
 * selections keep the selected item scrolled into view. After each add, focus goes back to the
 * scan box so scanning can continue.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using Ralrotix.Desktop.ViewModels;

namespace Ralrotix.Desktop.Pages;

public partial class InvoiceEditorPage : UserControl
{
    public InvoiceEditorPage()
    {
        InitializeComponent();
        // Focus is set on Loaded because the visual tree does not exist yet in the constructor.
        Loaded += (_, _) => ScanInput.Focus();
    }

    /// <summary>
    /// Null whenever the DataContext is missing or of another type, so every handler returns early.
    /// </summary>
    private InvoiceEditorViewModel? Vm => DataContext as InvoiceEditorViewModel;

    private async void Scan_PreviewKeyDown(object sender, KeyEventArgs e)
    {
        if (Vm is not { } vm)
        {
            return;
        }

        switch (e.Key)
        {
            case Key.Up:
                vm.MoveSuggestion(-1);
                e.Handled = true;
                break;
            case Key.Down:
                vm.MoveSuggestion(+1);
                e.Handled = true;
                break;
            case Key.PageUp:
                // PageUp and PageDown jump eight suggestions at a time instead of one.
                vm.MoveSuggestion(-8);
                e.Handled = true;
                break;
            case Key.PageDown:
                vm.MoveSuggestion(+8);
                e.Handled = true;
                break;
            // When the list is closed, Escape is left unhandled and keeps routing to other
            // handlers.
            case Key.Escape when vm.IsSuggestionsOpen:
                vm.CloseSuggestions();
                e.Handled = true;
                break;
            case Key.Enter:
                // Handled must be set before the await, because routing finishes when the handler
                // first yields and a later assignment would have no effect.
                e.Handled = true;
                await vm.AddScannedAsync();
                ScanInput.Focus();
                break;
        }
    }

    private void SuggestList_SelectionChanged(object sender, SelectionChangedEventArgs e)
    {
        // Klavye ile seçim arama listesini gezer: öğeyi görünüme kaydır (kenarda ise).
        if (SuggestList.SelectedItem is not null)
        {
            SuggestList.ScrollIntoView(SuggestList.SelectedItem);
        }
    }

    private void SuggestList_Click(object sender, MouseButtonEventArgs e)
    {
        if (Vm is not { } vm)
        {
            return;
        }

        // The click source is usually an inner element such as a text block, so the code walks up
        // to the ListBoxItem to reach its bound suggestion.
        if (FindParent<ListBoxItem>(e.OriginalSource as DependencyObject)?.DataContext is ProductSuggestion s)
        {
            vm.AddSuggestion(s);
            ScanInput.Focus();
        }
    }

    private void LinesGrid_SelectionChanged(object sender, SelectionChangedEventArgs e)
    {
        // Satır ekleyince odak girdiye döndüğü için, görünen seçim satırı listenin en
        // altında fiziksel olarak görünmeden yeni satır kaydırmayı tetikler; arama
        // listesinde olduğu gibi öğeyi görünüme kaydırarak görünür kılıyoruz.
        if (LinesGrid.SelectedItem is not null)
        {
            LinesGrid.ScrollIntoView(LinesGrid.SelectedItem);
        }
    }

    /// <summary>
    /// Returns d itself if it is already a T, or null when no ancestor of type T exists.
    /// </summary>
    private static T? FindParent<T>(DependencyObject? d) where T : DependencyObject
    {
        while (d is not null && d is not T)
        {
            // Non-visual elements such as text content are not Visuals, and
            // VisualTreeHelper.GetParent throws for them, so the logical tree is used for those.
            d = d is Visual or System.Windows.Media.Media3D.Visual3D
                ? VisualTreeHelper.GetParent(d)
                : LogicalTreeHelper.GetParent(d);
        }

        return d as T;
    }
}
