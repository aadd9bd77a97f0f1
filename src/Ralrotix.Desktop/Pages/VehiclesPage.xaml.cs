/*
 * Code-behind for the vehicles page that only loads its markup.
 */
using System.Windows.Controls;

namespace Ralrotix.Desktop.Pages;

public partial class VehiclesPage : UserControl
{
    public VehiclesPage()
    {
        InitializeComponent();
    }
}
