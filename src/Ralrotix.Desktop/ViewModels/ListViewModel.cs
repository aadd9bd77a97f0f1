using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Ralrotix.Desktop.Infrastructure;

namespace Ralrotix.Desktop.ViewModels;

public abstract partial class ListViewModel<T>(Navigation navigation, string page, IEnumerable<T> items) : ObservableObject where T : class
{
    public IEnumerable<T> Items { get; } = items;

    [ObservableProperty]
    [NotifyCanExecuteChangedFor(nameof(OpenCommand))]
    private T? selected;

    [RelayCommand(CanExecute = nameof(CanOpen))]
    public void Open()
    {
        if (Selected is { } item)
            navigation.Open(page, Context(item));
    }

    private bool CanOpen() => Selected is not null;

    protected virtual object Context(T item) => item;
}
