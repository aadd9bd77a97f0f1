using Ralrotix.Application.Common;
using Ralrotix.Desktop.Infrastructure;
using Ralrotix.Domain.Accounting;

namespace Ralrotix.Desktop.ViewModels;

public class JournalListViewModel(Store store, Navigation navigation)
    : ListViewModel<JournalEntry>(navigation, "JournalEditorPage", store.Journal);
