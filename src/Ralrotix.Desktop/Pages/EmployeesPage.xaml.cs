/*
 * Code-behind for the employees page; the constructor only loads its XAML markup.
 */
using System.Windows.Controls;
using Ralrotix.Desktop.Infrastructure;

namespace Ralrotix.Desktop.Pages;

/// <summary>Employees.</summary>
public partial class EmployeesPage : UserControl
{
    public EmployeesPage() => InitializeComponent();
}
