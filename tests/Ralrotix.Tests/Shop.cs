using Microsoft.Extensions.DependencyInjection;
using Ralrotix.Application.Common;
using Ralrotix.Desktop.Infrastructure;
using Ralrotix.Desktop.ViewModels;
using Ralrotix.Domain.Catalog;

namespace Ralrotix.Tests;

static class Shop
{
    public static ServiceProvider Open()
    {
        var services = Services.Build();
        var products = services.GetRequiredService<Store>().Products;
        products.Add(new Product { Barcode = "628", Name = "حليب طازج", Price = 10 });
        products.Add(new Product { Barcode = "6281", Name = "حليب بالتمر", Price = 20, VatRate = 0 });
        return services;
    }

    public static T Make<T>(this IServiceProvider services, params object[] args) => ActivatorUtilities.CreateInstance<T>(services, args);

    public static List<(string Page, object Context)> Opened(this IServiceProvider services)
    {
        var opened = new List<(string, object)>();
        services.GetRequiredService<Navigation>().Opened += (page, context) => opened.Add((page, context));
        return opened;
    }

    public static void Sell(this IServiceProvider services, string barcode, bool card = false)
    {
        var pos = services.Make<PosViewModel>();
        pos.Scan = barcode;
        pos.SubmitScan();
        (card ? pos.PayCardCommand : pos.PayCashCommand).Execute(null);
    }
}
