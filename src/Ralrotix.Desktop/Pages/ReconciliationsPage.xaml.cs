/*
 * Code-behind for the reconciliations list. A double-click on the grid runs the
 * ReconciliationsViewModel's open command, but only when that command can execute.
 */
using System.Windows.Controls;
using System.Windows.Input;
using Ralrotix.Desktop.ViewModels;

namespace Ralrotix.Desktop.Pages
{
    public partial class ReconciliationsPage : UserControl
    {
        public ReconciliationsPage()
        {
            InitializeComponent();
        }

        private void Grid_DoubleClick(object sender, MouseButtonEventArgs e)
        {
            if (DataContext is ReconciliationsViewModel vm && vm.OpenCommand.CanExecute(null))
                vm.OpenCommand.Execute(null);
        }
    }
}
