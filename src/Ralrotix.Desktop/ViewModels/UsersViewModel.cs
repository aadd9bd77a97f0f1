using System.Collections.ObjectModel;
using CommunityToolkit.Mvvm.ComponentModel;
using Ralrotix.Application.Common;
using Ralrotix.Domain.Identity;

namespace Ralrotix.Desktop.ViewModels;

public partial class UsersViewModel(Store store) : ObservableObject
{
    [ObservableProperty]
    private string userName = "";

    [ObservableProperty]
    private string message = "";

    public ObservableCollection<User> Users => store.Users;

    public async Task<bool> CreateAsync(string password, string confirmation)
    {
        var name = UserName.Trim();
        Message = name.Length == 0 ? "أدخل اسم المستخدم"
            : string.IsNullOrWhiteSpace(password) ? "أدخل كلمة المرور"
            : password != confirmation ? "كلمة المرور وتأكيدها غير متطابقين"
            : Users.Any(u => u.UserName.Equals(name, StringComparison.OrdinalIgnoreCase)) ? "اسم المستخدم موجود من قبل"
            : "";
        if (Message.Length > 0)
            return false;
        Users.Add(await Task.Run(() => User.Create(name, password)));
        UserName = "";
        return true;
    }
}
