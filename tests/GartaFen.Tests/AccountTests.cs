using Bunit;
using GartaFen.Data;
using GartaFen.Data.Model;
using GartaFen.Pages.Account;
using Microsoft.AspNetCore.Components;
using Microsoft.Extensions.Configuration;
using Stubs.Api;

namespace GartaFen.Tests
{
    // The account screens: profile, notifications, settings / app info / contact, bank cards,
    // VietQR top-up and withdraw requests, through the pages and the stub backend.
    public class AccountTests : AppTest
    {
        /// <summary>
        /// Longer than bUnit's one-second default wait, because each page load makes HTTP calls to
        /// the stub backend on loopback.
        /// </summary>
        static readonly TimeSpan wait = TimeSpan.FromSeconds(10);

        // Where the stand-in phone keeps its camera picture or its Pictures folder.
        static void UsePhone(string key, string value) =>
            Stubs.Maui.Phone.Settings = new ConfigurationBuilder().AddInMemoryCollection(new Dictionary<string, string> { [key] = value }).Build();

        /// <summary>
        /// This is the id passed to the most recent openModal call. Last throws if the page has not
        /// opened a modal yet.
        /// </summary>
        string LastModal() => (string)JSInterop.Invocations.Last(i => i.Identifier == "openModal").Arguments[0];

        // Typing an amount: the amount box's oninput, in one step of the renderer as AppTest's Type.
        static void Key<T>(IRenderedComponent<T> page, string value) where T : IComponent =>
            page.InvokeAsync(() => page.Find("input[pattern]").Input(value)).GetAwaiter().GetResult();

        [Fact]
        public void ProfileEditsSavesAndChangesTheAvatar()
        {
            var user = TestBackend.NewUser();
            LogIn(user);
            var picture = Path.Combine(Directory.CreateTempSubdirectory().FullName, "me.png");
            File.WriteAllBytes(picture, new byte[] { 0x89, 0x50, 0x4E, 0x47, 1, 2, 3 });
            UsePhone("PictureFile", picture);

            var page = Render<Profile>();
            // The warehouse buttons appear only once the page's start-up loads are done. Reading
            // the inputs before that would see empty values.
            page.WaitForElement("button.template-select_list--item", wait);
            Assert.Equal(user.UserName, page.Find("input").GetAttribute("value"));
            Tap(page, "a.hstack.align-middle");
            Type(page, "input[placeholder='...']", "Trần Thị Bình");
            Type(page, "input[placeholder='0903.xxx.xxx']", "0987654321");
            Type(page, "input[type=email]", "binh@example.com");
            Type(page, "input[placeholder='Tên cty']", "Hộ KD Bình An");
            Tap(page, "button.template-select_list--item", "Kho Sài Gòn");
            Tap(page, "button.user-update__button img");
            // The src changes to a backend /uploads/ path only after the upload returns, so
            // waiting for it orders the save after the upload.
            page.WaitForAssertion(() => Assert.Contains("/uploads/", page.Find(".user-update__image img").GetAttribute("src")), wait);
            var photo = page.Find(".user-update__image img").GetAttribute("src");
            Tap(page, "button", "Cập nhật");
            Shows(page, "modal-success", "Thành công");

            var reloaded = Render<Profile>();
            reloaded.WaitForElement("button.template-select_list--item", wait);
            var values = reloaded.FindAll("input").Select(i => i.GetAttribute("value")).ToList();
            // The inputs are read by position. Index 0 holds the user name, checked earlier, and
            // index 4 is left unchecked.
            Assert.Equal(new[] { "Trần Thị Bình", "0987654321", "binh@example.com", "Hộ KD Bình An" }, new[] { values[1], values[2], values[3], values[5] });
            Assert.Contains("Kho Sài Gòn", reloaded.Find(".template-select_call").TextContent);
            Assert.Equal(photo, TestBackend.Store.Account(user).Photo);
        }

