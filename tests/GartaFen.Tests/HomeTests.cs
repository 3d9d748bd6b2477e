extern alias stub;
using Bunit;
using GartaFen.Pages;
using GartaFen.Pages.Account;
using GartaFen.Pages.OrderCreate;
using Microsoft.AspNetCore.Components;
using Microsoft.Extensions.Configuration;
using Microsoft.Maui.ApplicationModel.DataTransfer;
using Microsoft.Maui.Storage;
using Stubs.Api;
using StubEnum = stub::GartaFen.Const.Enum;

namespace GartaFen.Tests
{
    // Home (Index), the Footer and the layouts, the wallet (/vi) and the "more" menu (/mo-rong),
    // opened through the app's own Router as a user moves around after logging in.
    public class HomeTests : AppTest
    {
        /// <summary>
        /// These are the settings from before this test, put back in Dispose.
        /// </summary>
        readonly IConfiguration phone = Stubs.Maui.Phone.Settings;

        public HomeTests()
        {
            // The clipboard file is named by process id, so test runs on one machine at the same
            // time don't share it. Other phone keys are unset for these tests.
            Stubs.Maui.Phone.Settings = new ConfigurationBuilder().AddInMemoryCollection(new Dictionary<string, string>
            {
                ["ClipboardFile"] = Path.Combine(Path.GetTempPath(), $"gartafen-test-clipboard-{Environment.ProcessId}.txt"),
            }).Build();
        }

        protected override void Dispose(bool disposing)
        {
            // Clipboard writes to the file the settings name, so it must be emptied before the
            // settings are put back. A link left in it could open the popup in a later test.
            Clipboard.Default.SetTextAsync("").Wait();
            Stubs.Maui.Phone.Settings = phone;
            base.Dispose(disposing);
        }

        IRenderedComponent<Routes> Open(string url)
        {
            // Navigating before rendering lets the Router start at this URL.
            Navigation.NavigateTo(url);
            return Render<Routes>();
        }

        static string[] Links(IRenderedComponent<Routes> app, string selector) =>
            app.FindAll(selector).Select(a => a.GetAttribute("href")).ToArray();

        // Follows a link the way the Router does and checks which page it opens.
        void Opens(IRenderedComponent<Routes> app, string url, Type page)
        {
            Navigation.NavigateTo(url);
            // The Router renders the new page after the navigation event, so this polls until
            // RouteData names it.
            app.WaitForAssertion(() => Assert.Equal(page, app.FindComponent<RouteView>().Instance.RouteData.PageType));
        }

        bool CopyPopupOpened() =>
            JSInterop.Invocations["openModal"].Any(i => Equals(i.Arguments[0], "modal-copy"));

        [Fact]
        public void HomeShowsTheUsersDashboardAndCharts()
        {
            var user = TestBackend.NewUser(wallet: 1234000);
            var store = TestBackend.Store;
            lock (store)
            {
                // Two DHH orders are at the first status and the next one, then one more DHH
                // order, one TTH and one VCH. Each of the four counters reads 1.
                store.NewOrder(user, StubEnum.OrderEnum.DHH, (int)StubEnum.OrderDHHStatusEnum.ChoXacNhan);
                store.NewOrder(user, StubEnum.OrderEnum.DHH, (int)StubEnum.OrderDHHStatusEnum.ChoXacNhan + 1);
                store.NewOrder(user, StubEnum.OrderEnum.DHH, (int)StubEnum.OrderDHHStatusEnum.GiaoKho);
                store.NewOrder(user, StubEnum.OrderEnum.TTH, (int)StubEnum.OrderTTHStatusEnum.KhieuNai);
                store.NewOrder(user, StubEnum.OrderEnum.VCH, (int)StubEnum.OrderVCHStatusEnum.ChoNhapKho);
                // Balance: 1234000 − 200000 − 91500 + 500000 = 1442500, shown as "1.442.500 đ".
                store.Move(user, Store.RutTien, -200000, "Rút tiền");
                store.Move(user, Store.ThanhToan, -91500, "Thanh toán đơn hàng"); // an order paid from the wallet
                store.Move(user, Store.NapTien, 500000, "Nạp tiền");
            }
            // The home or login flow sends this preference to the backend as the user's device
            // token. It is cleared afterwards so later logins don't send it.
            Preferences.Set("DeviceToken", "device-" + user.ID);
            LogIn(user);
            var home = Open("/trang-chu");

            home.WaitForAssertion(() => Assert.Equal(new[] { "1", "1", "1", "1" },
                home.FindAll(".statistical-item .heading-1").Select(e => e.TextContent)));
            Preferences.Set("DeviceToken", "");
            Assert.Equal("device-" + user.ID, user.DeviceToken);
            Assert.Contains(user.FullName, home.Find(".hero-title").TextContent);
            var balance = home.Find("#element-visibility");
            // The balance is hidden behind asterisks. The full amount waits in data-price for the
            // show/hide script.
            Assert.Equal("********", balance.TextContent);
            Assert.Equal("1.442.500 đ", balance.GetAttribute("data-price"));
            JSInterop.VerifyInvoke("handleButtonShowHidden");
            var doughnut = JSInterop.VerifyInvoke("handleChartDoughnut");
            // 3 is for the DHH orders, then 1 and 1 for the other two kinds, 5 in all.
            Assert.Equal(new[] { 3, 1, 1, 0, 0 }, doughnut.Arguments[0]);
            Assert.Equal(5, doughnut.Arguments[1]);

            home.Find("button[data-bs-target='#tab-tai-chinh']").Click();
            home.WaitForAssertion(() => JSInterop.VerifyInvoke("handleChartLine"));
            var line = JSInterop.VerifyInvoke("handleChartLine");
            Assert.Equal(DateTime.Today.ToString("dd/MM"), ((List<string>)line.Arguments[0]).Last());
            // Seven days ending today. 291500 is the two outgoing movements, 200000 + 91500; the
            // top-up is not counted.
            Assert.Equal(new[] { 0, 0, 0, 0, 0, 0, 291500 }, line.Arguments[1]);
            Assert.Equal("291.500", home.Find("#tab-tai-chinh .chart-heading b").TextContent);

            Assert.Equal(new[] { "/vi", "/nap-tien", "/tra-cuu/1", "/tra-cuu/2", "/tra-cuu/3", "/tra-cuu/4", "/tra-cuu/5",
                "javascript:;", "https://extensions.example/order-plugin", "/tim-kiem/1", "/tim-kiem/3", "/tim-kiem/2", "/danh-sach-don-hang" },
                Links(home, ".section-wallet a, .section-features a, .section-statistical a"));
            Opens(home, "/vi", typeof(Wallet));
            Opens(home, "/nap-tien", typeof(WalletAdd));
        }

