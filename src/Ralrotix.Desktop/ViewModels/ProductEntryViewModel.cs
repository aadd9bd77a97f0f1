/*
 * Shared product entry for editors. Typing in the scan box searches the catalog and opens a
 * suggestion list, MoveSuggestion steps through it, and AddScanned adds either the highlighted
 * suggestion or the product with the typed barcode. Added products go through AddOne, and OnAdded
 * lets subclasses refresh totals.
 */
namespace Ralrotix.Desktop.ViewModels;

public record ProductSuggestion(Product Product)
{
    /// <summary>
    /// Barcode, name and price are separated by two spaces in the suggestion text.
    /// </summary>
    public override string ToString() => $"{Product.Barcode}  {Product.Name}  {Product.Price:N2}";
}

public abstract partial class ProductEntryViewModel(ProductCatalog catalog, IEnumerable<ProductLine> lines) : ObservableObject
{
    [ObservableProperty] private string scan = "";
    [ObservableProperty] private List<ProductSuggestion> suggestions = [];
    [ObservableProperty] private ProductSuggestion? selectedSuggestion;
    [ObservableProperty] private bool isSuggestionsOpen;
    [ObservableProperty] private ProductLine? selectedLine;
    [ObservableProperty] private string message = "";

    public ObservableCollection<ProductLine> Lines { get; } = new(lines);

    partial void OnScanChanged(string value)
    {
        Suggestions = catalog.Search(value).Select(p => new ProductSuggestion(p)).ToList();
        // Clearing the selection makes adding look up the typed text rather than a stale
        // suggestion.
        SelectedSuggestion = null;
        IsSuggestionsOpen = Suggestions.Count > 0;
    }

    public void MoveSuggestion(int delta)
    {
        if (Suggestions.Count == 0)
            return;
        // With nothing selected, IndexOf returns -1, so a delta of +1 gives index 0 and a delta of
        // -1 clamps to 0 as well.
        var index = Suggestions.IndexOf(SelectedSuggestion!);
        SelectedSuggestion = Suggestions[Math.Clamp(index + delta, 0, Suggestions.Count - 1)];
        IsSuggestionsOpen = true;
    }

    public void CloseSuggestions() => IsSuggestionsOpen = false;

    public void AddSuggestion(ProductSuggestion suggestion) => Add(suggestion.Product);

    public void AddScanned()
    {
        // An open list with a highlighted suggestion wins; otherwise an exact barcode, then the
        // only suggestion.
        var product = IsSuggestionsOpen && SelectedSuggestion is { } selected
            ? selected.Product
            : catalog.Find(Scan.Trim()) ?? (Suggestions.Count == 1 ? Suggestions[0].Product : null);
        if (product is null)
            Message = "صنف غير موجود";
        else
            Add(product);
    }

    private void Add(Product product)
    {
        SelectedLine = Lines.AddOne(product);
        // Clearing Scan runs OnScanChanged, which empties the suggestions and closes the list.
        Scan = "";
        OnAdded();
    }

    protected virtual void OnAdded()
    {
    }
}