        [Fact]
        public void ProfileKeepsThePhotoWhenNoPictureIsTakenAndFailsWithoutASession()
        {
            var user = TestBackend.NewUser();
            LogIn(user);
            // An empty value reads as null in Phone.Setting, so no picture comes back and the
            // default avatar has to stay.
            UsePhone("PictureFile", "");
            var page = Render<Profile>();
            page.WaitForElement("button.template-select_list--item", wait);
            Tap(page, "button.user-update__button img");
            Assert.Equal("/theme/assets/images/user.png", page.Find(".user-update__image img").GetAttribute("src"));

            // The backend's request threads use the same Store, so it is locked here as the
            // endpoints lock it.
            lock (TestBackend.Store)
            {
                // ToList copies the matches first, because removing keys from the dictionary while
                // the Where still enumerates it would throw. With every token gone, the save has
                // no session.
                TestBackend.Store.Tokens.Where(t => t.Value == user.ID).ToList().ForEach(t => TestBackend.Store.Tokens.Remove(t.Key));
            }
            Tap(page, "button", "Cập nhật");
            Shows(page, "modal-fail", "Không thành công");
        }

        [Fact]
        public async Task NotificationsPageInNewsShowAndReadAllClearsTheCount()
        {
            var user = TestBackend.NewUser();
            lock (TestBackend.Store)
            {
                // Twelve notices is two more than the page's first load of 10, so one more page is
                // needed to see them all. Number 12 is the newest and is listed first.
                for (var i = 1; i <= 12; i++)
                {
                    TestBackend.Store.Notify(user.ID, Store.NoticeHangHoa, "Đơn hàng", "Đơn số " + i + " chờ đặt hàng", i);
                }
            }
            LogIn(user);
            // The session's count is the backend's unread count at login: all 12.
            Assert.Equal(12, SessionApp.aclog.NotiCount);

            var page = Render<Notification>();
            page.WaitForAssertion(() => Assert.Equal(10, page.FindAll(".order-status_item").Count), wait);
            Assert.Contains("Đơn số 12", page.Find(".order-status_item").TextContent);
            // What the sentinel's observer in dev.js calls when the list's end scrolls into view.
            var sentinel = (Microsoft.JSInterop.DotNetObjectReference<Notification>)JSInterop.Invocations.Single(i => i.Identifier == "LoadMoveNotify").Arguments[1];
            // The news tab's end in view first: back on "Hệ thống" the next page is still page 2.
            Tap(page, "a.nav-link", "Tin tức");
            page.WaitForAssertion(() => Assert.Contains("Lịch nghỉ Tết", page.Find(".order-status_item").TextContent), wait);
            // This loads the news tab's next page. It must not move the system tab on, which the
            // count of 12 below checks.
            await page.InvokeAsync(sentinel.Value.JStoCSCall);
            Tap(page, "a.nav-link", "Hệ thống");
            await page.InvokeAsync(sentinel.Value.JStoCSCall);
            Assert.Equal(12, page.FindAll(".order-status_item").Count);
            // The trailing space keeps "Đơn số 10", "11" and "12" from matching, so this really is
            // notice 1, the oldest.
            Assert.Contains("Đơn số 1 ", page.FindAll(".order-status_item").Last().TextContent);

            Tap(page, "button.icon-notification");
            Shows(page, "modal-success", "Cập nhật thành công");
            Assert.Equal(0, SessionApp.aclog.NotiCount);
            // The backend also has no unread notice left for the user, not just the page's
            // counter.
            Assert.Equal(0, TestBackend.Store.Account(user).NotifyCount);
        }

        [Fact]
        public void SettingsAppInfoAndContactShowTheirContent()
        {
            LogIn(TestBackend.NewUser());
            Assert.Contains("Chọn loại thông báo", Render<Setting>().Markup);
            Assert.Contains("Phiên bản", Render<AppInfo>().Markup);
            var contact = Render<Contact>();
            // Contact loads its content from the backend, so it is waited for. Setting and AppInfo
            // render theirs at once.
            contact.WaitForAssertion(() => Assert.Contains("Công ty TNHH GartaFen Logistics", contact.Markup), wait);
            Assert.Contains("Chi nhánh TP. Hồ Chí Minh", contact.Markup);
            Assert.Contains("0109876543", contact.Markup);
        }

