/*
 * Tests point-of-sale, invoice, return, label, transfer and table-order view models against a shop
 * seeded with Milk (628, 10 plus 15% VAT) and Date milk (6281, 20, zero-rated). Each test drives
 * view models built from its own provider. It then checks the posted invoices, open orders and
 * account balances read through Store.
 */
using Ralrotix.Application.Common;
using Ralrotix.Application.Inventory;

namespace Ralrotix.Tests;

public class SalesTests
{
    private readonly ServiceProvider services = Shop.Open();

    /// <summary>
    /// Store is resolved from the same provider on every access, so it shows what the view models
    /// posted.
    /// </summary>
    private Store Store => services.GetRequiredService<Store>();

    [Fact]
    public void ProductsAddedOnTheProductsPageAreFound()
    {
        var catalog = services.GetRequiredService<ProductCatalog>();
        Assert.Equal("Date milk", catalog.Find("6281")?.Name);
        // Find needs a whole barcode; "62" is only a prefix of both products.
        Assert.Null(catalog.Find("62"));
        // "MILK" matches both names regardless of case, "6281" matches one barcode, and a blank
        // query matches nothing.
        Assert.Equal((2, 1, 0), (catalog.Search("MILK").Count, catalog.Search("6281").Count, catalog.Search(" ").Count));
    }

    [Fact]
    public void ASaleIsScannedPaidInCashAndPosted()
    {
        // "999" is unknown and adds no line. "628" twice gives one milk line of 2. Qty 3 then
        // applies to the last line, Date milk. Net is 2×10 + 3×20 = 80, and VAT is 15% of 20 = 3.
        var pos = services.Scan("628", "628", "6281", "999");
        pos.Scan = "3";
        pos.QtyCommand.Execute(null);
        pos.PayCashCommand.Execute(null);
        var invoice = Assert.Single(Store.Invoices);
        Assert.Equal((80m, 3m, 83m), (invoice.Net, invoice.Vat, invoice.Total));
        // Debits are positive and credits negative: cash 83 = sales 80 + VAT 3.
        Assert.Equal((83m, -80m, -3m, 0m), (Store.Balance("101"), Store.Balance("401"), Store.Balance("201"), Store.Balance("")));
    }

    [Fact]
    public void AHeldSaleComesBackAndIsPaidPartlyInCash()
    {
        var pos = services.Scan("628");
        // The first Hold parks the sale and clears the lines. The second brings it back, because
        // the sale is then paid.
        pos.HoldCommand.Execute(null);
        Assert.Empty(pos.Lines);
        pos.HoldCommand.Execute(null);
        pos.Scan = "11.5";
        pos.PayMixedCommand.Execute(null);
        // The first mixed payment posts nothing.
        Assert.Empty(Store.Invoices);
        pos.Scan = "5";
        pos.PayMixedCommand.Execute(null);
        // The second payment, with 5 entered, splits the 11.5 total into 5 in 101 and the
        // remaining 6.5 in 102.
        Assert.Equal((5m, 6.5m), (Store.Balance("101"), Store.Balance("102")));
    }

    [Fact]
    public async Task SuggestionsAddLinesAndTheInvoiceIsSaved()
    {
        var editor = services.Make<InvoiceEditorViewModel>();
        editor.Scan = "milk";
        editor.MoveSuggestion(1);
        // Two moves land on Date milk, the second "milk" suggestion, as the added line shows.
        editor.MoveSuggestion(1);
        await editor.AddScannedAsync();
        editor.Scan = "Date";
        await editor.AddScannedAsync();
        // Adding the same product again raises its quantity instead of adding a line: 2×20 = 40 at
        // zero VAT.
        Assert.Equal(("6281", 2m), (editor.SelectedLine?.Product.Barcode, editor.SelectedLine?.Quantity));
        editor.SaveCommand.Execute(null);
        Assert.Equal(40m, Assert.Single(Store.Invoices).Total);
    }

