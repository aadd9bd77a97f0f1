/*
 * Creates users after checking, in order, the name, the password, the confirmation and that the
 * name is unused ignoring case; the first check that fails sets the message and stops.
 */
namespace Ralrotix.Desktop.ViewModels;

public partial class UsersViewModel(Store store) : ObservableObject
{
    [ObservableProperty] private string userName = "";
    [ObservableProperty] private string message = "";

    public ObservableCollection<User> Users => store.Users;

    public async Task<bool> CreateAsync(string password, string confirmation)
    {
        var name = UserName.Trim();
        Message = name.Length == 0 ? "أدخل الاسم"
            : string.IsNullOrWhiteSpace(password) ? "أدخل كلمة المرور"
            : password != confirmation ? "التأكيد لا يطابق كلمة المرور"
            : Users.Any(u => u.UserName.Equals(name, StringComparison.OrdinalIgnoreCase)) ? "الاسم مستخدم"
            : "";
        if (Message.Length > 0)
            return false;
        // User creation runs on a worker thread, and the user is added after the await.
        Users.Add(await Task.Run(() => User.Create(name, password)));
        UserName = "";
        return true;
    }
}
