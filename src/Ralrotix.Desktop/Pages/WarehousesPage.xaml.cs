/*
 * Code-behind for the warehouses page that only loads its markup.
 */
using System.Windows.Controls;

namespace Ralrotix.Desktop.Pages;

public partial class WarehousesPage : UserControl
{
    public WarehousesPage()
    {
        InitializeComponent();
    }
}
