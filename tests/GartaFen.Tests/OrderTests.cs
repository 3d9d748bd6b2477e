extern alias stub;
using AngleSharp.Dom;
using Bunit;
using GartaFen.Data;
using GartaFen.Pages.Order;
using Microsoft.AspNetCore.Components;
using Microsoft.Extensions.Configuration;
using Microsoft.JSInterop;
using Stubs.Api;
using S = stub::GartaFen.Const.Enum;

namespace GartaFen.Tests
{
    // The order lists, the DHH/VCH and TTH detail pages, paying from the wallet and the chat.
    // Orders are made through the Services call of their order form (the forms themselves are
    // OrderCreateTests' job) and moved on by the company's staff through the stub's
    // /api/staff/move-order.
    public class OrderTests : AppTest
    {
        /// <summary>
        /// Upper bound for every wait on asynchronous rendering or loading; a wait that runs past
        /// it fails the test.
        /// </summary>
        static readonly TimeSpan wait = TimeSpan.FromSeconds(10);
        User user;

        /// <summary>
        /// The default balance of 5.000.000đ covers any order these tests make, so only the payment
        /// test sets a smaller one.
        /// </summary>
        void LogInNew(decimal wallet = 5_000_000)
        {
            // A new user for each test, so looking up orders by UID never finds another test's
            // orders.
            user = TestBackend.NewUser(wallet);
            LogIn(user);
        }

        // The order form's Services call with its model read from JSON (the test project sees the
        // stub's copies of the model types too, so it names none); the new order's ID.
        int Create(string method, string json)
        {
            // The test names no model type: the type comes from the Services method's first
            // parameter.
            var call = typeof(Services).GetMethod(method);
            var model = Newtonsoft.Json.JsonConvert.DeserializeObject(json, call.GetParameters()[0].ParameterType);
            // The call must return true. Blocking on it here keeps order creation in step with the
            // test.
            Assert.True(((Task<bool>)call.Invoke(new Services(), new[] { model })).GetAwaiter().GetResult());
            // The stub backend uses the store from its own threads, so every read or write of it
            // here takes this lock.
            lock (TestBackend.Store)
            {
                // Last assumes orders are appended to the store in the order they are made.
                return TestBackend.Store.Orders.Last(o => o.UID == user.ID).ID;
            }
        }

        // 2 × 40¥ at 3.650đ and the buying fee of 10.000đ: 302.000đ.
        int DHH(string name = "Đèn bàn LED") => Create("Add_Order_Web_Other",
            $$"""{"StockEndID":"1","Products":[{"ProductName":"{{name}}","PriceCN":40,"Quantity":2,"Link":"https://item.taobao.com/item.htm?id=7"}]}""");

        // 100¥ by bank transfer at 3.690đ: 369.000đ.
        int TTH() => Create("Add_Order_Payment", """[{"TypePayment":4,"Amount":100,"BankName":"ICBC, 6222, Lý Minh","Content":"Tiền hàng"}]""");

        int VCH(string code) => Create("Add_Order_Shiping", $$"""[{"Code":"{{code}}","StockEndID":"2","Products":[{"ProductName":"Sách","Quantity":1}]}]""");

        Order OrderOf(int id)
        {
            lock (TestBackend.Store)
            {
                return TestBackend.Store.Orders.Single(o => o.ID == id);
            }
        }

        /// <summary>
        /// The status is boxed, so any of the three status enums fits, but each must have int as
        /// its underlying type or the unboxing cast throws. Any extra parameters must start with
        /// "&amp;".
        /// </summary>
        static void Staff(int id, object status, string more = "")
        {
            using var http = new HttpClient();
            Assert.True(http.PostAsync(TestBackend.Url + $"api/staff/move-order?id={id}&status={(int)status}{more}", null).Result.IsSuccessStatusCode);
        }

        IRenderedComponent<List> List(string tab)
        {
            // Tab "1" lists DHH orders, "2" VCH and "3" TTH.
            var list = Render<List>(p => p.Add(x => x.order_type, tab));
            // This waits for at least one card, so never call it for a tab that is empty.
            list.WaitForElement(".order-item", wait);
            Settle(list);
            return list;
        }

