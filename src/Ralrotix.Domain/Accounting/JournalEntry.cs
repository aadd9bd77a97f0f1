/*
 * Numbered, dated journal entry whose lines carry the amounts for each account.
 */
namespace Ralrotix.Domain.Accounting;

public class JournalEntry
{
    public int Number { get; init; }
    public DateTime Date { get; init; }
    public string Memo { get; init; } = "";
    public IReadOnlyList<JournalLine> Lines { get; init; } = [];
}
