/*
 * Adds a product to a line list and merges repeats: products compare by reference, so adding one
 * that is already there replaces its line with a copy whose quantity is one higher.
 */
namespace Ralrotix.Domain.Catalog;

public static class ProductLines
{
    public static ProductLine AddOne(this IList<ProductLine> lines, Product product)
    {
        var old = lines.FirstOrDefault(l => l.Product == product);
        var line = old is null ? new ProductLine(product, 1, product.Price) : old with { Quantity = old.Quantity + 1 };
        if (old is null)
            lines.Add(line);
        else
            lines[lines.IndexOf(old)] = line;
        return line;
    }
}
