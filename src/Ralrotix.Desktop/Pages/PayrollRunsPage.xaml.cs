/*
 * Code-behind for the payroll runs list. A double-click on the grid runs the
 * PayrollRunsViewModel's open command, but only when that command can execute.
 */
using System.Windows.Controls;
using System.Windows.Input;
using Ralrotix.Desktop.ViewModels;

namespace Ralrotix.Desktop.Pages
{
    public partial class PayrollRunsPage : UserControl
    {
        public PayrollRunsPage()
        {
            InitializeComponent();
        }

        private void Grid_DoubleClick(object sender, MouseButtonEventArgs e)
        {
            if (DataContext is PayrollRunsViewModel vm && vm.OpenCommand.CanExecute(null))
                vm.OpenCommand.Execute(null);
        }
    }
}
