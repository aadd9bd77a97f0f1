/*
 * Code-behind for the print templates page; the constructor only builds its XAML content and
 * defines no handlers.
 */
using System.Windows;
using System.Windows.Controls;
using Ralrotix.Application.Common;
using Ralrotix.Desktop.ViewModels;
using Ralrotix.Domain.Identity;
using Microsoft.Extensions.DependencyInjection;

namespace Ralrotix.Desktop.Pages
{
    public partial class PrintTemplatesPage : UserControl
    {
        public PrintTemplatesPage()
        {
            InitializeComponent();
        }
    }
}
