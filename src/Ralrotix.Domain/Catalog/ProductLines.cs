namespace Ralrotix.Domain.Catalog;

public static class ProductLines
{
    public static ProductLine AddOne(this IList<ProductLine> lines, Product product)
    {
        var i = lines.ToList().FindIndex(l => l.Product == product);
        var line = i < 0 ? new ProductLine(product, 1, product.Price) : lines[i] with { Quantity = lines[i].Quantity + 1 };
        if (i < 0)
            lines.Add(line);
        else
            lines[i] = line;
        return line;
    }
}