        [Theory]
        [InlineData("https://item.taobao.com/item.htm?id=1", "/tim-kiem/2")]
        [InlineData("https://shopee.vn/product/4", null)]
        public void CopiedShopLinkOffersToSearchIt(string link, string search)
        {
            LogIn(TestBackend.NewUser());
            var home = Open("/trang-chu");
            home.WaitForElement("#modal-copy");
            Clipboard.Default.SetTextAsync(link).Wait();

            if (search == null)
            {
                // The page gets the time it takes to react to a link it accepts, before the test
                // checks that no popup came.
                Thread.Sleep(2500);
                Assert.False(CopyPopupOpened());
                return;
            }
            Assert.True(SpinWait.SpinUntil(CopyPopupOpened, TimeSpan.FromSeconds(5)));
            home.Find("#modal-copy .button-gradient_green").Click();
            WaitForPage(search);
            // SearchPage took the link: it searched it and emptied the clipboard.
            Assert.True(SpinWait.SpinUntil(() => Clipboard.GetTextAsync().Result == "", TimeSpan.FromSeconds(5)));
        }

        [Fact]
        public void ClosingTheLinkPopupKeepsItClosed()
        {
            LogIn(TestBackend.NewUser());
            var home = Open("/trang-chu");
            home.WaitForElement("#modal-copy");
            Clipboard.Default.SetTextAsync("https://item.taobao.com/item.htm?id=1").Wait();
            Assert.True(SpinWait.SpinUntil(CopyPopupOpened, TimeSpan.FromSeconds(5)));

            Tap(home, "#modal-copy button", "Đóng");
            // Closing must also empty the clipboard, otherwise the same link would open the popup
            // again.
            var opened = JSInterop.Invocations["openModal"].Count;
            Thread.Sleep(2500);
            Assert.Equal(opened, JSInterop.Invocations["openModal"].Count);
            Assert.Equal("", Clipboard.GetTextAsync().Result);
            Assert.EndsWith("/trang-chu", Navigation.Uri);
        }

        [Fact]
        public void FooterTabsAndCreatePanelOpenTheirScreens()
        {
            LogIn(TestBackend.NewUser());
            var app = Open("/trang-chu");
            app.WaitForElement("#footer-extend");
            Assert.NotEmpty(JSInterop.Invocations["handleExtendFooter"]);
            Assert.Equal(new[] { "/trang-chu", "/danh-sach-don-hang", "Http://zalo.me/0000000000000000000", "/mo-rong" }, Links(app, ".footer-item a"));
            // Entries with "javascript:;" are left out; the three create links remain in this
            // order.
            Assert.Equal(new[] { "/tao-don-tth", "/tao-don-dhh", "/tao-don-vch" },
                Links(app, ".footer-floating_item").Where(h => h != "javascript:;"));

            foreach (var (url, page, tab) in new[] { ("/trang-chu", typeof(Pages.Index), "Trang chủ"),
                ("/danh-sach-don-hang", typeof(Pages.Order.List), "Đơn hàng"), ("/mo-rong", typeof(Extend), "Mở rộng"),
                ("/tao-don-tth", typeof(TTH), null), ("/tao-don-dhh", typeof(DHH), null), ("/tao-don-vch", typeof(VCH), null) })
            {
                Opens(app, url, page);
                // Create pages have no footer tab of their own to be active.
                if (tab != null)
                {
                    Assert.Contains(tab, app.Find(".footer-item_link.is-active").TextContent);
                }
            }
        }

