using Bunit;
using GartaFen.Data.Model;
using GartaFen.Pages;
using Microsoft.Maui.Storage;

namespace GartaFen.Tests
{
    public class LoginTests : AppTest
    {
        [Fact]
        public async Task LogsInAndKeepsTheSession()
        {
            var user = TestBackend.NewUser();
            LogIn(user);
            Assert.Equal(user.UserName, SessionApp.aclog.UserName);
            Assert.Contains(user.UserName, await SecureStorage.GetAsync("session"));
        }
    }
}
