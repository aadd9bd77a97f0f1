using System.Collections.ObjectModel;
using Ralrotix.Application.Common;
using Ralrotix.Domain.Catalog;

namespace Ralrotix.Desktop.ViewModels;

public class ProductsViewModel(Store store)
{
    public ObservableCollection<Product> Products => store.Products;
}
