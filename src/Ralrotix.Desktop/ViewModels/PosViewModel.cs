/*
 * Runs a point-of-sale screen. Scanned barcodes add products to the current sale, and the same
 * scan box supplies a quantity or a cash amount to the commands. A sale can be held on a stack and
 * recalled, and paying posts it as cash, card or both. Every change to Lines is followed by
 * Changed so the total and the pay buttons refresh.
 */
namespace Ralrotix.Desktop.ViewModels;

public partial class PosViewModel(ProductCatalog catalog, SalesService sales) : ObservableObject
{
    /// <summary>
    /// Held sales come back last in, first out.
    /// </summary>
    private readonly Stack<ProductLine[]> held = new();

    [ObservableProperty] private string scan = "";
    [ObservableProperty] private string message = "";

    public ObservableCollection<ProductLine> Lines { get; } = [];

    public decimal Total => Lines.Sum(l => l.Amount + l.Vat);

    public void SubmitScan()
    {
        if (string.IsNullOrWhiteSpace(Scan))
            return;
        if (catalog.Find(Scan.Trim()) is { } product)
        {
            Lines.AddOne(product);
            Scan = "";
            Changed();
        }
        else
            Message = $"الباركود {Scan} غير معروف";
    }

    [RelayCommand]
    private void Qty()
    {
        if (!decimal.TryParse(Scan, out var quantity) || quantity <= 0)
            Message = "كمية غير صالحة";
        else if (Lines.Count == 0)
            Message = "لا يوجد صنف";
        else
        {
            // Lines are records, so the line at the end of the list is replaced by a copy with the
            // new quantity.
            Lines[^1] = Lines[^1] with { Quantity = quantity };
            Scan = "";
            Changed();
        }
    }

    [RelayCommand]
    private void Hold()
    {
        // With lines present, Hold parks them and clears the sale; with an empty sale it restores
        // the most recently parked one.
        if (Lines.Count > 0)
        {
            held.Push([.. Lines]);
            Lines.Clear();
        }
        else if (held.TryPop(out var sale))
            foreach (var line in sale)
                Lines.Add(line);
        Changed();
    }

    [RelayCommand(CanExecute = nameof(HasLines))]
    private void PayCash() => Pay(Total, 0);

    [RelayCommand(CanExecute = nameof(HasLines))]
    private void PayCard() => Pay(0, Total);

    [RelayCommand(CanExecute = nameof(HasLines))]
    private void PayMixed()
    {
        // Cash must be strictly between zero and the total: for a total of 115.00, typing 40 posts
        // 40 as cash and 75.00 as card.
        if (decimal.TryParse(Scan, out var cash) && cash > 0 && cash < Total)
            Pay(cash, Total - cash);
        else
            Message = "مبلغ نقدي غير صالح";
    }

    private bool HasLines() => Lines.Count > 0;

    private void Changed()
    {
        OnPropertyChanged(nameof(Total));
        PayCashCommand.NotifyCanExecuteChanged();
        PayCardCommand.NotifyCanExecuteChanged();
        PayMixedCommand.NotifyCanExecuteChanged();
    }

    private void Pay(decimal cash, decimal card)
    {
        var invoice = sales.Post(Lines, cash, card);
        Lines.Clear();
        Changed();
        Scan = "";
        Message = $"تم حفظ الفاتورة رقم {invoice.Number}";
    }
}
