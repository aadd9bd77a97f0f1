/*
 * Catalog product with barcode, price and a VAT rate of 0.15 unless set; it displays as its name.
 */
namespace Ralrotix.Domain.Catalog;

public class Product
{
    public string Barcode { get; set; } = "";
    public string Name { get; set; } = "";
    public decimal Price { get; set; }
    public decimal VatRate { get; set; } = 0.15m;

    public override string ToString() => Name;
}
