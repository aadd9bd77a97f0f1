/*
 * Hosts pages as tabs. The page list shows every UserControl type in the Pages namespace, and
 * choosing one creates that page with a view model found by naming convention. Navigation requests
 * open a named page with the context the caller supplies.
 */
using System.Windows;
using System.Windows.Controls;
using Microsoft.Extensions.DependencyInjection;

namespace Ralrotix.Desktop;

public partial class MainWindow : Window
{
    private readonly IServiceProvider services;

    public MainWindow(IServiceProvider services)
    {
        InitializeComponent();
        this.services = services;
        // The list holds Type objects; selection handling below turns the chosen type into a new
        // tab.
        PageList.ItemsSource = typeof(App).Assembly.GetTypes().Where(t => t.Namespace == "Ralrotix.Desktop.Pages" && t.IsSubclassOf(typeof(UserControl)));
        services.GetRequiredService<Navigation>().Opened += (page, context) => AddTab(Find("Pages." + page)!, context);
    }

    private void PageList_SelectionChanged(object sender, SelectionChangedEventArgs e)
    {
        if (PageList.SelectedItem is not Type page)
            return;
        // Drops the last four characters of the page name and adds ViewModel, so InvoiceEditorPage
        // gives InvoiceEditorViewModel; a page with no matching type gets a null DataContext.
        var model = Find("ViewModels." + page.Name[..^4] + "ViewModel");
        // ActivatorUtilities fills constructor parameters from the provider, so each tab gets a
        // fresh view model over the shared singletons.
        AddTab(page, model is null ? null : ActivatorUtilities.CreateInstance(services, model));
        // Clearing the selection lets the same page be chosen again to open another tab.
        PageList.SelectedItem = null;
    }

    private static Type? Find(string name) => typeof(App).Assembly.GetType("Ralrotix.Desktop." + name);

    private void AddTab(Type page, object? context)
    {
        var content = (UserControl)Activator.CreateInstance(page)!;
        content.DataContext = context;
        Tabs.SelectedIndex = Tabs.Items.Add(new TabItem { Header = page.Name, Content = content });
    }

    private void Close_Click(object sender, RoutedEventArgs e) => Tabs.Items.Remove(Tabs.SelectedItem);
}
