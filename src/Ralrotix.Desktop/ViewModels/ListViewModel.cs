/*
 * Base for list pages: holds the items and the selection, and Open asks navigation to show the
 * page with a context for the selected item, which by default is the item itself.
 */
namespace Ralrotix.Desktop.ViewModels;

public abstract partial class ListViewModel<T>(Navigation navigation, string page, ICollection<T> items) : ObservableObject where T : class
{
    public ICollection<T> Items { get; } = items;

    [ObservableProperty]
    [NotifyCanExecuteChangedFor(nameof(OpenCommand))]
    private T? selected;

    [RelayCommand(CanExecute = nameof(CanOpen))]
    public void Open()
    {
        if (Selected is { } item)
            navigation.Open(page, Context(item));
    }

    protected void OpenNew(T item)
    {
        Items.Add(item);
        // Open acts on Selected, so the new item has to be selected before it is opened.
        Selected = item;
        Open();
    }

    private bool CanOpen() => Selected is not null;

    protected virtual object Context(T item) => item;
}
