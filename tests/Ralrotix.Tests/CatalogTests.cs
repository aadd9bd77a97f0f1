using Microsoft.Extensions.DependencyInjection;
using Ralrotix.Application.Inventory;
using Ralrotix.Desktop.Infrastructure;
using Ralrotix.Desktop.ViewModels;
using Ralrotix.Domain.Catalog;

namespace Ralrotix.Tests;

public class CatalogTests
{
    [Fact]
    public void ProductsAddedOnTheProductsPageAreFoundAndSearched()
    {
        var services = Services.Build();
        var products = ActivatorUtilities.CreateInstance<ProductsViewModel>(services).Products;
        products.Add(new Product { Barcode = "6281001", Name = "Milk Almarai", Price = 5 });
        products.Add(new Product { Barcode = "6282002", Name = "Dates", Price = 20, VatRate = 0 });
        var catalog = services.GetRequiredService<ProductCatalog>();

        Assert.Equal("Dates", catalog.Find("6282002")?.Name);
        Assert.Equal("Milk Almarai", Assert.Single(catalog.Search("almarai")).Name);
        Assert.Equal(2, catalog.Search("628").Count);
        Assert.Empty(catalog.Search(" "));
        Assert.Null(catalog.Find("999"));
    }
}
