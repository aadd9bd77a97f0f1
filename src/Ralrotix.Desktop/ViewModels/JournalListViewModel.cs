/*
 * Lists journal entries and opens the journal editor with the chosen entry itself as context.
 */
namespace Ralrotix.Desktop.ViewModels;

public class JournalListViewModel(Store store, Navigation navigation)
    : ListViewModel<JournalEntry>(navigation, "JournalEditorPage", store.Journal);
