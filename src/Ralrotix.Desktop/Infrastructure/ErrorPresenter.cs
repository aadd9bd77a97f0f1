/*
 * Shows an exception's message in a message box with an error caption.
 */
using System.Windows;

namespace Ralrotix.Desktop.Infrastructure;

public static class ErrorPresenter
{
    public static void Show(Exception ex) => MessageBox.Show(ex.Message, "خطأ");
}
