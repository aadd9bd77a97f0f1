/*
 * Code-behind for the stock document list page; the constructor only builds the content declared
 * in XAML and defines no handlers.
 */
using System.Windows;
using System.Windows.Controls;
using Ralrotix.Application.Common;
using Ralrotix.Application.Inventory;
using Ralrotix.Desktop.ViewModels;
using Ralrotix.Domain.Identity;
using Microsoft.Extensions.DependencyInjection;

namespace Ralrotix.Desktop.Pages
{
    public partial class StockDocumentListPage : UserControl
    {
        public StockDocumentListPage()
        {
            InitializeComponent();
        }
    }
}
