using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Ralrotix.Application.Inventory;
using Ralrotix.Application.Sales;
using Ralrotix.Domain.Sales;

namespace Ralrotix.Desktop.ViewModels;

public partial class InvoiceEditorViewModel : ProductEntryViewModel
{
    private readonly SalesService sales;

    public InvoiceEditorViewModel(ProductCatalog catalog, SalesService sales, Invoice? invoice = null) : base(catalog)
    {
        this.sales = sales;
        Lines.CollectionChanged += (_, _) =>
        {
            OnPropertyChanged(nameof(Total));
            SaveCommand.NotifyCanExecuteChanged();
        };
        Number = invoice?.Number;
        foreach (var line in invoice?.Lines ?? [])
            Lines.Add(line);
    }

    [ObservableProperty]
    [NotifyCanExecuteChangedFor(nameof(SaveCommand))]
    private int? number;

    public decimal Total => Lines.Sum(l => l.Amount + l.Vat);

    public Task AddScannedAsync()
    {
        AddScanned();
        return Task.CompletedTask;
    }

    [RelayCommand(CanExecute = nameof(CanSave))]
    private void Save()
    {
        Number = sales.Post(Lines, Total, 0).Number;
        Message = $"تم حفظ الفاتورة رقم {Number}";
    }

    private bool CanSave() => Lines.Count > 0 && Number is null;
}
