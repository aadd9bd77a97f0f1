/*
 * Collects products for labels: typing filters the catalog, and adding a product either appends a
 * line with quantity one or raises that product's existing quantity by one.
 */
namespace Ralrotix.Desktop.ViewModels;

public partial class LabelsViewModel(ProductCatalog catalog) : ObservableObject
{
    [ObservableProperty] private string filter = "";
    [ObservableProperty] private IReadOnlyList<Product> results = [];

    [ObservableProperty]
    [NotifyCanExecuteChangedFor(nameof(AddCommand))]
    private Product? selectedResult;

    [ObservableProperty] private string message = "";

    public ObservableCollection<ProductLine> Labels { get; } = [];

    partial void OnFilterChanged(string value) => Results = catalog.Search(value);

    public void AddFromSearch()
    {
        // Tries an exact barcode first, then the highlighted result, then the only result when the
        // filter matched exactly one product.
        var product = catalog.Find(Filter.Trim()) ?? SelectedResult ?? (Results.Count == 1 ? Results[0] : null);
        if (product is null)
        {
            Message = "صنف غير موجود";
            return;
        }
        Labels.AddOne(product);
        // Clearing the filter also empties the results through OnFilterChanged.
        Filter = "";
    }

    [RelayCommand(CanExecute = nameof(CanAdd))]
    private void Add() => Labels.AddOne(SelectedResult!);

    private bool CanAdd() => SelectedResult is not null;
}
