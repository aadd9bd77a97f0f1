using Microsoft.Extensions.DependencyInjection;
using Ralrotix.Desktop.ViewModels;

namespace Ralrotix.Tests;

public class AccountingTests
{
    private readonly ServiceProvider services = Shop.Open();

    public AccountingTests()
    {
        services.Sell("628");
        services.Sell("6281", card: true);
    }

    [Fact]
    public void TheChartShowsBalancesAndJournalEntriesOpen()
    {
        var assets = Assert.Single(services.Make<AccountsViewModel>().Accounts, a => a.Code == "1");
        Assert.Equal([11.5m, 20m, 0m], assets.Children.Select(a => a.Balance));
        Assert.Equal(31.5m, assets.Balance);

        var opened = services.Opened();
        var journal = services.Make<JournalListViewModel>();
        journal.Selected = journal.Items.Last();
        journal.OpenCommand.Execute(null);
        Assert.Equal(("JournalEditorPage", journal.Selected), Assert.Single(opened));
    }

    [Fact]
    public void TheBankIsReconciledOnceItsDifferenceIsZero()
    {
        var reconciliation = services.Make<ReconciliationViewModel>();
        var bank = Assert.Single(reconciliation.BookLines);
        Assert.Equal(20m, bank.Amount);
        reconciliation.SetSelectedBooks([bank]);
        reconciliation.StatementBalance = 19;
        Assert.False(reconciliation.SaveCommand.CanExecute(null));
        reconciliation.StatementBalance = 20;
        Assert.Equal(0m, reconciliation.Difference);
        reconciliation.SaveCommand.Execute(null);

        Assert.Empty(services.Make<ReconciliationViewModel>().BookLines);
        var opened = services.Opened();
        var list = services.Make<ReconciliationsViewModel>();
        list.Selected = list.Items.Single();
        list.OpenCommand.Execute(null);
        var again = Assert.IsType<ReconciliationViewModel>(Assert.Single(opened).Context);
        Assert.Equal((20m, bank.Entry), (again.StatementBalance, Assert.Single(again.BookLines).Entry));
    }
}
