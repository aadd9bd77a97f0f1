/*
 * Payroll period label with its observable employee lines.
 */
namespace Ralrotix.Domain.Payroll;

public class PayrollRun
{
    public string Period { get; init; } = "";
    public ObservableCollection<PayrollLine> Lines { get; } = [];
}
