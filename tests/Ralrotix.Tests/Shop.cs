/*
 * Builds the desktop app's services with two seeded products. Gives tests shortcuts to construct
 * view models, feed barcodes to a point-of-sale screen and record the pages navigation opens.
 */
using Ralrotix.Desktop.Infrastructure;

namespace Ralrotix.Tests;

static class Shop
{
    public static ServiceProvider Open()
    {
        var services = Services.Build();
        var products = services.Make<ProductsViewModel>().Products;
        products.Add(new Product { Barcode = "628", Name = "Milk", Price = 10 });
        // Milk keeps Product's default VatRate, which the sales totals show as 15%; Date milk is
        // zero-rated.
        products.Add(new Product { Barcode = "6281", Name = "Date milk", Price = 20, VatRate = 0 });
        return services;
    }

    /// <summary>
    /// Creates a new instance on each call and fills its constructor arguments from the provider.
    /// </summary>
    public static T Make<T>(this IServiceProvider services) => ActivatorUtilities.CreateInstance<T>(services);

    public static PosViewModel Scan(this IServiceProvider services, params string[] barcodes)
    {
        var pos = services.Make<PosViewModel>();
        foreach (var barcode in barcodes)
        {
            pos.Scan = barcode;
            pos.SubmitScan();
        }
        return pos;
    }

    public static List<(string Page, object Context)> Opened(this IServiceProvider services)
    {
        var opened = new List<(string, object)>();
        // Only pages opened after this subscription are recorded, so tests call Opened before
        // acting.
        services.GetRequiredService<Navigation>().Opened += (page, context) => opened.Add((page, context));
        return opened;
    }
}
