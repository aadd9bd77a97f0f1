/*
 * Tests the back-office view models against a shop from Shop.Open. The constructor first posts two
 * sales: Milk (628) paid in cash for 11.5, and zero-rated Date milk (6281) paid by card for 20.
 * Each test builds view models with Make. It calls Opened before running a command so it can see
 * which page and context navigation opened.
 */
using Ralrotix.Application.Tax;

namespace Ralrotix.Tests;

public class BackOfficeTests
{
    /// <summary>
    /// xUnit creates a new class instance for each test, so every test starts with its own
    /// provider.
    /// </summary>
    private readonly ServiceProvider services = Shop.Open();

    public BackOfficeTests()
    {
        services.Scan("628").PayCashCommand.Execute(null);
        services.Scan("6281").PayCardCommand.Execute(null);
    }

    [Fact]
    public async Task AUserIsCreatedOnlyWithAMatchingPasswordAndAFreeName()
    {
        var users = services.Make<UsersViewModel>();
        // Only the first tuple succeeds. The others fail on a mismatched confirmation, a blank
        // password, and "sara", which clashes with "Sara" regardless of case.
        foreach (var (name, password, confirmation) in new[] { ("Sara", "s3cret", "s3cret"), ("Ali", "a", "b"), ("Ali", " ", " "), ("sara", "x", "x") })
        {
            users.UserName = name;
            Assert.Equal(name == "Sara", await users.CreateAsync(password, confirmation));
        }
        // 32 bytes is the PBKDF2 output length set in User.Create.
        Assert.Equal(32, Assert.Single(users.Users).PasswordHash.Length);
    }

    [Fact]
    public void TheChartShowsBalancesAndJournalEntriesOpen()
    {
        var assets = services.Make<AccountsViewModel>().Accounts[0];
        // The parent balance is the sum of its children: 31.5 = 11.5 cash + 20 card + 0.
        Assert.Equal([31.5m, 11.5m, 20m, 0m], assets.Children.Select(a => a.Balance).Prepend(assets.Balance));

        var opened = services.Opened();
        var journal = services.Make<JournalListViewModel>();
        journal.Selected = journal.Items.Last();
        // The journal editor must receive the selected entry itself as its context.
        journal.OpenCommand.Execute(null);
        Assert.Equal(("JournalEditorPage", journal.Selected), Assert.Single(opened));
    }

    [Fact]
    public void TheBankIsReconciledOnceItsDifferenceIsZero()
    {
        var reconciliation = services.Make<ReconciliationViewModel>();
        var bank = Assert.Single(reconciliation.BookLines);
        reconciliation.SetSelectedBooks([bank]);
        // 19 leaves a difference of 1 against the 20 card line, so Save stays disabled until the
        // balance is 20.
        reconciliation.StatementBalance = 19;
        Assert.False(reconciliation.SaveCommand.CanExecute(null));
        reconciliation.StatementBalance = 20;
        reconciliation.SaveCommand.Execute(null);
        // After saving, the reconciled line no longer appears in a new reconciliation.
        Assert.Empty(services.Make<ReconciliationViewModel>().BookLines);

        var opened = services.Opened();
        var list = services.Make<ReconciliationsViewModel>();
        list.Selected = list.Items.Single();
        list.OpenCommand.Execute(null);
        var again = Assert.IsType<ReconciliationViewModel>(Assert.Single(opened).Context);
        // The reopened reconciliation restores the saved statement balance and the same entry.
        Assert.Equal((20m, bank.Entry), (again.StatementBalance, Assert.Single(again.BookLines).Entry));
    }

    [Fact]
    public void NewPayrollRunsAndWorkOrdersAreMadeAndOpened()
    {
        var opened = services.Opened();
        var runs = services.Make<PayrollRunsViewModel>();
        // Open is disabled while nothing is selected.
        Assert.False(runs.OpenCommand.CanExecute(null));
        runs.NewCommand.Execute(null);
        var run = Assert.IsType<PayrollRun>(Assert.Single(opened).Context);
        // A new run's period is the current month in yyyy-MM form.
        Assert.Equal(("PayrollRunPage", DateTime.Today.ToString("yyyy-MM")), (opened[0].Page, run.Period));
        var line = new PayrollLine { Salary = 5000 };
        string? changed = null;
        line.PropertyChanged += (_, e) => changed = e.PropertyName;
        line.Deductions = 300;
        // Net is 5000 - 300 = 4700. Setting Deductions raises a change notification for Net as its
        // last event.
        Assert.Equal((4700m, "Net"), (line.Net, changed));

        var orders = services.Make<WorkOrdersViewModel>();
        orders.NewCommand.Execute(null);
        orders.NewCommand.Execute(null);
        // Each New opens a work order, and numbering gives the second one 2.
        Assert.Equal(("WorkOrderPage", 2), (opened[^1].Page, ((WorkOrder)opened[^1].Context).Number));
    }

    [Fact]
    public void TheVatReturnIsBuiltFromThePeriodsSalesAndMatchesTheLedger()
    {
        var vat = services.Make<VatReturnViewModel>();
        vat.TaxNumber = "300000000000003";
        vat.BuildCommand.Execute(null);
        var report = vat.Report!;
        // From the two seeded sales: box 1 holds the 10 milk sale with 1.5 VAT, box 3 holds 20 at
        // zero VAT, box 6 totals 30 with 1.5, and box 13 carries the 1.5 VAT alone.
        Assert.Equal([(1, 10m, 1.5m), (3, 20m, 0m), (6, 30m, 1.5m), (13, 0m, 1.5m)], report.Boxes.Select(b => (b.Number, b.Amount, b.Vat)));
        Assert.Equal((1.5m, true), (report.NetDue, report.LedgerMatches));
        Assert.Empty(report.Warnings);

        // A period ending yesterday contains neither of today's sales, so every box is zero.
        var before = services.GetRequiredService<VatReturnService>().Build(default, DateTime.Today.AddDays(-1), "");
        Assert.All(before.Boxes, b => Assert.Equal(0m, b.Amount + b.Vat));
        Assert.Single(before.Warnings);
    }
}
