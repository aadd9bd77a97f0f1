/*
 * Exposes the shared product collection itself, so edits through it change the store.
 */
namespace Ralrotix.Desktop.ViewModels;

public class ProductsViewModel(Store store)
{
    public ObservableCollection<Product> Products => store.Products;
}
