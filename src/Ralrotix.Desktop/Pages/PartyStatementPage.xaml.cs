/*
 * Code-behind for the party statement page; its constructor only builds the content declared in
 * XAML, with no handlers here.
 */
using System.Windows;
using System.Windows.Controls;
using Ralrotix.Application.Common;
using Ralrotix.Desktop.ViewModels;
using Ralrotix.Domain.Identity;
using Microsoft.Win32;

namespace Ralrotix.Desktop.Pages
{
    public partial class PartyStatementPage : UserControl
    {
        public PartyStatementPage()
        {
            InitializeComponent();
        }
    }
}
