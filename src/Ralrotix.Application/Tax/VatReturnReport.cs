/*
 * Describes a VAT return for a period as numbered boxes beside the VAT read from the ledger, and
 * compares the two. Box 6 gives output VAT and box 13 the net due, while return input VAT is fixed
 * at zero, so LedgerMatches also requires the ledger input VAT to be zero.
 */
namespace Ralrotix.Application.Tax;

public record VatReturnBox(int Number, string Name, decimal Amount, decimal Adjustment, decimal Vat, bool IsTotal);

public record VatReturnReport(DateTime From, DateTime To, string? TaxNumber, IReadOnlyList<VatReturnBox> Boxes, decimal LedgerOutputVat, decimal LedgerInputVat)
{
    /// <summary>
    /// Single throws unless exactly one box numbered 6 exists.
    /// </summary>
    public decimal ReturnOutputVat => Boxes.Single(b => b.Number == 6).Vat;
    public decimal ReturnInputVat => 0;
    public decimal NetDue => Boxes.Single(b => b.Number == 13).Vat;
    public bool LedgerMatches => LedgerOutputVat == ReturnOutputVat && LedgerInputVat == ReturnInputVat;

    /// <summary>
    /// OfType drops the null entries, leaving only the warnings that apply.
    /// </summary>
    public IEnumerable<string> Warnings => new[]
    {
        string.IsNullOrWhiteSpace(TaxNumber) ? "لم يُدخل الرقم الضريبي" : null,
        LedgerMatches ? null : $"الأستاذ لا يطابق الإقرار: {LedgerOutputVat - LedgerInputVat:N2} مقابل {ReturnOutputVat - ReturnInputVat:N2}",
    }.OfType<string>();
}
