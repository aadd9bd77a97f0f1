/*
 * Code-behind for the VAT return page that only loads its markup.
 */
using System.Windows.Controls;

namespace Ralrotix.Desktop.Pages;

public partial class VatReturnPage : UserControl
{
    public VatReturnPage()
    {
        InitializeComponent();
    }
}
