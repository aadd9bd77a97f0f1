/*
 * Shared product entry with an empty starting list and no extra behaviour.
 */
namespace Ralrotix.Desktop.ViewModels;

public class StockTransferViewModel(ProductCatalog catalog) : ProductEntryViewModel(catalog, []);
