using System.Windows;
using System.Windows.Controls;
using Microsoft.Extensions.DependencyInjection;
using Ralrotix.Desktop.Infrastructure;

namespace Ralrotix.Desktop;

public partial class MainWindow : Window
{
    private readonly IServiceProvider services;

    public MainWindow(IServiceProvider services)
    {
        InitializeComponent();
        this.services = services;
        PageList.ItemsSource = GetType().Assembly.GetTypes()
            .Where(t => t.Namespace == "Ralrotix.Desktop.Pages" && t.IsSubclassOf(typeof(UserControl)))
            .OrderBy(t => t.Name);
        services.GetRequiredService<Navigation>().Opened += (page, context) =>
            AddTab(GetType().Assembly.GetType("Ralrotix.Desktop.Pages." + page)!, context);
    }

    private void PageList_SelectionChanged(object sender, SelectionChangedEventArgs e)
    {
        if (PageList.SelectedItem is not Type page)
            return;
        var model = GetType().Assembly.GetType("Ralrotix.Desktop.ViewModels." + page.Name[..^4] + "ViewModel");
        AddTab(page, model is null ? null : ActivatorUtilities.CreateInstance(services, model));
        PageList.SelectedItem = null;
    }

    private void AddTab(Type page, object? context)
    {
        var content = (UserControl)Activator.CreateInstance(page)!;
        content.DataContext = context;
        Tabs.Items.Add(new TabItem { Header = page.Name, Content = content });
        Tabs.SelectedIndex = Tabs.Items.Count - 1;
    }

    private void Close_Click(object sender, RoutedEventArgs e) => Tabs.Items.Remove(Tabs.SelectedItem);
}
