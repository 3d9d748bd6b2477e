using GartaFen.Data;
using GartaFen.Data.Model.Request;
using GartaFen.Data.Model.Response;
using GartaFen.Shared;
using GartaFen.Shared.Component;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using System.Globalization;

namespace GartaFen.Pages.Account
{
    [Route("/vi")]
    [Layout(typeof(ExtendLayout))]
    public class Wallet : ComponentBase
    {
        #region API Connect
        [Inject]
        private IServices api { get; set; }
        #endregion
        #region Var Binding
        private UserModel d = new UserModel();
        private SearchTransactionModel search = new SearchTransactionModel();
        private List<TransactionHistoryModel> items = new List<TransactionHistoryModel>();
        #endregion
        #region Var
        private bool isLoading = true;
        private bool hasMore;
        #endregion
        #region On Load
        protected async override Task OnInitializedAsync()
        {
            try
            {
                d = await api.Get_Account();
                await LoadMore();
            }
            catch
            {

            }
            isLoading = false;
        }

        private async Task LoadMore()
        {
            var page = await api.Get_Transaction_Wallet(search);
            items.AddRange(page.Items);
            hasMore = page.Items.Count > 0;
            search.PageNumber++;
        }
        #endregion
        #region Render
        private const string LinkClass = "button-theme button-gradient_green flex-fill";

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenElement(0, "div");
            builder.AddAttribute(1, "class", "extend-inner");
            builder.OpenElement(2, "div");
            builder.AddAttribute(3, "class", "container");
            builder.OpenElement(4, "div");
            builder.AddAttribute(5, "class", "extend-wrapper mt-3 vstack gap-3");

            builder.OpenElement(6, "div");
            builder.AddAttribute(7, "class", "extend-list bg-white");
            builder.OpenElement(8, "div");
            builder.AddAttribute(9, "class", "extend-list_item vstack gap-15px");
            builder.OpenElement(10, "div");
            builder.AddAttribute(11, "class", "hstack justify-content-between heading-3");
            builder.AddMarkupContent(12, "<span class=\"primary-color\">Số dư</span>");
            builder.OpenElement(13, "span");
            builder.AddAttribute(14, "id", "wallet-balance");
            builder.AddContent(15, d.AmountLeft);
            builder.CloseElement();
            builder.CloseElement();
            builder.AddMarkupContent(16, $"<div class=\"hstack gap-2\"><a href=\"/nap-tien\" class=\"{LinkClass}\">Nạp tiền</a><a href=\"/rut-tien\" class=\"{LinkClass}\">Rút tiền</a><a href=\"/lien-ket-the\" class=\"{LinkClass}\">Liên kết thẻ</a></div>");
            builder.CloseElement();
            builder.CloseElement();

            builder.OpenElement(17, "div");
            builder.AddAttribute(18, "class", "extend-list bg-white");
            builder.AddMarkupContent(19, "<div class=\"extend-list_item heading-3 primary-color\">Lịch sử giao dịch</div>");
            if (isLoading)
            {
                builder.OpenComponent<Loading>(20);
                builder.CloseComponent();
            }
            else if (items.Count == 0)
            {
                builder.OpenComponent<NoData>(21);
                builder.CloseComponent();
            }
            foreach (var item in items)
            {
                BuildItem(builder, 22, item);
            }
            if (hasMore)
            {
                builder.OpenElement(23, "button");
                builder.AddAttribute(24, "type", "button");
                builder.AddAttribute(25, "class", "button-theme button-outline_green w-100");
                builder.AddAttribute(26, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, LoadMore));
                builder.AddContent(27, "Xem thêm");
                builder.CloseElement();
            }
            builder.CloseElement();

            builder.CloseElement();
            builder.CloseElement();
            builder.CloseElement();
        }

        private static void BuildItem(RenderTreeBuilder builder, int sequence, TransactionHistoryModel item)
        {
            builder.OpenRegion(sequence);
            builder.OpenElement(0, "div");
            builder.AddAttribute(1, "class", "extend-list_item wallet-history vstack gap-2 heading-4");
            builder.OpenElement(2, "div");
            builder.AddAttribute(3, "class", "hstack justify-content-between");
            builder.OpenElement(4, "span");
            builder.AddAttribute(5, "class", "text-black");
            builder.AddContent(6, item.Note);
            builder.CloseElement();
            builder.OpenElement(7, "b");
            builder.AddContent(8, String.Format(new CultureInfo("vi-VN"), "{0:#,##0}", item.Amount));
            builder.CloseElement();
            builder.CloseElement();
            builder.OpenElement(9, "div");
            builder.AddAttribute(10, "class", "hstack justify-content-between gray-color fw-normal");
            builder.OpenElement(11, "span");
            builder.AddContent(12, item.Date.ToString("dd/MM/yyyy HH:mm"));
            builder.CloseElement();
            builder.OpenElement(13, "span");
            builder.AddContent(14, "Số dư: " + String.Format(new CultureInfo("vi-VN"), "{0:#,##0}", item.AmountLeft));
            builder.CloseElement();
            builder.CloseElement();
            builder.CloseElement();
            builder.CloseRegion();
        }
        #endregion
    }
}
