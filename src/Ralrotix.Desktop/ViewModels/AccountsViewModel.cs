/*
 * Shows the chart of accounts as a tree: each node builds its children from the accounts whose
 * parent is its own code, recursively, and recomputes its balance from the whole journal on every
 * read.
 */
namespace Ralrotix.Desktop.ViewModels;

public class AccountNode(Store store, Account account)
{
    public string Code => account.Code;
    public string Name => account.Name;
    public List<AccountNode> Children { get; } = Nodes(store, account.Code);
    public decimal Balance => store.Balance(account.Code);

    /// <summary>
    /// A null parent selects the top-level accounts.
    /// </summary>
    internal static List<AccountNode> Nodes(Store store, string? parent) =>
        store.Accounts.Where(a => a.Parent == parent).Select(a => new AccountNode(store, a)).ToList();
}

public partial class AccountsViewModel(Store store) : ObservableObject
{
    public List<AccountNode> Accounts { get; } = AccountNode.Nodes(store, null);

    [ObservableProperty] private AccountNode? selected;
}
