using Microsoft.Extensions.DependencyInjection;
using Ralrotix.Application.Common;
using Ralrotix.Application.Inventory;
using Ralrotix.Application.Sales;

namespace Ralrotix.Desktop.Infrastructure;

public static class Services
{
    public static ServiceProvider Build() => new ServiceCollection()
        .AddSingleton<Store>()
        .AddSingleton<ProductCatalog>()
        .AddSingleton<SalesService>()
        .AddSingleton<Navigation>()
        .BuildServiceProvider();
}
