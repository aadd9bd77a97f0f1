/*
 * Formats an amount with two decimals and group separators, with no currency suffix.
 */
namespace Ralrotix.Desktop.Printing;

public static class StatementPrinter
{
    public static string Amount(decimal amount) => amount.ToString("N2");
}