        /// <summary>
        /// IDs show as six digits, for example 42 as "000042". Single throws unless exactly one
        /// card matches.
        /// </summary>
        static IElement Card(IRenderedComponent<List> list, int id) => list.FindAll(".order-item").Single(c => c.TextContent.Contains(id.ToString("D6")));

        // The card's ⋮ menu, then one of its actions.
        static void CardAction(IRenderedComponent<List> list, int id, string action)
        {
            // The ⋮ menu must be opened first, because the action buttons sit in its floating
            // menu.
            Tap(list, ".call-detail_order", "", () => Card(list, id));
            Tap(list, ".order-item_floating button", action, () => Card(list, id));
        }

        IRenderedComponent<OrderDHHDetail> DHHPage(int id) => Opened(Render<OrderDHHDetail>(p => p.Add(x => x.id, id.ToString())), id);

        IRenderedComponent<OrderTTHDetail> TTHPage(int id) => Opened(Render<OrderTTHDetail>(p => p.Add(x => x.id, id.ToString())), id);

        static IRenderedComponent<T> Opened<T>(IRenderedComponent<T> page, int id) where T : IComponent
        {
            // The title shows the ID only once this order has loaded, so reading the page before
            // then would see an empty page.
            page.WaitForAssertion(() => Assert.Contains(id.ToString("D6"), page.Find(".header-inner_title").TextContent), wait);
            Settle(page);
            return page;
        }

        /// <summary>
        /// Runs of whitespace are collapsed to one space, so text that spans several elements or
        /// lines can be matched as one phrase.
        /// </summary>
        static string Text(IElement element) => System.Text.RegularExpressions.Regex.Replace(element.TextContent, @"\s+", " ");

        static string Status<T>(IRenderedComponent<T> page) where T : IComponent => page.Find(".header-inner_buttons").TextContent.Trim();

        [Fact]
        public void ListsShowEachKindFilterAndLoadMore()
        {
            LogInNew();
            // Eleven orders, one more than the first page shows.
            var dhh = Enumerable.Range(1, 11).Select(i => DHH("Hàng " + i)).ToList();
            var tth = TTH();
            VCH("YT5550001");
            VCH("SF1230002");
            Staff(dhh[3], S.OrderDHHStatusEnum.ChoXacNhan, "&fee=20000");

            var list = List("1");
            list.WaitForAssertion(() => Assert.Equal(10, list.FindAll(".order-item").Count), wait);
            // The newest order is on the first page; 2 × 40 × 3.650 + 10.000 = 302.000.
            Assert.Contains("302.000đ", Card(list, dhh[10]).TextContent);
            // what the sentinel's observer in dev.js calls when the list's end comes into view
            var more = (DotNetObjectReference<OrderDHH>)JSInterop.Invocations.Single(i => i.Identifier == "LoadMoreDHH").Arguments[1];
            // The call goes through the renderer's dispatcher, as it would if the call came from
            // JS.
            list.InvokeAsync(more.Value.JStoCSCall).GetAwaiter().GetResult();
            Assert.Equal(11, list.FindAll(".order-item").Count);
            // A second call past the end must add no rows and no duplicates.
            list.InvokeAsync(more.Value.JStoCSCall).GetAwaiter().GetResult();
            Assert.Equal(11, list.FindAll(".order-item").Count);

            Tap(list, ".filter-dropdown_choose", "Chờ xác nhận");
            Tap(list, "#modal-filter a", "Áp dụng");
            list.WaitForAssertion(() => Assert.Equal("DHH" + dhh[3].ToString("D6"), list.Find(".order-item a").TextContent.Trim()), wait);
            Assert.Single(list.FindAll(".order-item"));
            // A start date of tomorrow leaves out every order made today.
            Type(list, ".handle-init_material", DateTime.Today.AddDays(1).ToString("dd/MM/yyyy"));
            Tap(list, "#modal-filter a", "Áp dụng");
            list.WaitForAssertion(() => Assert.Empty(list.FindAll(".order-item")), wait);

            Tap(list, "a.nav-link", "Thanh toán hộ");
            list.WaitForAssertion(() => Assert.Contains("369.000đ", Card(list, tth).TextContent), wait);
            Tap(list, "a.nav-link", "Vận chuyển");
            list.WaitForAssertion(() => Assert.Equal(2, list.FindAll(".order-item").Count), wait);
            // The search ignores case: "yt555" matches YT5550001.
            Type(list, "input[placeholder='Tìm kiếm...']", "yt555");
            Tap(list, "#modal-filter a", "Áp dụng");
            list.WaitForAssertion(() => Assert.Equal("YT5550001", Assert.Single(list.FindAll(".order-item .code-vch")).TextContent.Trim()), wait);
            Assert.Contains("Chờ nhập kho", list.Find(".order-item").TextContent);
        }

