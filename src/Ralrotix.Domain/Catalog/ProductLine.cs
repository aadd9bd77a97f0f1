/*
 * Product at a quantity and price; for example, 2 × 10.00 at a rate of 0.15 gives a VAT of 3.00.
 */
namespace Ralrotix.Domain.Catalog;

public record ProductLine(Product Product, decimal Quantity, decimal Price)
{
    public decimal Amount => Quantity * Price;
    public decimal Vat => Amount * Product.VatRate;
}
