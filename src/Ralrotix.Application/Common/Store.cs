using System.Collections.ObjectModel;
using Ralrotix.Domain.Catalog;
using Ralrotix.Domain.Identity;

namespace Ralrotix.Application.Common;

public class Store
{
    public ObservableCollection<Product> Products { get; } = [];
    public ObservableCollection<User> Users { get; } = [];
}