        [Fact]
        public void DHHOrderIsConfirmedThenComplainedAbout()
        {
            LogInNew();
            var id = DHH();
            Staff(id, S.OrderDHHStatusEnum.ChoXacNhan, "&fee=25000&note=Phí ship nội địa 25.000đ");
            var page = DHHPage(id);
            Assert.Equal("Chờ xác nhận", Status(page));
            Assert.Contains("Vận chuyển nội địa 25.000đ", Text(page.Find(".order-wrapper")));
            // 302.000 plus the 25.000 inland fee set by the staff.
            Assert.Contains("327.000(VNĐ)", page.Find(".card-footer_total").TextContent);
            Tap(page, ".card-footer_buttons button", "Xác nhận");
            Assert.Equal("Xác nhận đơn hàng DHH" + id.ToString("D6") + "?", page.Find("#modal-cancel .heading-3").TextContent.Trim());
            Tap(page, "#modal-cancel button", "Xác nhận");
            Shows(page, "modal-success", "Thành công");
            page.WaitForAssertion(() => Assert.Equal("Chờ đặt hàng", Status(page)), wait);

            // delivered: 2,5 kg to Hà Nội the standard way, at 28.000đ a kilo
            Staff(id, S.OrderDHHStatusEnum.GiaoKho, "&weight=2.5");
            page = DHHPage(id);
            Tap(page, "a.nav-link", "Kiện hàng và vận chuyển");
            // 2,5 kg × 28.000 = 70.000.
            Assert.Contains("70.000đ", page.Find(".order-wrapper").TextContent);
            Tap(page, "a.nav-link", "Sản phẩm");
            Assert.Contains("Đèn bàn LED", page.Find(".order-wrapper").TextContent);
            Assert.Contains("Gửi yêu cầu khiếu nại?", page.Markup);
            Type(page, "#modal-report input[type=checkbox]", true);
            Type(page, "#modal-report input.form-control", "Sai màu");
            Tap(page, "#modal-report button", "Gửi khiếu nại");
            Shows(page, "modal-success", "Thành công");
            page.WaitForAssertion(() => Assert.Equal("Khiếu nại", Status(page)), wait);

            Tap(page, "a.nav-link", "Cập nhật");
            // The staff's note comes first, then the complaint, in the order they were made.
            page.WaitForAssertion(() => Assert.Equal(new[] { "Phí ship nội địa 25.000đ", "Khiếu nại Đèn bàn LED: Sai màu" },
                page.FindAll(".order-status_content").Select(n => n.TextContent.Trim())), wait);
            Tap(page, "a.nav-link", "Lộ trình");
            // Confirming sends the order back to Chờ đặt hàng, so that status appears twice in the
            // route.
            page.WaitForAssertion(() => Assert.Equal(new[] { "Chờ đặt hàng", "Chờ xác nhận", "Chờ đặt hàng", "Giao kho", "Khiếu nại" },
                page.FindAll(".order-process_item__content .fw-bold").Select(n => n.TextContent)), wait);
        }

