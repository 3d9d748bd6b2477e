using Bunit;
using GartaFen.Pages.CheckFee;

namespace GartaFen.Tests
{
    public class LookupTests : AppTest
    {
        /// <summary>
        /// Tab ids as these tests use them: "1" exchange rate, "2" shipping fee, "3" tracking, "4"
        /// payment e-mails, "5" warehouse address. giaLai is passed to NewUser and changes what tab
        /// "5" asks for.
        /// </summary>
        IRenderedComponent<ListCheck> Open(string tab, bool giaLai = true)
        {
            LogIn(TestBackend.NewUser(giaLai: giaLai));
            var page = Render<ListCheck>(p => p.Add(x => x.tab, tab));
            Settle(page);
            return page;
        }

        /// <summary>
        /// Matches the trimmed text exactly, so a label is never picked because its text merely
        /// contains the wanted one. Throws if nothing matches.
        /// </summary>
        void Click(IRenderedComponent<ListCheck> page, string text) =>
            page.FindAll("button, label").First(b => b.TextContent.Trim() == text).Click();

        [Fact]
        public void ExchangeRateTurnsYuanIntoDong()
        {
            var page = Open("1");
            page.Find("input[placeholder='Nhập số tệ ¥']").Change("100");
            page.Find("button.button-gradient_green").Click();
            // The amount alone is not enough; a payment type must be picked before any price is
            // shown.
            page.WaitForAssertion(() => Assert.Contains("Vui lòng chọn loại thanh toán", page.Find("#modal-fail").TextContent));

            Click(page, "Chuyển khoản ngân hàng");
            page.Find("button.button-gradient_green").Click();
            // 100¥ × 3.690đ = 369.000đ at the bank transfer rate.
            page.WaitForAssertion(() => Assert.Contains("369.000", page.Markup));
            Assert.Contains("1¥ = 3690", page.Markup);
        }

        [Fact]
        public void ShippingFeeComesFromTheLargerWeight()
        {
            var page = Open("2");
            FillParcel(page, "2", "50", "40", "30");
            Click(page, "Kho Quảng Châu");
            Click(page, "Kho Sài Gòn");
            Click(page, "Kiểm đếm");
            page.Find("button.button-gradient_green").Click();
            // 50×40×30 / 6000 = 10 kg beats the declared 2 kg: 10 × 32.000 + 10.000.
            page.WaitForAssertion(() => Assert.Contains("330.000", page.Markup));
            // Turning "10.0 kg" into "10 kg" lets the check pass whichever of the two forms the
            // page prints.
            Assert.Contains(">10 kg<", page.Markup.Replace(".0 kg", " kg"));
            Assert.Contains("QC - SG", page.Markup);
        }

        [Theory]
        [InlineData(false, "2", "50", "40", "30", "Vui lòng chọn kho Trung Quốc và kho Việt Nam")]
        [InlineData(true, "", "50", "40", "30", "Vui lòng nhập cân nặng kiện hàng")]
        [InlineData(true, "2", "50", "", "30", "Vui lòng nhập kích thước kiện hàng")]
        public void ShippingFeeAsksForWhatIsMissing(bool stocks, string weight, string longs, string width, string height, string message)
        {
            var page = Open("2");
            FillParcel(page, weight, longs, width, height);
            if (stocks)
            {
                Click(page, "Kho Quảng Châu");
                Click(page, "Kho Hà Nội");
            }
            page.Find("button.button-gradient_green").Click();
            page.WaitForAssertion(() => Assert.Contains(message, page.Find("#modal-fail").TextContent));
        }

        static void FillParcel(IRenderedComponent<ListCheck> page, string weight, string longs, string width, string height)
        {
            page.Find("input[placeholder='Nhập cân nặng kiện hàng Kg']").Change(weight);
            page.Find("input[placeholder='Dài']").Change(longs);
            page.Find("input[placeholder='Rộng']").Change(width);
            page.Find("input[placeholder='Cao']").Change(height);
        }

        [Fact]
        public void TrackingShowsTheStepsOfAParcelCreatedOnTheVCHPage()
        {
            LogIn(TestBackend.NewUser());
            var vch = Render<GartaFen.Pages.OrderCreate.VCH>();
            vch.WaitForElement("input[placeholder='Nhập MÃ VẬN ĐƠN']");
            Type(vch, "input[placeholder='Nhập MÃ VẬN ĐƠN']", "YT5550001");
            Type(vch, "input[placeholder='Nhập tên sản phẩm']", "Giày");
            Type(vch, "#checkbox-accept", true);
            Tap(vch, ".card-footer_buttons button");
            Shows(vch, "modal-order-success", "Tạo đơn hàng thành công");

            // There is no second LogIn: the parcel made above must belong to the same session for
            // tracking to find it.
            var page = Render<ListCheck>(p => p.Add(x => x.tab, "3"));
            Settle(page);
            page.Find("input.form-edit_user__input").Change("YT5550001");
            page.Find("button.button-gradient_green").Click();
            page.WaitForAssertion(() => Assert.Contains(":</strong> Chờ nhập kho", page.Markup));

            // An unknown code shows "Không tìm thấy" rather than the last result.
            page.Find("input.form-edit_user__input").Change("KHONGCO1");
            page.Find("button.button-gradient_green").Click();
            page.WaitForAssertion(() => Assert.Contains("Không tìm thấy", page.Markup));
        }

        [Fact]
        public void PaymentEmailsAreListed()
        {
            var page = Open("4");
            page.WaitForAssertion(() => Assert.Contains("thanhtoan2@elvinex.example", page.Markup));
        }

        [Theory]
        [InlineData(true, "KSGkh", "石沙路88号")]
        [InlineData(false, "SGkh", "25 Cộng Hòa")]
        public void WarehouseAddressCarriesTheShippingCode(bool giaLai, string code, string address)
        {
            var page = Open("5", giaLai);
            // A giaLai user has to choose the warehouses and the service before the address is
            // shown. The other user gets it straight away, with a different code.
            if (giaLai)
            {
                Click(page, "Kho Quảng Châu");
                Click(page, "Kho Sài Gòn");
                Click(page, "Kiểm đếm");
            }
            page.Find("button.button-gradient_green").Click();
            page.WaitForAssertion(() => Assert.Contains(code, page.Markup));
            Assert.Contains(address, page.Markup);
        }
    }
}
