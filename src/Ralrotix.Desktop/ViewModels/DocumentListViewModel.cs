/*
 * Lists invoices newest first and opens the invoice editor with a view model built for the chosen
 * invoice.
 */
namespace Ralrotix.Desktop.ViewModels;

public class DocumentRow(Invoice invoice)
{
    internal Invoice Invoice => invoice;
    public int Number => invoice.Number;
    public DateTime Date => invoice.Date;
    public decimal Total => invoice.Total;
}

/// <summary>
/// The rows are copied once at construction, so invoices posted later appear only in a newly opened
/// list.
/// </summary>
public class DocumentListViewModel(Store store, Navigation navigation, ProductCatalog catalog, SalesService sales)
    : ListViewModel<DocumentRow>(navigation, "InvoiceEditorPage", store.Invoices.Reverse().Select(i => new DocumentRow(i)).ToList())
{
    protected override object Context(DocumentRow item) => new InvoiceEditorViewModel(catalog, sales, item.Invoice);
}