        // What each status of a DHH order offers, on its card in the list and on its page.
        [Theory]
        [InlineData(S.OrderDHHStatusEnum.ChoDatHang, true, false, false, true)]
        [InlineData(S.OrderDHHStatusEnum.ChoXacNhan, true, true, false, true)]
        [InlineData(S.OrderDHHStatusEnum.GiaoKho, false, false, true, true)]
        [InlineData(S.OrderDHHStatusEnum.Huy, false, false, false, false)]
        public void DHHStatusOffersItsActions(S.OrderDHHStatusEnum status, bool cancel, bool confirm, bool complain, bool pay)
        {
            LogInNew();
            var id = DHH();
            Staff(id, status);
            var list = List("1");
            // The floating menu is read without opening it: its markup is present even while it is
            // closed.
            var actions = Card(list, id).QuerySelector(".order-item_floating").TextContent;
            Assert.Equal((cancel, confirm, complain), (actions.Contains("Hủy"), actions.Contains("Xác nhận"), actions.Contains("Khiếu nại")));

            var page = DHHPage(id);
            var footer = page.Find(".card-footer_buttons");
            // The pay button is recognised only by its green button class.
            Assert.Equal((cancel, confirm, pay), (page.Markup.Contains("Hủy yêu cầu"), footer.TextContent.Contains("Xác nhận"), footer.QuerySelector(".button-gradient_green") != null));
            Tap(page, "a.nav-link", "Sản phẩm");
            Assert.Equal(complain, page.Markup.Contains("Gửi yêu cầu khiếu nại?"));
        }

        [Fact]
        public void DHHOrderIsCancelledFromTheList()
        {
            LogInNew();
            var id = DHH();
            var list = List("1");
            CardAction(list, id, "Hủy");
            Tap(list, "#modal-cancel button", "Xác nhận");
            Shows(list, "modal-success", "Thành công");
            list.WaitForAssertion(() => Assert.Contains("Đã hủy", Card(list, id).QuerySelector(".product-item_header").TextContent), wait);
            Assert.Equal((int)S.OrderDHHStatusEnum.Huy, OrderOf(id).Status);
        }

        [Fact]
        public void TTHRequestsAreConfirmedCancelledAndComplainedAbout()
        {
            LogInNew();
            var (confirmed, cancelled) = (TTH(), TTH());
            // In CanXacNhan the request waits for the customer; confirming it moves it to Chờ xử
            // lý.
            Staff(confirmed, S.OrderTTHStatusEnum.CanXacNhan, "&note=Tỉ giá mới");
            var list = List("3");
            CardAction(list, confirmed, "Xác nhận");
            Tap(list, "#modal-cancel button", "Xác nhận");
            Shows(list, "modal-success", "Thành công");
            list.WaitForAssertion(() => Assert.Contains("Chờ xử lý", Card(list, confirmed).TextContent), wait);
            CardAction(list, cancelled, "Hủy");
            Tap(list, "#modal-cancel button", "Xác nhận");
            list.WaitForAssertion(() => Assert.Contains("Đã hủy", Card(list, cancelled).TextContent), wait);

            Staff(confirmed, S.OrderTTHStatusEnum.HoanThanh);
            var page = TTHPage(confirmed);
            Assert.Equal("Hoàn thành", Status(page));
            Tap(page, "button", "Khiếu nại");
            Type(page, "#modal-report textarea", "Người bán chưa nhận được tiền");
            Tap(page, "#modal-report button", "Gửi khiếu nại");
            Shows(page, "modal-success", "Thành công");
            page.WaitForAssertion(() => Assert.Equal("Khiếu nại", Status(page)), wait);
            Assert.Contains("Khiếu nại: Người bán chưa nhận được tiền", OrderOf(confirmed).Notes.Last().Content);

            // and from the request's own orders tab
            var other = TTH();
            Staff(other, S.OrderTTHStatusEnum.HoanThanh);
            page = TTHPage(other);
            Tap(page, "a", "Đơn hàng");
            Tap(page, ".order-item button", "Khiếu nại");
            Type(page, "#modal-report textarea", "Thiếu tiền");
            Tap(page, "#modal-report button", "Gửi khiếu nại");
            page.WaitForAssertion(() => Assert.Equal("Khiếu nại", Status(page)), wait);
        }

