using Microsoft.Extensions.DependencyInjection;
using Ralrotix.Application.Common;
using Ralrotix.Desktop.ViewModels;

namespace Ralrotix.Tests;

public class PosTests
{
    private readonly Store store;
    private readonly PosViewModel pos;

    public PosTests()
    {
        var services = Shop.Open();
        store = services.GetRequiredService<Store>();
        pos = services.Make<PosViewModel>();
    }

    private void Scan(string text)
    {
        pos.Scan = text;
        pos.SubmitScan();
    }

    [Fact]
    public void ASalePaidInCashIsInvoicedAndPosted()
    {
        Scan("628");
        Scan("628");
        Scan("6281");
        pos.Scan = "3";
        pos.QtyCommand.Execute(null);
        pos.PayCashCommand.Execute(null);

        var invoice = Assert.Single(store.Invoices);
        Assert.Equal((80m, 3m, 83m), (invoice.Net, invoice.Vat, invoice.Total));
        Assert.Empty(pos.Lines);
        Assert.Contains("1", pos.Message);
        var entry = Assert.Single(store.Journal);
        Assert.Equal(entry.Lines.Sum(l => l.Debit), entry.Lines.Sum(l => l.Credit));
        Assert.Equal((83m, -80m, -3m), (store.Balance("101"), store.Balance("401"), store.Balance("201")));
    }

    [Fact]
    public void AnUnknownBarcodeAddsNothing()
    {
        Scan("999");
        Assert.Empty(pos.Lines);
        Assert.False(pos.PayCashCommand.CanExecute(null));
    }

    [Fact]
    public void HoldParksTheSaleAndBringsItBack()
    {
        Scan("628");
        pos.HoldCommand.Execute(null);
        Assert.Empty(pos.Lines);
        pos.HoldCommand.Execute(null);
        Assert.Equal("628", Assert.Single(pos.Lines).Product.Barcode);
    }

    [Fact]
    public void AMixedPaymentSplitsCashAndCardAndRefusesTheWholeTotal()
    {
        Scan("628");
        pos.Scan = "11.5";
        pos.PayMixedCommand.Execute(null);
        Assert.Empty(store.Invoices);

        pos.Scan = "5";
        pos.PayMixedCommand.Execute(null);
        Assert.Equal((5m, 6.5m), (store.Balance("101"), store.Balance("102")));
    }
}
