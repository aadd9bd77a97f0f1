/*
 * Sales invoice whose net, VAT and total are recomputed from the lines on every read.
 */
namespace Ralrotix.Domain.Sales;

public class Invoice
{
    public int Number { get; init; }
    public DateTime Date { get; init; }
    public IReadOnlyList<ProductLine> Lines { get; init; } = [];
    public decimal Net => Lines.Sum(l => l.Amount);
    public decimal Vat => Lines.Sum(l => l.Vat);
    public decimal Total => Net + Vat;
}
