/*
 * Registers the store, catalog, sales and VAT services and navigation as singletons, so every view
 * model resolved from this provider shares one in-memory store.
 */
using Microsoft.Extensions.DependencyInjection;
using Ralrotix.Application.Tax;

namespace Ralrotix.Desktop.Infrastructure;

public static class Services
{
    public static ServiceProvider Build() => new ServiceCollection()
        .AddSingleton<Store>()
        .AddSingleton<ProductCatalog>()
        .AddSingleton<SalesService>()
        .AddSingleton<VatReturnService>()
        .AddSingleton<Navigation>()
        .BuildServiceProvider();
}
