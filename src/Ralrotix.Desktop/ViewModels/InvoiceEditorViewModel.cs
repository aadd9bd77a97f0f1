/*
 * Edits a sales invoice: a new editor collects scanned products and saves them once as a cash
 * sale, while an existing invoice opens with its lines and number already set, so Save stays
 * disabled.
 */
namespace Ralrotix.Desktop.ViewModels;

public partial class InvoiceEditorViewModel(ProductCatalog catalog, SalesService sales, Invoice? invoice = null)
    : ProductEntryViewModel(catalog, invoice?.Lines ?? [])
{
    [ObservableProperty]
    [NotifyCanExecuteChangedFor(nameof(SaveCommand))]
    private int? number = invoice?.Number;

    public decimal Total => Lines.Sum(l => l.Amount + l.Vat);

    public Task AddScannedAsync()
    {
        AddScanned();
        return Task.CompletedTask;
    }

    [RelayCommand(CanExecute = nameof(CanSave))]
    private void Save() => Number = sales.Post(Lines, Total, 0).Number;

    protected override void OnAdded()
    {
        OnPropertyChanged(nameof(Total));
        SaveCommand.NotifyCanExecuteChanged();
    }

    private bool CanSave() => Lines.Count > 0 && Number is null;
}
