/*
 * Lists payroll runs; New adds a run labelled with the current year and month and opens it.
 */
namespace Ralrotix.Desktop.ViewModels;

public partial class PayrollRunsViewModel(Store store, Navigation navigation)
    : ListViewModel<PayrollRun>(navigation, "PayrollRunPage", store.PayrollRuns)
{
    [RelayCommand]
    private void New() => OpenNew(new PayrollRun { Period = DateTime.Today.ToString("yyyy-MM") });
}
