/*
 * Only initializes the XAML-defined components; no event handlers or view-model logic here.
 */
using System.Windows.Controls;
using Ralrotix.Desktop.ViewModels;

namespace Ralrotix.Desktop.Pages;

public partial class JournalEditorPage : UserControl
{
    public JournalEditorPage()
    {
        InitializeComponent();
    }
}
