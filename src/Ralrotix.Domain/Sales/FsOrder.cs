/*
 * Open table order: a table name and lines that change in place.
 */
namespace Ralrotix.Domain.Sales;

public class FsOrder
{
    public string Table { get; set; } = "";
    public ObservableCollection<ProductLine> Lines { get; } = [];
}
