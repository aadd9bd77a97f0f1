/*
 * Code-behind for the backup and restore page, loading only its XAML.
 */
using System.Windows.Controls;

namespace Ralrotix.Desktop.Pages;

/// <summary>Backup and restore.</summary>
public partial class BackupPage : UserControl
{
    public BackupPage() => InitializeComponent();
}
