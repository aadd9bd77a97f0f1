/*
 * Code-behind for a single payroll run page; the constructor only builds its XAML content.
 */
using System.Windows;
using System.Windows.Controls;
using Ralrotix.Desktop.ViewModels;
using Microsoft.Win32;

namespace Ralrotix.Desktop.Pages
{
    public partial class PayrollRunPage : UserControl
    {
        public PayrollRunPage()
        {
            InitializeComponent();
        }
    }
}
