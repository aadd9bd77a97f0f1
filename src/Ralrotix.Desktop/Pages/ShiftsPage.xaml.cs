/*
 * Code-behind for the shifts page; the constructor only builds its XAML content.
 */
using System.Windows;
using System.Windows.Controls;
using Ralrotix.Desktop.ViewModels;
using Microsoft.Win32;

namespace Ralrotix.Desktop.Pages
{
    public partial class ShiftsPage : UserControl
    {
        public ShiftsPage()
        {
            InitializeComponent();
        }
    }
}
