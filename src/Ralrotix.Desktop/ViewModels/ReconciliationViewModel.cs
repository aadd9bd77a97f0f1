/*
 * Reconciles the bank account (102) against a statement balance. It lists bank journal lines that
 * no reconciliation has cleared yet, or, when a saved reconciliation is opened, only the lines
 * that one cleared. Save is allowed once the statement balance equals the lines cleared by earlier
 * reconciliations plus the selected lines.
 */
namespace Ralrotix.Desktop.ViewModels;

public class BookLineRow(JournalEntry entry, JournalLine line)
{
    internal JournalLine Line => line;
    public DateTime Date => entry.Date;
    public int Entry => entry.Number;
    public string Memo => entry.Memo;
    public decimal Amount => line.Debit - line.Credit;
}

public partial class ReconciliationViewModel(Store store, Reconciliation? reconciliation = null) : ObservableObject
{
    /// <summary>
    /// Earlier reconciliations are those ahead of this one in the store's list; for a new one, no
    /// item equals null, so all existing reconciliations count.
    /// </summary>
    private readonly List<JournalLine> before = store.Reconciliations.TakeWhile(r => r != reconciliation).SelectMany(r => r.Cleared).ToList();
    private Reconciliation? saved = reconciliation;

    /// <summary>
    /// Lines are matched by reference through Contains on each reconciliation's cleared list.
    /// </summary>
    public List<BookLineRow> BookLines { get; } = store.Journal
        .SelectMany(e => e.Lines.Where(l => l.Account == "102" && (reconciliation?.Cleared.Contains(l) ?? !store.Reconciliations.Any(r => r.Cleared.Contains(l)))).Select(l => new BookLineRow(e, l)))
        .ToList();

    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(Difference))]
    [NotifyCanExecuteChangedFor(nameof(SaveCommand))]
    private decimal statementBalance = reconciliation?.StatementBalance ?? 0;

    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(SelectedTotal), nameof(Difference))]
    [NotifyCanExecuteChangedFor(nameof(SaveCommand))]
    private IReadOnlyList<BookLineRow> selectedBooks = [];

    public decimal SelectedTotal => SelectedBooks.Sum(r => r.Amount);

    /// <summary>
    /// For example, a statement of 500 with 300 cleared earlier and 200 selected gives a difference
    /// of zero.
    /// </summary>
    public decimal Difference => StatementBalance - before.Sum(l => l.Debit - l.Credit) - SelectedTotal;

    public void SetSelectedBooks(IReadOnlyList<BookLineRow> rows) => SelectedBooks = rows;

    [RelayCommand(CanExecute = nameof(CanSave))]
    private void Save()
    {
        // Setting saved disables Save for the rest of this view model's life.
        saved = new Reconciliation { Date = DateTime.Today, StatementBalance = StatementBalance, Cleared = SelectedBooks.Select(r => r.Line).ToList() };
        store.Reconciliations.Add(saved);
        SaveCommand.NotifyCanExecuteChanged();
    }

    private bool CanSave() => saved is null && SelectedBooks.Count > 0 && Difference == 0;
}