    [Fact]
    public void SuggestionsAreHeldInTheListAndAnExactBarcodeWins()
    {
        var editor = services.Make<InvoiceEditorViewModel>();
        editor.Scan = "628";
        // Moving 8 steps stops at the last suggestion, 6281, instead of wrapping.
        editor.MoveSuggestion(8);
        Assert.Equal("6281", editor.SelectedSuggestion?.Product.Barcode);
        editor.CloseSuggestions();
        // With the suggestions closed, the exact barcode 628 is added rather than the highlighted
        // 6281. "tea" then matches nothing.
        editor.AddScanned();
        editor.Scan = "tea";
        editor.AddScanned();
        Assert.Equal("628", Assert.Single(editor.Lines).Product.Barcode);

        var transfer = services.Make<StockTransferViewModel>();
        transfer.Scan = "milk";
        // AddSuggestion adds the picked entry directly, without going through Scan.
        transfer.AddSuggestion(transfer.Suggestions[1]);
        Assert.Equal("6281", Assert.Single(transfer.Lines).Product.Barcode);
    }

    [Fact]
    public async Task DocumentsOpenAndTheReturnEditorFindsThem()
    {
        services.Scan("628").PayCashCommand.Execute(null);
        services.Scan("6281").PayCashCommand.Execute(null);
        var opened = services.Opened();
        var list = services.Make<DocumentListViewModel>();
        // The two sales become invoices 1 and 2. Last() opens invoice 1, the milk sale, so the
        // list shows the newest first.
        list.Selected = list.Items.Last();
        list.Open();
        var editor = Assert.IsType<InvoiceEditorViewModel>(Assert.Single(opened).Context);
        Assert.Equal(("InvoiceEditorPage", 1, "628"), (opened[0].Page, editor.Number, Assert.Single(editor.Lines).Product.Barcode));

        var returns = services.Make<ReturnEditorViewModel>();
        returns.InvoiceNumber = "9";
        await returns.FindAsync();
        // Invoice 9 does not exist, so nothing is loaded.
        Assert.Null(returns.Invoice);
        returns.InvoiceNumber = "2";
        await returns.FindAsync();
        Assert.Equal(20m, returns.Invoice?.Total);
        returns.BrowseCommand.Execute(null);
        returns.Chosen = returns.Invoices[0];
        // Choosing from the browse list sets the number, loads invoice 1's total of 11.5 and ends
        // browsing.
        Assert.Equal(("1", 11.5m, false), (returns.InvoiceNumber, returns.Invoice?.Total, returns.IsBrowsing));
    }

    [Fact]
    public void ProductsAreAddedToTheLabels()
    {
        var labels = services.Make<LabelsViewModel>();
        foreach (var filter in new[] { "tea", "628", "628", "milk" })
        {
            labels.Filter = filter;
            // "628" is added twice and reaches quantity 2; "tea" and "milk" add nothing.
            labels.AddFromSearch();
        }
        // With no result selected, Add is disabled.
        Assert.False(labels.AddCommand.CanExecute(null));
        labels.SelectedResult = labels.Results[1];
        labels.AddCommand.Execute(null);
        Assert.Equal([("628", 2m), ("6281", 1m)], labels.Labels.Select(l => (l.Product.Barcode, l.Quantity)));
    }

    [Fact]
    public void ATablesOrderIsSentBroughtBackAndPaid()
    {
        var cashier = services.Make<FsCashierViewModel>();
        cashier.Search = "milk";
        foreach (var product in cashier.Results)
        {
            cashier.SelectedResult = product;
            cashier.AddCommand.Execute(null);
        }
        // An order cannot be sent without a table.
        Assert.False(cashier.SendCommand.CanExecute(null));
        cashier.Table = "5";
        cashier.SendCommand.Execute(null);
        cashier.Table = "7";
        cashier.ChooseTableCommand.Execute(null);
        // Switching to table 7 shows its empty order. Returning to 5 brings back the sent order,
        // whose payment is 11.5 + 20 = 31.5 and leaves no open orders.
        Assert.Empty(cashier.Order.Lines);
        cashier.Table = "5";
        cashier.ChooseTableCommand.Execute(null);
        cashier.PayCommand.Execute(null);
        Assert.Equal(31.5m, Assert.Single(Store.Invoices).Total);
        Assert.Empty(Store.OpenOrders);
    }
}
