/*
 * Code-behind for the vouchers page that only loads its markup.
 */
using System.Windows.Controls;

namespace Ralrotix.Desktop.Pages;

public partial class VouchersPage : UserControl
{
    public VouchersPage()
    {
        InitializeComponent();
    }
}
