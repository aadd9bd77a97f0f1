/*
 * Formats money with two decimals, group separators and a currency suffix.
 */
namespace Ralrotix.Desktop.Infrastructure;

public static class Display
{
    public static string Money(decimal amount) => amount.ToString("N2") + " ر.س";
}
