using GartaFen.Data.Model;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;

namespace GartaFen.Shared.Component
{
    public class PopupLink : ComponentBase
    {
        [Inject] NavigationManager NavigationManager { get; set; }

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenElement(0, "div");
            builder.AddAttribute(1, "class", "modal modal-bottom fade modal-notification");
            builder.AddAttribute(2, "id", "modal-copy");
            builder.OpenElement(3, "div");
            builder.AddAttribute(4, "class", "modal-dialog modal-dialog-centered");
            builder.OpenElement(5, "div");
            builder.AddAttribute(6, "class", "modal-content border-0");
            builder.OpenElement(7, "div");
            builder.AddAttribute(8, "class", "modal-body bg-white");
            builder.OpenElement(9, "div");
            builder.AddAttribute(10, "class", "vstack align-items-center justify-content-center gap-15px");
            builder.AddMarkupContent(11, "<div class=\"heading-3 text-black text-center\">Bạn vừa sao chép link sản phẩm, bạn có muốn tìm kiếm sản phẩm này?</div>");
            builder.OpenElement(12, "div");
            builder.AddAttribute(13, "class", "text-center hstack gap-2 w-100");
            builder.AddMarkupContent(14, "<button data-bs-dismiss=\"modal\" type=\"button\" class=\"button-theme button-outline_green flex-fill w-50\">Đóng</button>");
            builder.OpenElement(15, "button");
            builder.AddAttribute(16, "type", "button");
            builder.AddAttribute(17, "data-bs-dismiss", "modal");
            builder.AddAttribute(18, "class", "button-theme button-gradient_green flex-fill w-50");
            builder.AddAttribute(19, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, Search));
            builder.AddContent(20, "Tìm kiếm");
            builder.CloseElement();
            builder.CloseElement();
            builder.CloseElement();
            builder.CloseElement();
            builder.CloseElement();
            builder.CloseElement();
            builder.CloseElement();
        }

        void Search()
        {
            string link = SessionApp.aclog.UrlPasteLink ?? "";
            int site = link.Contains("1688.") ? 1 : link.Contains("tmall.") ? 3 : 2;
            NavigationManager.NavigateTo($"/tim-kiem/{site}");
        }
    }
}
