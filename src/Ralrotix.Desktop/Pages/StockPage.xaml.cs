/*
 * Code-behind for the stock page; its constructor only builds the content declared in XAML, with
 * no handlers here.
 */
using System.Windows;
using System.Windows.Controls;
using Ralrotix.Application.Common;
using Ralrotix.Application.Inventory;
using Ralrotix.Desktop.ViewModels;
using Ralrotix.Domain.Identity;

namespace Ralrotix.Desktop.Pages
{
    public partial class StockPage : UserControl
    {
        public StockPage()
        {
            InitializeComponent();
        }
    }
}
