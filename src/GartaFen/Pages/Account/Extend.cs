using GartaFen.Data;
using GartaFen.Shared;
using GartaFen.Shared.Component;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.JSInterop;
using Microsoft.Maui.Storage;

namespace GartaFen.Pages.Account
{
    [Route("/mo-rong")]
    [Layout(typeof(ExtendLayout))]
    public class Extend : ComponentBase
    {
        #region API Connect
        [Inject]
        private IServices api { get; set; }
        [Inject]
        private NavigationManager NavigationManager { get; set; }
        [Inject]
        private IJSRuntime JS { get; set; }
        #endregion
        #region Var
        private Lazy<IJSObjectReference> tt = new Lazy<IJSObjectReference>();
        private string Content = "";
        #endregion
        #region Render
        private const string ItemClass = "extend-list_item position-relative hstack align-items-center gap-2 heading-4 text-black";

        private const string LinksMarkup =
            "<div class=\"extend-list bg-white\">"
            + "<a href=\"/thong-tin-tai-khoan\" class=\"" + ItemClass + "\">Thông tin tài khoản</a>"
            + "<a href=\"/danh-sach-thong-bao\" class=\"" + ItemClass + "\">Thông báo</a>"
            + "<a href=\"/cai-dat-thong-bao\" class=\"" + ItemClass + "\">Cài đặt thông báo</a>"
            + "<a href=\"/thong-tin-ung-dung\" class=\"" + ItemClass + "\">Thông tin ứng dụng</a>"
            + "<a href=\"/thong-tin-lien-he\" class=\"" + ItemClass + "\">Thông tin liên hệ</a>"
            + "</div>";

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenElement(0, "div");
            builder.AddAttribute(1, "class", "extend-inner");
            builder.OpenElement(2, "div");
            builder.AddAttribute(3, "class", "container");
            builder.OpenElement(4, "div");
            builder.AddAttribute(5, "class", "extend-wrapper mt-3 vstack gap-3");
            builder.AddMarkupContent(6, LinksMarkup);
            builder.OpenElement(7, "div");
            builder.AddAttribute(8, "class", "extend-list bg-white");
            builder.OpenElement(9, "a");
            builder.AddAttribute(10, "href", "javascript:;");
            builder.AddAttribute(11, "id", "button-logout");
            builder.AddAttribute(12, "class", ItemClass);
            builder.AddAttribute(13, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, LogOut));
            builder.AddContent(14, "Đăng xuất");
            builder.CloseElement();
            builder.AddMarkupContent(15, "<a href=\"javascript:;\" data-bs-toggle=\"modal\" data-bs-target=\"#modal-delete-account\" class=\"" + ItemClass + "\" style=\"color:#eb5757;\">Xóa tài khoản</a>");
            builder.CloseElement();
            builder.CloseElement();
            builder.CloseElement();
            builder.CloseElement();

            builder.OpenElement(16, "div");
            builder.AddAttribute(17, "class", "modal modal-bottom fade modal-notification");
            builder.AddAttribute(18, "id", "modal-delete-account");
            builder.OpenElement(19, "div");
            builder.AddAttribute(20, "class", "modal-dialog modal-dialog-centered");
            builder.OpenElement(21, "div");
            builder.AddAttribute(22, "class", "modal-content border-0");
            builder.OpenElement(23, "div");
            builder.AddAttribute(24, "class", "modal-body bg-white");
            builder.OpenElement(25, "div");
            builder.AddAttribute(26, "class", "vstack align-items-center justify-content-center gap-15px");
            builder.AddMarkupContent(27, "<div class=\"heading-3 text-black text-center\">Tài khoản sẽ bị xóa và không thể đăng nhập lại. Bạn có chắc chắn muốn xóa tài khoản?</div>");
            builder.OpenElement(28, "div");
            builder.AddAttribute(29, "class", "text-center hstack gap-2 w-100");
            builder.AddMarkupContent(30, "<button data-bs-dismiss=\"modal\" type=\"button\" class=\"button-theme button-outline_green flex-fill w-50\">Đóng</button>");
            builder.OpenElement(31, "button");
            builder.AddAttribute(32, "type", "button");
            builder.AddAttribute(33, "data-bs-dismiss", "modal");
            builder.AddAttribute(34, "class", "button-theme button-gradient_green flex-fill w-50");
            builder.AddAttribute(35, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, DeleteAccount));
            builder.AddContent(36, "Xóa tài khoản");
            builder.CloseElement();
            builder.CloseElement();
            builder.CloseElement();
            builder.CloseElement();
            builder.CloseElement();
            builder.CloseElement();
            builder.CloseElement();

            builder.OpenComponent<PopupNotification>(37);
            builder.AddComponentParameter(38, "Content", Content);
            builder.CloseComponent();
        }
        #endregion
        #region Action
        protected override async Task OnAfterRenderAsync(bool firstRender)
        {
            if (firstRender)
            {
                tt = new(await JS.InvokeAsync<IJSObjectReference>("import", "/dev.js"));
            }
        }

        private void LogOut()
        {
            SecureStorage.RemoveAll();
            NavigationManager.NavigateTo("/", false, false);
        }

        private async Task DeleteAccount()
        {
            try
            {
                if (await api.DeleteAccount())
                {
                    LogOut();
                    return;
                }
            }
            catch
            {

            }
            Content = "Xóa tài khoản không thành công, vui lòng thử lại";
            await tt.Value.InvokeVoidAsync("openModal", "modal-fail");
        }
        #endregion
    }
}
