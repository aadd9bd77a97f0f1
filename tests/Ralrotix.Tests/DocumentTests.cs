using Microsoft.Extensions.DependencyInjection;
using Ralrotix.Desktop.ViewModels;

namespace Ralrotix.Tests;

public class DocumentTests
{
    private readonly ServiceProvider services = Shop.Open();

    public DocumentTests()
    {
        services.Sell("628");
        services.Sell("6281");
    }

    [Fact]
    public void OpeningADocumentShowsItsInvoiceInTheEditor()
    {
        var opened = services.Opened();
        var list = services.Make<DocumentListViewModel>();
        list.Open();
        Assert.Empty(opened);

        list.Selected = list.Items.Last();
        list.Open();
        Assert.Equal("InvoiceEditorPage", Assert.Single(opened).Page);
        var editor = Assert.IsType<InvoiceEditorViewModel>(opened[0].Context);
        Assert.Equal((1, "628"), (editor.Number, Assert.Single(editor.Lines).Product.Barcode));
    }

    [Fact]
    public async Task TheReturnEditorFindsAnInvoiceByNumberOrByBrowsing()
    {
        var editor = services.Make<ReturnEditorViewModel>();
        editor.InvoiceNumber = "2";
        await editor.FindAsync();
        Assert.Equal(20m, editor.Invoice?.Total);

        editor.InvoiceNumber = "9";
        await editor.FindAsync();
        Assert.Null(editor.Invoice);
        Assert.Contains("9", editor.Message);

        editor.BrowseCommand.Execute(null);
        editor.Chosen = editor.Invoices[0];
        Assert.Equal(("1", 11.5m, false), (editor.InvoiceNumber, editor.Invoice?.Total, editor.IsBrowsing));
    }
}