        [Fact]
        public void BankCardIsAddedListedAndDeleted()
        {
            var user = TestBackend.NewUser();
            LogIn(user);
            var page = Render<ConnectCard>();
            page.WaitForElement("a.bank-linked", wait);
            Tap(page, "a.bank-linked");
            page.WaitForElement("button.template-select_list--item", wait);

            // No bank is chosen yet, so saving must fail with the incomplete-form message.
            Type(page, "input[placeholder='Nhập số tài khoản']", "0123456789");
            Tap(page, "button", "Lưu thẻ");
            Shows(page, "modal-fail", "Vui lòng nhập đủ thông tin");

            Tap(page, "button.template-select_list--item", "ACB");
            Type(page, "input[placeholder='Nhập tên chủ tài khoản']", "NGUYEN VAN AN");
            Tap(page, "button", "Lưu thẻ");
            Shows(page, "modal-success", "Thành công");
            Assert.Contains("ACB", page.Find(".bank-link").TextContent);
            Assert.Contains("NGUYEN VAN AN", page.Find(".bank-link").TextContent);
            Assert.Contains("0123456789", page.Find(".bank-link").TextContent);

            Tap(page, "button", "Xóa thẻ");
            Assert.Equal("modal-confirm", LastModal());
            Tap(page, "#modal-confirm button", "Xác nhận");
            page.WaitForAssertion(() => Assert.Empty(page.FindAll(".bank-link")), wait);
            // Cards belongs to another part of Store. It is read under the lock like the rest.
            lock (TestBackend.Store) Assert.DoesNotContain(TestBackend.Store.Cards, c => c.UID == user.ID);
        }

        [Fact]
        public async Task TopUpGivesTheQrOfTheAmountAndSavesIt()
        {
            var user = TestBackend.NewUser(wallet: 500000);
            LogIn(user);
            var pictures = Directory.CreateTempSubdirectory().FullName;
            UsePhone("PicturesFolder", pictures);
            var page = Render<WalletAdd>();
            // The headquarters account text arrives with the backend data, which shows the page's
            // loads are done.
            page.WaitForAssertion(() => Assert.Contains("Trụ sở Hà Nội", page.Markup), wait);

            // The amount shown chosen on opening gives its QR.
            Tap(page, "a", "NẠP");
            // With nothing chosen, the QR is for the default amount of 100000.
            page.WaitForAssertion(() => Assert.Contains("amount=100000&user=" + user.UserName, page.Find(".filter-list img").GetAttribute("src")), wait);

            Tap(page, "a", "QUAY LẠI");
            Tap(page, "button.filter-item_box--choose", "200.000");
            Tap(page, "a", "NẠP");
            page.WaitForAssertion(() => Assert.Contains("amount=200000&user=" + user.UserName, page.Find(".filter-list img").GetAttribute("src")), wait);

            Tap(page, "a", "QUAY LẠI");
            // A typed amount replaces the chosen button's 200.000: the QR must show 1500000.
            Key(page, "1500000");
            Tap(page, "a", "NẠP");
            page.WaitForAssertion(() => Assert.Contains("amount=1500000", page.Find(".filter-list img").GetAttribute("src")), wait);
            var qr = page.Find(".filter-list img").GetAttribute("src");

            Tap(page, "a", "TẢI XUỐNG");
            page.WaitForAssertion(() => Assert.Single(Directory.GetFiles(pictures, "*.png")), wait);
            var saved = File.ReadAllBytes(Directory.GetFiles(pictures, "*.png")[0]);
            // The saved file is byte for byte the image at the QR's URL, not a picture drawn
            // again.
            Assert.Equal(await new HttpClient().GetByteArrayAsync(qr), saved);
            Assert.Equal(new byte[] { 0x89, 0x50, 0x4E, 0x47 }, saved.Take(4));
            page.WaitForAssertion(() => Assert.Equal("modal-order-success", LastModal()), wait);
            // Asking for a top-up only shows the QR. The wallet stays at 500000.
            Assert.Equal(500000, TestBackend.Store.Account(user).AmountLeftWallet);
        }