        [Fact]
        public void WithoutGiaLaiHomeAndFooterShowOnlyLookups()
        {
            LogIn(TestBackend.NewUser(giaLai: false));
            var home = Open("/trang-chu");
            home.WaitForAssertion(() => JSInterop.VerifyInvoke("handleChartDoughnut"));
            // A shop link in the clipboard must not open the popup for a user without GiaLai.
            Clipboard.Default.SetTextAsync("https://item.taobao.com/item.htm?id=5").Wait();

            Assert.Equal(new[] { "/tra-cuu/3", "/tra-cuu/4", "/tra-cuu/5", "/thong-tin-tai-khoan" }, Links(home, ".section-features a"));
            Assert.Empty(home.FindAll("#element-visibility, .section-statistical, canvas, #footer-extend"));
            Assert.Equal(new[] { "/trang-chu", "/tra-cuu/3", "/tra-cuu/5", "/mo-rong" }, Links(home, ".footer-item a"));
            Thread.Sleep(2500);
            Assert.False(CopyPopupOpened());
        }

        [Fact]
        public void WalletShowsBalanceHistoryAndLinks()
        {
            var user = TestBackend.NewUser();
            lock (TestBackend.Store)
            {
                // 11 top-ups of 100000: the balance is "1.100.000đ", the first load shows the
                // newest 10, and the button loads the 11th.
                for (int i = 1; i <= 11; i++)
                {
                    TestBackend.Store.Move(user, Store.NapTien, 100000, "Nạp tiền lần " + i);
                }
            }
            LogIn(user);
            var wallet = Open("/vi");

            wallet.WaitForAssertion(() => Assert.Equal(10, wallet.FindAll(".wallet-history").Count));
            Assert.Equal("1.100.000đ", wallet.Find("#wallet-balance").TextContent);
            Assert.Contains("Nạp tiền lần 11", wallet.FindAll(".wallet-history")[0].TextContent);
            wallet.Find("button.button-outline_green").Click();
            // Index 10 is the oldest entry, "lần 1". The text also matches "lần 10" and "lần 11",
            // so the position carries the check.
            wallet.WaitForAssertion(() => Assert.Contains("Nạp tiền lần 1", wallet.FindAll(".wallet-history")[10].TextContent));
            Assert.Contains("Mở rộng", wallet.Find(".footer-item_link.is-active").TextContent);

            Assert.Equal(new[] { "/nap-tien", "/rut-tien", "/lien-ket-the" }, Links(wallet, ".extend-list a"));
            Opens(wallet, "/nap-tien", typeof(WalletAdd));
            Opens(wallet, "/rut-tien", typeof(WalletRequest));
            Opens(wallet, "/lien-ket-the", typeof(ConnectCard));
        }

        [Fact]
        public async Task MoreMenuOpensAccountScreensAndLogsOut()
        {
            LogIn(TestBackend.NewUser());
            var more = Open("/mo-rong");

            // The href^='/' filter keeps only in-app links.
            var links = Links(more, ".extend-list a[href^='/']");
            Assert.Equal(new[] { "/thong-tin-tai-khoan", "/danh-sach-thong-bao", "/cai-dat-thong-bao", "/thong-tin-ung-dung", "/thong-tin-lien-he" }, links);
            // Contact (the last link) renders only with its backend endpoint, /api/other/evvevik: AccountTests opens it.
            var pages = new[] { typeof(Profile), typeof(Notification), typeof(Setting), typeof(AppInfo) };
            for (int i = 0; i < pages.Length; i++)
            {
                Opens(more, links[i], pages[i]);
            }

            Opens(more, "/mo-rong", typeof(Extend));
            more.Find("#button-logout").Click();
            // The login form shows only when no session is stored.
            more.WaitForElement("input[type=password]");
            Assert.Null(await SecureStorage.GetAsync("session"));
            Assert.EndsWith("/", Navigation.Uri);
        }

        [Fact]
        public async Task DeletingTheAccountEndsTheSession()
        {
            var user = TestBackend.NewUser();
            LogIn(user);
            var more = Open("/mo-rong");

            lock (TestBackend.Store) user.Deleted = true; // the backend refuses the session: the page says so and stays
            more.Find("#button-delete-account").Click();
            more.WaitForAssertion(() => Assert.Contains("Xóa tài khoản không thành công", more.Find("#modal-fail").TextContent));
            Assert.Contains(JSInterop.Invocations["openModal"], i => Equals(i.Arguments[0], "modal-fail"));
            Assert.EndsWith("/mo-rong", Navigation.Uri);

            // With the user restored, the backend accepts the delete and marks the user deleted
            // itself.
            lock (TestBackend.Store) user.Deleted = false;
            more.Find("#button-delete-account").Click();
            more.WaitForAssertion(() => Assert.EndsWith("/", Navigation.Uri));
            Assert.True(user.Deleted);
            Assert.Null(await SecureStorage.GetAsync("session"));
            more.WaitForElement("input[type=password]");
        }
    }
}
