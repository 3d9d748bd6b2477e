using Bunit;
using GartaFen.Data.Model;
using GartaFen.Pages;
using Microsoft.Maui.Storage;

namespace GartaFen.Tests
{
    /// <summary>
    /// Each test works against the shared stub backend, so every test makes its own user through
    /// TestBackend.NewUser rather than reusing one.
    /// </summary>
    public class LoginTests : AppTest
    {
        [Fact]
        public async Task LogsInAndKeepsTheSession()
        {
            var user = TestBackend.NewUser();
            LogIn(user);
            // A successful login fills the in-memory session and also writes a "session" entry to
            // SecureStorage that contains the user name; a later start can restore the session
            // from that entry.
            Assert.Equal(user.UserName, SessionApp.aclog.UserName);
            Assert.Contains(user.UserName, await SecureStorage.GetAsync("session"));
        }

        [Fact]
        public void ASavedSessionSkipsTheForm()
        {
            LogIn(TestBackend.NewUser());
            // With a session already saved, opening the login page at "/" redirects to
            // "/trang-chu", and the password field never appears.
            Navigation.NavigateTo("/");
            var login = Render<Login>();
            WaitForPage("/trang-chu");
            Assert.Empty(login.FindAll("input[type=password]"));
        }

        [Theory]
        [InlineData("", "", "#modal-warning", "Vui lòng nhập Mật Khẩu và Mật Khẩu của bạn")]
        [InlineData("khachhang", "sai-mat-khau", "#modal-fail", "Tài khoản hoặc mật khẩu không đúng")]
        public void AWrongLoginShowsItsMessage(string userName, string password, string modal, string message)
        {
            var login = Render<Login>();
            login.WaitForElement("input[type=password]");
            login.Find("input[type=text]").Change(userName);
            login.Find("input[type=password]").Change(password);
            login.Find("button.button-gradient_green").Click();
            login.WaitForAssertion(() => Assert.Contains(message, login.Find(modal).TextContent));
            // A rejected login leaves the app on "/" and writes no session to SecureStorage.
            Assert.EndsWith("/", Navigation.Uri);
            Assert.Null(SecureStorage.GetAsync("session").Result);
        }

        [Fact]
        public void RegistersThenLogsIn()
        {
            // The same password goes into both fields, so registration succeeds; logging in with
            // the new name proves the account can be used.
            var page = Register("0987650001", "moiden01", "moiden01@example.com", "bimat1", "bimat1");
            page.WaitForAssertion(() => Assert.Contains("Đăng ký thành công", page.Find("#modal-register").TextContent));
            LogIn(new Stubs.Api.User { UserName = "moiden01", Password = "bimat1" });
        }

        [Theory]
        [InlineData(null, "moiden02", "moiden02@example.com", "bimat1", "Vui lòng nhập đủ thông tin của bạn")]
        [InlineData("12345", "moiden02", "moiden02@example.com", "bimat1", "Số điện thoại không đúng định dạng")]
        [InlineData("0987650002", "12345", "moiden02@example.com", "bimat1", "Tài khoản gồm CHỮ hoặc CHỮ và SỐ")]
        [InlineData("0987650002", "moidenquadai", "moiden02@example.com", "bimat1", "Tài khoản có tối đa 10 ký tự")]
        [InlineData("0987650002", "moiden02", "khong-phai-email", "bimat1", "Vui lòng nhập email đúng")]
        [InlineData("0987650002", "moiden02", "moiden02@example.com", "khac", "Vui lòng xác nhận lại mật khẩu")]
        [InlineData("0987650002", "khachhang", "moiden02@example.com", "bimat1", "Tên tài khoản đã tồn tại")]
        public void RegisterShowsTheCodesChecks(string phone, string userName, string email, string confirm, string message)
        {
            var page = Register(phone, userName, email, "bimat1", confirm);
            page.WaitForAssertion(() => Assert.Contains(message, page.Find("#modal-fail").TextContent));
            // No row may leave a "moiden02" account behind, whichever check rejected it.
            Assert.DoesNotContain(TestBackend.Store.Users, u => u.UserName == "moiden02");
        }

        IRenderedComponent<Register> Register(string phone, string userName, string email, string password, string confirm)
        {
            var page = Render<Register>();
            page.Find("input[placeholder='Số điện thoại']").Change(phone);
            page.Find("input[placeholder='Tài khoản']").Change(userName);
            page.Find("input[placeholder='Họ và tên']").Change("Người Mới");
            page.Find("input[placeholder='Mật khẩu']").Change(password);
            page.Find("input[placeholder='Nhập lại mật khẩu']").Change(confirm);
            page.Find("input[placeholder='Email']").Change(email);
            // The terms box is always ticked, so the only failing check is the one named by the
            // row.
            page.Find("#accept").Change(true);
            page.Find("button.button-gradient_green").Click();
            return page;
        }

        [Fact]
        public void ForgotPasswordSetsANewOne()
        {
            var user = TestBackend.NewUser();
            var page = Render<ForgotPassword>();
            page.Find("input[placeholder='tài khoản']").Change(user.UserName);
            page.Find("button.button-gradient_green").Click();
            // The second form only shows up after the code is requested; the code is read from the
            // stub's user, not from the page.
            page.WaitForElement("button[type=submit]");
            page.Find("input[placeholder='Tài khoản của bạn']").Change(user.UserName);
            page.Find("input[placeholder='Mã Code']").Change(user.ResetCode);
            page.Find("input[placeholder='Mật khẩu']").Change("moi12345");
            page.Find("input[placeholder='Nhập lại mật khẩu']").Change("moi12345");
            page.Find("form").Submit();
            page.WaitForAssertion(() => Assert.Contains("Thành công", page.Find("#modal-register").TextContent));
            LogIn(new Stubs.Api.User { UserName = user.UserName, Password = "moi12345" });
        }
    }
}
