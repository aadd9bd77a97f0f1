/*
 * Code-behind for the point-of-sale page that keeps keyboard focus on the scan box and maps keys
 * to PosViewModel commands. Enter submits the scan, and F4, F7, F9, F10 and F11 run the quantity,
 * hold and payment commands. Focus returns to the scan box after each of these.
 */
using System.Windows.Controls;
using System.Windows.Input;
using Ralrotix.Desktop.ViewModels;

namespace Ralrotix.Desktop.Pages
{
    public partial class PosPage : UserControl
    {
        public PosPage()
        {
            InitializeComponent();
            Loaded += (_, _) => FocusScan();
            // Sekme her açılışında odak yeniden alsın.
            IsVisibleChanged += (_, e) =>
            {
                if (e.NewValue is bool v && v) FocusScan();
            };
        }

        private PosViewModel? Vm => DataContext as PosViewModel;

        private void FocusScan()
        {
            // Focus is queued on the dispatcher so it happens after the current input or layout
            // work, and only if the scan box is visible by then.
            Dispatcher.InvokeAsync(() =>
            {
                if (ScanBox.IsVisible) ScanBox.Focus();
            });
        }

        private void Scan_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Enter && Vm is { } vm)
            {
                e.Handled = true;
                vm.SubmitScan();
                FocusScan();
            }
        }

        private void Page_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            var vm = Vm;
            if (vm is null) return;
            ICommand? cmd = e.Key switch
            {
                Key.F9 => vm.PayCashCommand,
                Key.F10 => vm.PayCardCommand,
                Key.F11 => vm.PayMixedCommand,
                Key.F7 => vm.HoldCommand,
                Key.F4 => vm.QtyCommand,
                _ => null,
            };
            if (cmd is null && e.Key == Key.System && e.SystemKey == Key.F10)
                cmd = vm.PayCardCommand;                      // F10 sistem tuşu olarak gelir
            if (cmd is null) return;
            // The key is marked handled even when the command cannot execute, so that function key
            // does nothing else on the page.
            e.Handled = true;
            if (cmd.CanExecute(null)) cmd.Execute(null);
            FocusScan();
        }
    }
}
