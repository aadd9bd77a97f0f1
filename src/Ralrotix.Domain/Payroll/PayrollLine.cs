/*
 * Payroll line whose Net, salary minus deductions, raises a change notification whenever either of
 * them changes.
 */
namespace Ralrotix.Domain.Payroll;

public partial class PayrollLine : ObservableObject
{
    [ObservableProperty] private string employee = "";

    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(Net))]
    private decimal salary;

    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(Net))]
    private decimal deductions;

    public decimal Net => Salary - Deductions;
}
