using System.Globalization;
using GartaFen.Const.Enum;
using GartaFen.Data;
using GartaFen.Data.Model.Request;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;

namespace GartaFen.Shared.Component
{
    /// <summary>
    /// Bottom modal that shows the amount still due on one order next to the wallet balance, and
    /// pays the order from the wallet. Sequence numbers in the render tree are fixed per position,
    /// so each new element needs its own unused number.
    /// </summary>
    public class Payment : ComponentBase
    {
        [Inject] IServices api { get; set; }
        [Inject] NavigationManager Nav { get; set; }

        private SubmitPaymentModel model = new SubmitPaymentModel();
        private string Code = "";
        private decimal Due;
        private decimal Wallet;
        private string Content = "";
        private bool isLoading = true;
        private bool paid;

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            // In vi-VN the group separator is a dot, so a Due of 1234567 renders as "1.234.567đ".
            var viCulture = new CultureInfo("vi-VN");
            builder.OpenElement(0, "div");
            builder.AddAttribute(1, "class", "modal modal-bottom fade modal-notification");
            builder.AddAttribute(2, "id", "modal-payment");
            builder.AddAttribute(3, "data-bs-backdrop", "static");
            builder.AddAttribute(4, "data-bs-keyboard", "false");
            builder.OpenElement(5, "div");
            builder.AddAttribute(6, "class", "modal-dialog modal-dialog-centered");
            builder.OpenElement(7, "div");
            builder.AddAttribute(8, "class", "modal-content border-0");
            builder.OpenElement(9, "div");
            builder.AddAttribute(10, "class", "modal-body bg-white");
            builder.OpenElement(11, "div");
            builder.AddAttribute(12, "class", "vstack gap-15px");
            builder.OpenElement(13, "div");
            builder.AddAttribute(14, "class", "heading-3 primary-color text-center");
            builder.AddContent(15, "Thanh toán đơn hàng " + Code);
            builder.CloseElement();
            // While loading, a spinner replaces both amount rows, so stale figures are never shown
            // beside a new order code.
            if (isLoading)
            {
                builder.OpenComponent<Loading>(16);
                builder.CloseComponent();
            }
            else
            {
                builder.OpenElement(17, "div");
                builder.AddAttribute(18, "class", "hstack justify-content-between heading-4");
                builder.AddMarkupContent(19, "<span>Cần thanh toán</span>");
                builder.OpenElement(20, "span");
                builder.AddAttribute(21, "class", "fw-bold orange-color payment-due");
                builder.AddContent(22, string.Format(viCulture, "{0:#,##0đ}", Due));
                builder.CloseElement();
                builder.CloseElement();
                builder.OpenElement(23, "div");
                builder.AddAttribute(24, "class", "hstack justify-content-between heading-4");
                builder.AddMarkupContent(25, "<span>Số dư ví</span>");
                builder.OpenElement(26, "span");
                builder.AddAttribute(27, "class", "fw-bold payment-wallet");
                builder.AddContent(28, string.Format(viCulture, "{0:#,##0đ}", Wallet));
                builder.CloseElement();
                builder.CloseElement();
            }
            builder.OpenElement(29, "div");
            builder.AddAttribute(30, "class", "heading-4 text-black text-center payment-result");
            builder.AddContent(31, Content);
            builder.CloseElement();
            builder.OpenElement(32, "div");
            builder.AddAttribute(33, "class", "text-center hstack gap-2 w-100");
            builder.OpenElement(34, "button");
            builder.AddAttribute(35, "data-bs-dismiss", "modal");
            builder.AddAttribute(36, "type", "button");
            builder.AddAttribute(37, "class", "button-theme button-outline_green flex-fill w-50");
            // After a payment the page behind is loaded again, to show the order paid.
            builder.AddAttribute(38, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, () => { if (paid) Nav.NavigateTo(Nav.Uri, true); }));
            builder.AddContent(39, "Đóng");
            builder.CloseElement();
            // The pay button appears only once data has loaded and something is still due. After a
            // full payment the reload sets Due to 0 and the button disappears.
            if (!isLoading && Due > 0)
            {
                builder.OpenElement(40, "button");
                builder.AddAttribute(41, "type", "button");
                builder.AddAttribute(42, "class", "button-theme button-gradient_green flex-fill w-50");
                builder.AddAttribute(43, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, Pay));
                builder.AddContent(44, "Thanh toán");
                builder.CloseElement();
            }
            builder.CloseElement();
            builder.CloseElement();
            builder.CloseElement();
            builder.CloseElement();
            builder.CloseElement();
            builder.CloseElement();
        }

        /// <summary>
        /// Resets the modal for a new order. Clearing Content keeps an earlier result message from
        /// showing. StateHasChanged runs before the await so the spinner appears at once.
        /// </summary>
        public async Task Show(int orderId, string code, OrderEnum type)
        {
            model = new SubmitPaymentModel { OrderID = orderId, OrderType = type };
            Code = code;
            Content = "";
            isLoading = true;
            StateHasChanged();
            await LoadData();
        }

        /// <summary>
        /// Due is the order total minus what is already paid. TTH orders read it from the
        /// payment-info call, and all other types from the order detail. If any call throws,
        /// isLoading stays true and the spinner remains.
        /// </summary>
        private async Task LoadData()
        {
            if (model.OrderType == OrderEnum.TTH)
            {
                var od = await api.Get_Order_Payment_Info(model.OrderID.ToString());
                Due = od.TotalOrder - od.PaidOrder;
            }
            else
            {
                var od = await api.Get_Order_Detail(model.OrderID.ToString());
                Due = od.TotalOrder - od.PaidOrder;
            }
            Wallet = (await api.Get_Account()).AmountLeftWallet;
            isLoading = false;
            StateHasChanged();
        }

        private async Task Pay()
        {
            // This stops a second click from sending another payment while one is in flight. The
            // flag is set before the first await, and handlers share one render context, so the
            // check and the set cannot interleave.
            if (isLoading) return;
            isLoading = true;
            if (await api.PaymentOrder(model))
            {
                // paid is never cleared here, so after any success the close button reloads the
                // page.
                paid = true;
                Content = "Thanh toán thành công";
            }
            else
            {
                Content = "Thanh toán không thành công, vui lòng kiểm tra số dư ví";
            }
            // Amounts are fetched again on success or failure, so Due and Wallet match the server
            // afterwards.
            await LoadData();
        }
    }
}
