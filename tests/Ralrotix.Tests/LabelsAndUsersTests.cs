using System.Text;
using Ralrotix.Desktop.ViewModels;

namespace Ralrotix.Tests;

public class LabelsAndUsersTests
{
    [Fact]
    public void ProductsAreAddedToTheLabels()
    {
        var labels = Shop.Open().Make<LabelsViewModel>();
        labels.Filter = "لبن";
        labels.AddFromSearch();
        Assert.Empty(labels.Labels);
        Assert.False(labels.AddCommand.CanExecute(null));

        labels.Filter = "628";
        labels.AddFromSearch();
        labels.Filter = "628";
        labels.AddFromSearch();
        labels.Filter = "بالتمر";
        labels.SelectedResult = labels.Results[0];
        labels.AddCommand.Execute(null);
        Assert.Equal([("628", 2m), ("6281", 1m)], labels.Labels.Select(l => (l.Product.Barcode, l.Quantity)));
    }

    [Fact]
    public async Task AUserIsCreatedOnlyWithAMatchingPasswordAndAFreeName()
    {
        var users = Shop.Open().Make<UsersViewModel>();
        users.UserName = "Sara";
        Assert.True(await users.CreateAsync("s3cret", "s3cret"));
        var user = Assert.Single(users.Users);
        Assert.NotEqual(Encoding.UTF8.GetBytes("s3cret"), user.PasswordHash);
        Assert.Equal(32, user.PasswordHash.Length);

        foreach (var (name, password, confirmation) in new[] { ("Ali", "a", "b"), ("Ali", " ", " "), ("sara", "x", "x") })
        {
            users.UserName = name;
            Assert.False(await users.CreateAsync(password, confirmation));
        }
        Assert.Single(users.Users);
    }
}
