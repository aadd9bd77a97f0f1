/*
 * Holds the application's data in memory as observable collections shared by the services and view
 * models, plus a fixed chart of accounts whose codes nest under a parent code. Balance adds debit
 * minus credit over journal lines whose account code starts with the given code, so a parent's
 * balance includes its children.
 */
namespace Ralrotix.Application.Common;

public class Store
{
    public ObservableCollection<Product> Products { get; } = [];
    public ObservableCollection<User> Users { get; } = [];
    public ObservableCollection<Invoice> Invoices { get; } = [];
    public ObservableCollection<JournalEntry> Journal { get; } = [];
    public ObservableCollection<Reconciliation> Reconciliations { get; } = [];
    public ObservableCollection<PayrollRun> PayrollRuns { get; } = [];
    public ObservableCollection<WorkOrder> WorkOrders { get; } = [];
    public ObservableCollection<FsOrder> OpenOrders { get; } = [];

    public IReadOnlyList<Account> Accounts { get; } =
    [
        new("1", "الأصول", null),
        new("101", "الصندوق", "1"),
        new("102", "البنك", "1"),
        new("103", "ضريبة القيمة المضافة - المدخلات", "1"),
        new("2", "الخصوم", null),
        new("201", "ضريبة القيمة المضافة - المخرجات", "2"),
        new("4", "الإيرادات", null),
        new("401", "المبيعات", "4"),
    ];

    /// <summary>
    /// Date bounds are inclusive by calendar day: to is pushed to midnight after its date, so to =
    /// 31 March still counts an entry at 23:59 that day. Prefix matching means code "1" sums lines
    /// on 101, 102 and 103.
    /// </summary>
    public decimal Balance(string code, DateTime? from = null, DateTime? to = null) => Journal
        .Where(e => (from is null || e.Date >= from.Value.Date) && (to is null || e.Date < to.Value.Date.AddDays(1)))
        .SelectMany(e => e.Lines)
        .Where(l => l.Account.StartsWith(code))
        .Sum(l => l.Debit - l.Credit);
}
