/*
 * Builds a VAT return for a date range, by default from the first of this month to today, and
 * prints a preview once one has been built.
 */
using Ralrotix.Application.Tax;
using Ralrotix.Desktop.Printing;

namespace Ralrotix.Desktop.ViewModels;

public partial class VatReturnViewModel(VatReturnService service) : ObservableObject
{
    /// <summary>
    /// AddDays(1 - Day): on the 17th this subtracts 16 days, reaching the 1st.
    /// </summary>
    [ObservableProperty] private DateTime from = DateTime.Today.AddDays(1 - DateTime.Today.Day);
    [ObservableProperty] private DateTime to = DateTime.Today;
    [ObservableProperty] private string company = "";
    [ObservableProperty] private string taxNumber = "";

    [ObservableProperty]
    [NotifyCanExecuteChangedFor(nameof(PrintCommand))]
    private VatReturnReport? report;

    [RelayCommand]
    private void Build() => Report = service.Build(From, To, TaxNumber);

    [RelayCommand(CanExecute = nameof(CanPrint))]
    private void Print() => VatReturnPrinter.Preview(Report!, Company);

    private bool CanPrint() => Report is not null;
}
