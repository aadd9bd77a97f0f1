/*
 * A debit or credit amount against an account code.
 */
namespace Ralrotix.Domain.Accounting;

public class JournalLine
{
    public string Account { get; init; } = "";
    public decimal Debit { get; init; }
    public decimal Credit { get; init; }
}