        // A completed request can be complained about for 24 hours, in the list and on its page.
        [Theory]
        [InlineData(23, true)]
        [InlineData(25, false)]
        public void TTHComplaintOnlyWithin24Hours(int hoursAgo, bool offered)
        {
            LogInNew();
            var id = TTH();
            Staff(id, S.OrderTTHStatusEnum.HoanThanh);
            lock (TestBackend.Store)
            {
                // The 24 hours run from ModifiedDate, so moving it back 23 h keeps the complaint
                // offered and 25 h removes it.
                OrderOf(id).ModifiedDate = DateTime.Now.AddHours(-hoursAgo);
            }
            Assert.Equal(offered, List("3").Find(".order-item_floating").TextContent.Contains("Khiếu nại"));
            // A Khiếu nại button with no click handler counts as not offered.
            Assert.Equal(offered, TTHPage(id).FindAll("button").Any(b => b.TextContent.Trim() == "Khiếu nại" && b.HasAttribute("blazor:onclick")));
        }

        [Fact]
        public void VCHRequestIsOpenedCancelledOrReceivedAndPaid()
        {
            LogInNew();
            var (waiting, received) = (VCH("YT7770001"), VCH("YT7770002"));
            // VCH requests open on the DHH detail page.
            var page = DHHPage(waiting);
            Assert.Equal("Chờ nhập kho", Status(page));
            Assert.Contains("Hủy yêu cầu", page.Markup);
            Tap(page, "a.nav-link", "Kiện hàng và vận chuyển");
            Assert.Contains("Kho Sài Gòn", page.Find(".order-wrapper").TextContent);
            var list = List("2");
            // VCH cards are found by their code, not by the order ID.
            Tap(list, ".order-item_floating button", "Hủy", () => list.FindAll(".order-item").Single(c => c.TextContent.Contains("YT7770001")));
            Tap(list, "#modal-cancel button", "Xác nhận");
            Shows(list, "modal-success", "Thành công");
            Assert.Equal((int)S.OrderVCHStatusEnum.Huy, OrderOf(waiting).Status);

            // weighed in China: 1,2 kg to Sài Gòn the standard way, 32.000đ a kilo; paid as a VCH order
            Staff(received, S.OrderVCHStatusEnum.NhapKhoTQ, "&weight=1.2");
            page = DHHPage(received);
            Assert.Equal("Đã nhập kho TQ", Status(page));
            Assert.DoesNotContain("Hủy yêu cầu", page.Markup);
            Tap(page, ".card-footer_buttons button", "Thanh toán");
            // 1,2 kg × 32.000 = 38.400.
            page.WaitForAssertion(() => Assert.Contains("38.400đ", page.Find(".payment-due").TextContent), wait);
            Tap(page, "#modal-payment button", "Thanh toán");
            page.WaitForAssertion(() => Assert.Equal("Thanh toán thành công", page.Find(".payment-result").TextContent), wait);
            Assert.Equal(38_400m, OrderOf(received).PaidOrder);
        }

