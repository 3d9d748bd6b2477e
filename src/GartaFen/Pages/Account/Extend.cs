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
            builder.OpenElement(15, "a");
            builder.AddAttribute(16, "href", "javascript:;");
            builder.AddAttribute(17, "id", "button-delete-account");
            builder.AddAttribute(18, "class", ItemClass);
            builder.AddAttribute(19, "style", "color:#eb5757;");
            builder.AddAttribute(20, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, DeleteAccount));
            builder.AddContent(21, "Xóa tài khoản");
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
