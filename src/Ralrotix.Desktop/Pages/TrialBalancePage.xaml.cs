/*
 * Code-behind for the trial balance page that only loads its markup.
 */
using System.Windows.Controls;

namespace Ralrotix.Desktop.Pages;

public partial class TrialBalancePage : UserControl
{
    public TrialBalancePage()
    {
        InitializeComponent();
    }
}
