using Ralrotix.Application.Common;
using Ralrotix.Desktop.Infrastructure;
using Ralrotix.Domain.Accounting;

namespace Ralrotix.Desktop.ViewModels;

public class ReconciliationsViewModel(Store store, Navigation navigation)
    : ListViewModel<Reconciliation>(navigation, "ReconciliationPage", store.Reconciliations)
{
    protected override object Context(Reconciliation item) => new ReconciliationViewModel(store, item);
}