        [Fact]
        public void PaysDHHAndTTHFromTheWalletOrFailsWhenShort()
        {
            // 300.000 is 2.000 short of the 302.000 due.
            LogInNew(wallet: 300_000);
            var (dhh, tth) = (DHH(), TTH());
            var list = List("1");
            Tap(list, "button", "Thanh toán", () => Card(list, dhh));
            list.WaitForAssertion(() => Assert.Equal(("302.000đ", "300.000đ"), (list.Find(".payment-due").TextContent, list.Find(".payment-wallet").TextContent)), wait);
            Tap(list, "#modal-payment button", "Thanh toán");
            list.WaitForAssertion(() => Assert.Equal("Thanh toán không thành công, vui lòng kiểm tra số dư ví", list.Find(".payment-result").TextContent), wait);
            // A failed payment leaves nothing paid on the order.
            Assert.Equal(0m, OrderOf(dhh).PaidOrder);

            lock (TestBackend.Store)
            {
                user.Wallet = 1_000_000; // topped up
            }
            var page = DHHPage(dhh);
            Tap(page, ".card-footer_buttons button", "Thanh toán");
            // Tapping before the modal's green pay button has rendered would find no button.
            page.WaitForElement("#modal-payment button.button-gradient_green", wait);
            Tap(page, "#modal-payment button", "Thanh toán");
            // 1.000.000 − 302.000 = 698.000, and nothing is left to pay.
            page.WaitForAssertion(() => Assert.Equal(("0đ", "698.000đ"), (page.Find(".payment-due").TextContent, page.Find(".payment-wallet").TextContent)), wait);
            // closing shows the page again, loaded afresh: the order paid
            Tap(page, "#modal-payment button", "Đóng");
            // The newest navigation entry must force a full load, so the page's old state is not
            // reused.
            Assert.True(Navigation.History.First().Options.ForceLoad);
            Assert.Contains("Đã thanh toán 302.000đ", Text(DHHPage(dhh).Find(".order-wrapper")));

            var tthPage = TTHPage(tth);
            Tap(tthPage, ".card-footer_buttons button", "Thanh toán");
            tthPage.WaitForAssertion(() => Assert.Contains("369.000đ", tthPage.Find(".payment-due").TextContent), wait);
            Tap(tthPage, "#modal-payment button", "Thanh toán");
            tthPage.WaitForAssertion(() => Assert.Equal("Thanh toán thành công", tthPage.Find(".payment-result").TextContent), wait);
            // 698.000 − 369.000 = 329.000 is left in the wallet.
            Assert.Equal((329_000m, 369_000m), (user.Wallet, OrderOf(tth).PaidOrder));
            var history = new Services().Get_Transaction_Wallet(new() { PageNumber = 1 }).Result.Items;
            // Newest first. The failed payment made no entry, so there are exactly two.
            Assert.Equal(new[] { "Thanh toán đơn hàng TTH" + tth.ToString("D6"), "Thanh toán đơn hàng DHH" + dhh.ToString("D6") }, history.Select(h => h.Note));
        }

        [Fact]
        public void ChatSendsTextAndPhoto()
        {
            LogInNew();
            var id = DHH();
            // A new temporary folder for each run, so runs never share the file.
            var picture = Path.Combine(Directory.CreateTempSubdirectory().FullName, "hang.png");
            File.WriteAllBytes(picture, new byte[] { 0x89, 0x50, 0x4E, 0x47, 4, 5, 6 });
            // PictureFile names the file that the photo tap uploads.
            Stubs.Maui.Phone.Settings = new ConfigurationBuilder().AddInMemoryCollection(new Dictionary<string, string> { ["PictureFile"] = picture }).Build();

            var chat = Render<Chat>(p => p.Add(x => x.id, id.ToString()).Add(x => x.od, "1").Add(x => x.elvinex, "DHH" + id.ToString("D6")));
            chat.WaitForElement("#handleCalcHeightTextarea", wait);
            Type(chat, "#handleCalcHeightTextarea", "Khi nào hàng về kho?");
            // With text typed in, this button sends the text.
            Tap(chat, "#buttonImage");
            chat.WaitForAssertion(() => Assert.Equal("Khi nào hàng về kho?", chat.Find(".chat-item_content__text").TextContent), wait);
            Tap(chat, ".chat-footer_form__icon");
            var photo = chat.WaitForElement(".chat-footer_hint img", wait).GetAttribute("src");
            // The photo has been uploaded to the backend before it is sent.
            Assert.StartsWith(TestBackend.Url + "uploads/", photo);
            Tap(chat, "#buttonImage");
            // The photo is the last image in the chat.
            chat.WaitForAssertion(() => Assert.Equal(photo, chat.FindAll(".chat-item img").Last().GetAttribute("src")), wait);

            var page = DHHPage(id);
            Tap(page, "a.nav-link", "Cập nhật");
            Tap(page, "a.nav-link", "Tất cả");
            // Both chat messages also appear as Chat entries among the order's updates.
            page.WaitForAssertion(() => Assert.Equal(2, page.FindAll(".order-status_item").Count(n => n.TextContent.Contains("Chat"))), wait);
            Assert.Contains("Khi nào hàng về kho?", page.Find(".order-status_item").TextContent);
        }
    }
}
