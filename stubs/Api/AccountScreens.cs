// Stand-in for the backend endpoints of the account screens: profile and its avatar upload,
// notifications, news, company details, linked bank cards, VietQR top-up and withdraw requests.
using System.Globalization;
using GartaFen.Const.Enum;
using GartaFen.Data.Model.Paging;
using GartaFen.Data.Model.Response;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.StaticFiles;
using QRCoder;

namespace Stubs.Api
{
    // The account screens' part of the store: linked bank cards, withdraw requests, and the
    // files uploaded through outsite-saves by the path they are served at.
    public partial class Store
    {
        public List<AccountBankModel> Cards { get; } = new();
        public List<RequestWalletModel> WalletRequests { get; } = new();
        public Dictionary<string, byte[]> Uploads { get; } = new();
    }

    public static class AccountScreens
    {
        const int NoticePage = 10;
        static readonly CultureInfo vi = new("vi-VN");

        public static void MapAccountScreens(this WebApplication app)
        {
            var store = app.Services.GetRequiredService<Store>();
            var banks = store.Seed<List<BankModel>>("banks");
            var company = store.Seed<EvveVikModel>("evvevik");
            var companyBanks = store.Seed<List<AccountBankEvveVikModel>>("evvevik-banks");
            var news = store.Seed<List<PageContentModel>>("blog");
            var types = new FileExtensionContentTypeProvider();

            app.MapGet("/api/other/bank-list", () => banks);
            app.MapGet("/api/other/evvevik", () => company);
            app.MapGet("/api/outsite-get-blog-top", (int Count, string CategoryID) =>
                news.Where(n => CategoryID == "0" || n.CategoryID == CategoryID).OrderByDescending(n => n.Date).Take(Count));

            // The company's accounts to transfer to, with the content that names whose wallet it tops up.
            app.MapGet("/api/other/get-bank-account-evvevik", (HttpContext context) => context.ForUser(store, user =>
                companyBanks.Select(b => new AccountBankEvveVikModel { BankName = b.BankName, BankUser = b.BankUser, BankNumber = b.BankNumber, BankContent = "NAP " + user.UserName }).ToList()));

            app.MapPost("/api/user/update-profile", (HttpContext context, UserModel model) => context.ForUser(store, user =>
            {
                user.FullName = model.FullName;
                user.Phone = model.Phone;
                user.Email = model.Email;
                user.StoreID = model.StoreID ?? user.StoreID;
                user.Photo = model.Photo;
                user.CompanyName = model.CompanyName;
                user.CompanyTaxNumber = model.CompanyTaxNumber;
                user.CompanyAddress = model.CompanyAddress;
                if (!string.IsNullOrEmpty(model.Password))
                {
                    user.Password = model.Password;
                }
                return true;
            }));

            // Keeps an uploaded picture (form field "image") and answers the path, relative to
            // the backend, that serves it back.
            app.MapPost("/api/admin/outsite-saves", async (HttpRequest request) =>
            {
                var file = (await request.ReadFormAsync()).Files["image"];
                if (file == null)
                {
                    return Results.BadRequest();
                }
                var path = "uploads/" + Guid.NewGuid().ToString("N") + Path.GetExtension(file.FileName);
                using var bytes = new MemoryStream();
                await file.CopyToAsync(bytes);
                lock (store) store.Uploads[path] = bytes.ToArray();
                return Results.Text(path);
            });
            app.MapGet("/uploads/{name}", (string name) =>
            {
                lock (store)
                {
                    return store.Uploads.TryGetValue("uploads/" + name, out var bytes)
                        ? Results.File(bytes, types.TryGetContentType(name, out var type) ? type : "application/octet-stream")
                        : Results.NotFound();
                }
            });

            // The user's notifications, newest first, a page at a time (TypeNoti 0: every kind).
            app.MapGet("/api/user/get-dashboard-notification", (HttpContext context, int PageNumber, int TypeNoti) => context.ForUser(store, user =>
                new PageList<NotificationResponseModel>
                {
                    Items = store.Notices.Where(n => n.UID == user.ID && (TypeNoti == 0 || n.Item.TypeNoti == TypeNoti)).Select(n => n.Item)
                        .Reverse().Skip((PageNumber - 1) * NoticePage).Take(NoticePage).ToList()
                }));
            app.MapGet("/api/admin/account/read-all-notification", (HttpContext context) => context.ForUser(store, user =>
            {
                store.Notices.Where(n => n.UID == user.ID).ToList().ForEach(n => n.Item.isRead = true);
                return true;
            }));

            app.MapGet("/api/user/add-bank", (HttpContext context, int bankid, string number, string name) => context.ForUser(store, user =>
            {
                var bank = banks.FirstOrDefault(b => b.ID == bankid);
                if (bank == null || string.IsNullOrWhiteSpace(number) || string.IsNullOrWhiteSpace(name))
                {
                    return false;
                }
                store.Cards.Add(new AccountBankModel
                {
                    ID = store.Cards.Select(c => c.ID).DefaultIfEmpty().Max() + 1,
                    UID = user.ID,
                    BankID = bank.ID,
                    BankName = bank.BankName,
                    BankDes = bank.BankDes,
                    NumberBank = number,
                    FullName = name,
                });
                return true;
            }));
            app.MapGet("/api/user/get-account-bank", (HttpContext context) => context.ForUser(store, user =>
                store.Cards.Where(c => c.UID == user.ID).ToList()));
            // bankid is the linked card's own ID.
            app.MapGet("/api/user/delete-bank", (HttpContext context, int bankid) => context.ForUser(store, user =>
                store.Cards.RemoveAll(c => c.ID == bankid && c.UID == user.ID) > 0));

            // Billing: a VietQR top-up is paid from the customer's bank app, which has no part
            // here. The request answers the address of a QR picture for that amount and user;
            // nothing ever marks it paid, so the wallet does not change.
            app.MapPost("/api/user/request-add-money-viet-qr", (HttpContext context, [FromBody] int amount) =>
            {
                lock (store)
                {
                    var user = store.UserOf(context);
                    if (user == null)
                    {
                        return Results.Unauthorized();
                    }
                    return amount <= 0 ? Results.BadRequest()
                        : Results.Text($"{context.Request.Scheme}://{context.Request.Host}/api/other/viet-qr?amount={amount}&user={Uri.EscapeDataString(user.UserName)}");
                }
            });
            app.MapGet("/api/other/viet-qr", (int amount, string user) =>
            {
                var bank = companyBanks[0];
                var text = $"{bank.BankName} {bank.BankNumber} {bank.BankUser}\nSố tiền: {amount.ToString("#,##0", vi)}đ\nNội dung: NAP {user}";
                return Results.File(PngByteQRCodeHelper.GetQRCode(text, QRCodeGenerator.ECCLevel.M, 8), "image/png");
            });

            // A withdraw request to one of the user's cards, waiting for the company's staff;
            // refused past the wallet's balance.
            app.MapPost("/api/user/request-withdraw-from-wallet", (HttpContext context, RequestWalletModel model) => context.ForUser(store, user =>
            {
                var card = store.Cards.FirstOrDefault(c => c.ID == model.BankAccountID && c.UID == user.ID);
                var amount = decimal.TryParse(model.Amount, NumberStyles.Number, CultureInfo.InvariantCulture, out var value) ? value : 0;
                if (card == null || amount <= 0 || amount > user.Wallet)
                {
                    return false;
                }
                store.WalletRequests.Add(new RequestWalletModel
                {
                    ID = store.WalletRequests.Count + 1,
                    UID = user.ID,
                    Username = user.UserName,
                    Type = model.Type,
                    BankAccountID = card.ID,
                    BankName = card.BankName,
                    NumberBank = card.NumberBank,
                    FullName = card.FullName,
                    Amount = amount.ToString("#,##0", vi),
                    Date = DateTime.Now.ToString("dd/MM/yyyy HH:mm"),
                    Status = WalletRequestStatusEnum.Waiting,
                    Note = model.Note,
                });
                return true;
            }));
            app.MapGet("/api/user/get-request-wallet", (HttpContext context) => context.ForUser(store, user =>
                store.WalletRequests.Where(r => r.UID == user.ID).Reverse().ToList()));
            // Only a request still waiting can be cancelled.
            app.MapPost("/api/user/cancel-request-wallet", (HttpContext context, RequestWalletModel model) => context.ForUser(store, user =>
            {
                var request = store.WalletRequests.FirstOrDefault(r => r.ID == model.ID && r.UID == user.ID && r.Status == WalletRequestStatusEnum.Waiting);
                if (request != null)
                {
                    request.Status = WalletRequestStatusEnum.Cancel;
                }
                return request != null;
            }));
        }
    }
}
