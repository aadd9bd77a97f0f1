/*
 * Lists reconciliations and opens each in a reconciliation view model built for that saved record.
 */
namespace Ralrotix.Desktop.ViewModels;

public class ReconciliationsViewModel(Store store, Navigation navigation)
    : ListViewModel<Reconciliation>(navigation, "ReconciliationPage", store.Reconciliations)
{
    protected override object Context(Reconciliation item) => new ReconciliationViewModel(store, item);
}
