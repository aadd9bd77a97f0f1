/*
 * Code-behind for the work order page that only loads its markup.
 */
using System.Windows.Controls;

namespace Ralrotix.Desktop.Pages;

public partial class WorkOrderPage : UserControl
{
    public WorkOrderPage()
    {
        InitializeComponent();
    }
}
