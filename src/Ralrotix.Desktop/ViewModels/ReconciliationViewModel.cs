using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Ralrotix.Application.Common;
using Ralrotix.Domain.Accounting;

namespace Ralrotix.Desktop.ViewModels;

public class BookLineRow(JournalEntry entry, JournalLine line)
{
    internal JournalLine Line => line;
    public DateTime Date => entry.Date;
    public int Entry => entry.Number;
    public string Memo => entry.Memo;
    public decimal Amount => line.Debit - line.Credit;
}

public partial class ReconciliationViewModel : ObservableObject
{
    private readonly Store store;
    private readonly decimal clearedBefore;
    private Reconciliation? saved;
    private IReadOnlyList<BookLineRow> selectedBooks = [];

    public ReconciliationViewModel(Store store, Reconciliation? reconciliation = null)
    {
        this.store = store;
        saved = reconciliation;
        statementBalance = reconciliation?.StatementBalance ?? 0;
        var before = store.Reconciliations.TakeWhile(r => r != reconciliation).SelectMany(r => r.Cleared).ToList();
        clearedBefore = before.Sum(l => l.Debit - l.Credit);
        BookLines = store.Journal
            .SelectMany(e => e.Lines.Where(l => l.Account == "102" && (reconciliation?.Cleared.Contains(l) ?? !before.Contains(l))).Select(l => new BookLineRow(e, l)))
            .ToList();
    }

    public List<BookLineRow> BookLines { get; }

    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(Difference))]
    [NotifyCanExecuteChangedFor(nameof(SaveCommand))]
    private decimal statementBalance;

    public decimal SelectedTotal => selectedBooks.Sum(r => r.Amount);

    public decimal Difference => StatementBalance - clearedBefore - SelectedTotal;

    public void SetSelectedBooks(IReadOnlyList<BookLineRow> rows)
    {
        selectedBooks = rows;
        OnPropertyChanged(nameof(SelectedTotal));
        OnPropertyChanged(nameof(Difference));
        SaveCommand.NotifyCanExecuteChanged();
    }

    [RelayCommand(CanExecute = nameof(CanSave))]
    private void Save()
    {
        saved = new Reconciliation { Date = DateTime.Today, StatementBalance = StatementBalance, Cleared = selectedBooks.Select(r => r.Line).ToList() };
        store.Reconciliations.Add(saved);
        SaveCommand.NotifyCanExecuteChanged();
    }

    private bool CanSave() => saved is null && selectedBooks.Count > 0 && Difference == 0;
}
