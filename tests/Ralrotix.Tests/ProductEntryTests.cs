using Microsoft.Extensions.DependencyInjection;
using Ralrotix.Application.Common;
using Ralrotix.Desktop.ViewModels;

namespace Ralrotix.Tests;

public class ProductEntryTests
{
    private readonly ServiceProvider services = Shop.Open();

    [Fact]
    public async Task SuggestionsAddLinesAndTheInvoiceIsSaved()
    {
        var editor = services.Make<InvoiceEditorViewModel>();
        editor.Scan = "حليب";
        Assert.True(editor.IsSuggestionsOpen);
        editor.MoveSuggestion(1);
        editor.MoveSuggestion(1);
        await editor.AddScannedAsync();
        editor.Scan = "بالتمر";
        await editor.AddScannedAsync();

        Assert.Equal(("6281", 2m), (editor.SelectedLine?.Product.Barcode, editor.SelectedLine?.Quantity));
        Assert.False(editor.IsSuggestionsOpen);
        editor.SaveCommand.Execute(null);
        Assert.Equal(40m, Assert.Single(services.GetRequiredService<Store>().Invoices).Total);
        Assert.False(editor.SaveCommand.CanExecute(null));
    }

    [Fact]
    public void MovingIsHeldWithinTheListAndAnExactBarcodeWins()
    {
        var editor = services.Make<InvoiceEditorViewModel>();
        editor.Scan = "628";
        editor.MoveSuggestion(8);
        Assert.Equal("6281", editor.SelectedSuggestion?.Product.Barcode);
        editor.MoveSuggestion(-8);
        Assert.Equal("628", editor.SelectedSuggestion?.Product.Barcode);

        editor.CloseSuggestions();
        editor.AddScanned();
        editor.Scan = "لبن";
        editor.AddScanned();
        Assert.Equal("628", Assert.Single(editor.Lines).Product.Barcode);
    }

    [Fact]
    public void ClickingASuggestionAddsItToTheTransfer()
    {
        var transfer = services.Make<StockTransferViewModel>();
        transfer.Scan = "حليب";
        transfer.AddSuggestion(transfer.Suggestions[1]);
        Assert.Equal("6281", Assert.Single(transfer.Lines).Product.Barcode);
    }
}