        [Fact]
        public async Task WithdrawIsRequestedListedAndCancelled()
        {
            var user = TestBackend.NewUser(wallet: 1000000);
            LogIn(user);
            // This links a card through the app's own service with the session LogIn stored,
            // before the page loads its cards.
            Assert.True(await new Services().Insert_BankUser(2, "246813579", "KHACH HANG"));
            var page = Render<WalletRequest>();
            page.WaitForElement(".bank-link.is-active", wait);
            Assert.Contains("246813579", page.Find(".bank-link.is-active").TextContent);

            Key(page, "300000");
            Type(page, "input[placeholder='Nhập ghi chú']", "Rút về ACB");
            Tap(page, "button", "Gửi yêu cầu");
            Shows(page, "modal-success", "Thành công");
            // Sending the request takes no money from the wallet. It stays at 1000000.
            Assert.Equal(1000000, TestBackend.Store.Account(user).AmountLeftWallet);

            Tap(page, "a.nav-link", "DS yêu cầu");
            page.WaitForElement(".bank-request", wait);
            Assert.Contains("Chờ duyệt", page.Find(".bank-request").TextContent);
            Assert.Contains("300.000", page.Find(".bank-request").TextContent);
            Assert.Contains("Rút về ACB", page.Find(".bank-request").TextContent);
            // A second copy of the page, loaded while the request is still waiting. Its list keeps
            // the cancel button after the first page cancels.
            var stale = Render<WalletRequest>();
            stale.WaitForElement(".bank-link.is-active", wait);
            Tap(stale, "a.nav-link", "DS yêu cầu");
            stale.WaitForElement(".bank-request button", wait);

            Tap(page, "button", "Hủy yêu cầu");
            Assert.Equal("modal-confirm", LastModal());
            Tap(page, "#modal-confirm button", "Xác nhận");
            page.WaitForAssertion(() => Assert.Contains("Đã hủy", page.Find(".bank-request").TextContent), wait);
            Assert.Empty(page.FindAll(".bank-request button"));

            // Only a waiting request can be cancelled: the stale list's button is refused.
            Tap(stale, "button", "Hủy yêu cầu");
            Tap(stale, "#modal-confirm button", "Xác nhận");
            Shows(stale, "modal-fail", "Không thành công");
        }

        [Fact]
        public async Task WithdrawChecksTheAmountTheBalanceAndTheCard()
        {
            var user = TestBackend.NewUser(wallet: 1000000);
            LogIn(user);
            var page = Render<WalletRequest>();
            // The balance appears formatted with dots once the page has loaded it.
            page.WaitForAssertion(() => Assert.Contains("1.000.000</span>", page.Markup), wait);

            // Zero and more than the balance: the button stays grey and sends nothing.
            foreach (var amount in new[] { "0", "1000001" })
            {
                Key(page, amount);
                Assert.Contains("button-background_gray", page.FindAll("button").First(b => b.TextContent.Trim() == "Gửi yêu cầu").ClassName);
            }

            // No linked card.
            Key(page, "100000");
            Tap(page, "button", "Gửi yêu cầu");
            Shows(page, "modal-fail", "Vui lòng chọn ngân hàng");

            // The balance fell after the page loaded: the fresh balance is checked.
            Assert.True(await new Services().Insert_BankUser(1, "0011223344", "KHACH HANG"));
            var again = Render<WalletRequest>();
            again.WaitForElement(".bank-link.is-active", wait);
            // The store is changed directly: 1000000 becomes 50000 after the page loaded. The page
            // still shows the old balance, so 100000 passes its own check and only the backend's
            // fresh check refuses it.
            lock (TestBackend.Store) user.Wallet = 50000;
            Key(again, "100000");
            Tap(again, "button", "Gửi yêu cầu");
            Shows(again, "modal-fail", "Số dư của bạn không đủ");
            // A refused request leaves nothing behind in the backend.
            lock (TestBackend.Store) Assert.DoesNotContain(TestBackend.Store.WalletRequests, r => r.UID == user.ID);
        }
    }
}
