/*
 * New numbers a work order one above the last in the list, starting at 1, and opens it.
 */
namespace Ralrotix.Desktop.ViewModels;

public partial class WorkOrdersViewModel(Store store, Navigation navigation)
    : ListViewModel<WorkOrder>(navigation, "WorkOrderPage", store.WorkOrders)
{
    [RelayCommand]
    private void New() => OpenNew(new WorkOrder { Number = (store.WorkOrders.LastOrDefault()?.Number ?? 0) + 1 });
}
