/*
 * Code-behind for the audit log viewer page, loading only its XAML.
 */
using System.Windows.Controls;

namespace Ralrotix.Desktop.Pages;

/// <summary>Audit log viewer.</summary>
public partial class AuditPage : UserControl
{
    public AuditPage() => InitializeComponent();
}
