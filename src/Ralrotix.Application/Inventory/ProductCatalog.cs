/*
 * Finds products in the shared store: Find needs an exact barcode, while Search returns at most 20
 * products whose barcode starts with, or name contains, the text ignoring case, and nothing for
 * blank text.
 */
using Ralrotix.Application.Common;

namespace Ralrotix.Application.Inventory;

public class ProductCatalog(Store store)
{
    public Product? Find(string barcode) => store.Products.FirstOrDefault(p => p.Barcode == barcode);

    public IReadOnlyList<Product> Search(string text) => string.IsNullOrWhiteSpace(text)
        ? []
        : store.Products.Where(p => p.Barcode.StartsWith(text, StringComparison.OrdinalIgnoreCase) || p.Name.Contains(text, StringComparison.OrdinalIgnoreCase)).Take(20).ToList();
}
