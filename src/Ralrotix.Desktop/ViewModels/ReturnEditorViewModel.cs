/*
 * Finds the invoice for a return, either by typed number or by browsing all invoices; picking a
 * row fills in the number, looks the invoice up and closes the browser.
 */
namespace Ralrotix.Desktop.ViewModels;

public partial class ReturnEditorViewModel(Store store) : ObservableObject
{
    [ObservableProperty] private string invoiceNumber = "";
    [ObservableProperty] private Invoice? invoice;
    [ObservableProperty] private string message = "";
    [ObservableProperty] private bool isBrowsing;
    [ObservableProperty] private List<DocumentRow> invoices = [];
    [ObservableProperty] private DocumentRow? chosen;

    public Task FindAsync()
    {
        // Compares the number's text with the trimmed input, so "007" does not find invoice 7.
        Invoice = store.Invoices.FirstOrDefault(i => i.Number.ToString() == InvoiceNumber.Trim());
        Message = Invoice is null ? $"لا توجد فاتورة برقم {InvoiceNumber}" : "";
        return Task.CompletedTask;
    }

    [RelayCommand]
    private void Browse()
    {
        Invoices = store.Invoices.Select(i => new DocumentRow(i)).ToList();
        IsBrowsing = true;
    }

    partial void OnChosenChanged(DocumentRow? value)
    {
        if (value is null)
            return;
        InvoiceNumber = value.Number.ToString();
        // FindAsync completes synchronously, so the invoice is already set when browsing closes.
        FindAsync();
        IsBrowsing = false;
    }
}
