/*
 * Runs a table-service cashier. The user searches products and adds them to the current order,
 * sends the order to a table, where it waits among the store's open orders, and can reopen an open
 * order by table or from the list to add items or pay. Paying posts the lines as a cash sale and
 * removes the order from the open list. Open orders live in the shared store, so every instance
 * sees the same ones.
 */
namespace Ralrotix.Desktop.ViewModels;

public partial class FsCashierViewModel(Store store, ProductCatalog catalog, SalesService sales) : ObservableObject
{
    [ObservableProperty] private string search = "";
    [ObservableProperty] private IReadOnlyList<Product> results = [];

    [ObservableProperty]
    [NotifyCanExecuteChangedFor(nameof(AddCommand))]
    private Product? selectedResult;

    [ObservableProperty]
    [NotifyCanExecuteChangedFor(nameof(ChooseTableCommand), nameof(SendCommand))]
    private string table = "";

    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(Total))]
    [NotifyCanExecuteChangedFor(nameof(SendCommand), nameof(PayCommand))]
    private FsOrder order = new();

    [ObservableProperty] private string message = "";
    [ObservableProperty] private bool isOpenOrdersShown;
    [ObservableProperty] private FsOrder? chosenOrder;

    public ObservableCollection<FsOrder> SentOrders => store.OpenOrders;

    /// <summary>
    /// Amount plus VAT per line gives the same sums as Invoice.Total, so the payment check in Post
    /// passes.
    /// </summary>
    public decimal Total => Order.Lines.Sum(l => l.Amount + l.Vat);

    partial void OnSearchChanged(string value) => Results = catalog.Search(value);

    partial void OnChosenOrderChanged(FsOrder? value)
    {
        if (value is null)
            return;
        // The chosen order itself becomes current, not a copy, so lines added afterwards change
        // the open order in place.
        Order = value;
        Table = value.Table;
        IsOpenOrdersShown = false;
        // Resetting to null lets the same order be chosen again, and the null check above stops
        // this reset from doing more.
        ChosenOrder = null;
    }

    [RelayCommand(CanExecute = nameof(CanAdd))]
    private void Add()
    {
        // Lines change in place, so Order's own change notification does not fire, and Total and
        // the command states are raised by hand below.
        Order.Lines.AddOne(SelectedResult!);
        OnPropertyChanged(nameof(Total));
        SendCommand.NotifyCanExecuteChanged();
        PayCommand.NotifyCanExecuteChanged();
    }

    private bool CanAdd() => SelectedResult is not null;

    [RelayCommand(CanExecute = nameof(HasTable))]
    private void ChooseTable() => Order = SentOrders.FirstOrDefault(o => o.Table == Table) ?? new FsOrder { Table = Table };

    private bool HasTable() => !string.IsNullOrWhiteSpace(Table);

    [RelayCommand]
    private void OpenOrders() => IsOpenOrdersShown = !IsOpenOrdersShown;

    [RelayCommand(CanExecute = nameof(CanSend))]
    private void Send()
    {
        Order.Table = Table;
        // A reopened order is already in the list, so Contains keeps it from being added twice.
        if (!SentOrders.Contains(Order))
            SentOrders.Add(Order);
        StartNew();
    }

    private bool CanSend() => HasTable() && CanPay();

    [RelayCommand(CanExecute = nameof(CanPay))]
    private void Pay()
    {
        // The whole total is recorded as cash and none as card.
        var invoice = sales.Post(Order.Lines, Total, 0);
        SentOrders.Remove(Order);
        StartNew();
        Message = $"تم حفظ الفاتورة رقم {invoice.Number}";
    }

    private bool CanPay() => Order.Lines.Count > 0;

    private void StartNew()
    {
        Order = new();
        Table = "";
    }
}
