/*
 * Code-behind for the workstations page that only loads its markup.
 */
using System.Windows.Controls;

namespace Ralrotix.Desktop.Pages;

public partial class WorkstationsPage : UserControl
{
    public WorkstationsPage()
    {
        InitializeComponent();
    }
}
