// Stand-in for the backend's account endpoints: login (a token per session), registration,
// the password reset code (written to the log instead of e-mailed) and the new password, the
// account's details, and the phone's device token for notifications.
using GartaFen.Const.Enum;
using GartaFen.Data.Model.Request;
using GartaFen.Data.Model.Response;

namespace Stubs.Api
{
    public static class Accounts
    {
        public static void MapAccount(this WebApplication app)
        {
            var store = app.Services.GetRequiredService<Store>();
            var log = app.Logger;

            app.MapGet("/api/elvinex/login", (string UserName, string Password) =>
            {
                lock (store)
                {
                    var user = store.Users.FirstOrDefault(u => !u.Deleted && u.UserName == UserName && u.Password == Password);
                    if (user == null)
                    {
                        return Results.Unauthorized();
                    }
                    var account = store.Account(user);
                    account.TokenJwt = store.NewToken(user);
                    return Results.Ok(account);
                }
            });

            app.MapPost("/api/elvinex/register", (UserModel model) =>
            {
                lock (store)
                {
                    var live = store.Users.Where(u => !u.Deleted).ToList();
                    if (live.Any(u => string.Equals(u.UserName, model.UserName, StringComparison.OrdinalIgnoreCase)))
                        return RegisterStatusEnum.TrungUser;
                    if (live.Any(u => string.Equals(u.Email, model.Email, StringComparison.OrdinalIgnoreCase)))
                        return RegisterStatusEnum.TrungEmail;
                    if (live.Any(u => u.Phone == model.Phone))
                        return RegisterStatusEnum.TrungSDT;
                    store.Users.Add(new User
                    {
                        ID = store.Users.Max(u => u.ID) + 1,
                        UserName = model.UserName,
                        Password = model.Password,
                        FullName = model.FullName,
                        Email = model.Email,
                        Phone = model.Phone,
                        StoreID = 1,
                    });
                    return RegisterStatusEnum.ThanhCong;
                }
            });

            // The code would go out by e-mail; here it goes to the backend's log.
            app.MapGet("/api/elvinex/forgot-password", (string UserName) =>
            {
                lock (store)
                {
                    var user = store.Users.FirstOrDefault(u => !u.Deleted && u.UserName == UserName);
                    if (user == null)
                    {
                        return false;
                    }
                    user.ResetCode = Random.Shared.Next(100000, 1000000).ToString();
                    log.LogWarning("Mã xác nhận đổi mật khẩu của {user} ({email}): {code}", user.UserName, user.Email, user.ResetCode);
                    return true;
                }
            });

            app.MapPost("/api/elvinex/change-password", (VerifyChangePasswordModel model) =>
            {
                lock (store)
                {
                    var user = store.Users.FirstOrDefault(u => !u.Deleted && u.UserName == model.UserName);
                    if (user == null || user.ResetCode == null || user.ResetCode != model.Code || string.IsNullOrEmpty(model.Password))
                    {
                        return false;
                    }
                    user.Password = model.Password;
                    user.ResetCode = null;
                    return true;
                }
            });

            app.MapGet("/api/user/get-account-info", (HttpContext context) => context.ForUser(store, user => store.Account(user)));

            app.MapPost("/api/user/save-device-token-mobile", (HttpContext context, DeviceTokenMobileModel model) =>
                context.ForUser(store, user =>
                {
                    user.DeviceToken = model.Token;
                    return true;
                }));
        }
    }
}
