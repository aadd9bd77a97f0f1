/*
 * Saved bank reconciliation: the statement balance and the journal lines it cleared.
 */
namespace Ralrotix.Domain.Accounting;

public class Reconciliation
{
    public DateTime Date { get; init; }
    public decimal StatementBalance { get; init; }
    public IReadOnlyList<JournalLine> Cleared { get; init; } = [];
}
