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
            builder.OpenElement(14, "button");
            builder.AddAttribute(15, "data-bs-dismiss", "modal");
            builder.AddAttribute(16, "type", "button");
            builder.AddAttribute(17, "class", "button-theme button-outline_green flex-fill w-50");
            builder.AddAttribute(18, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, Close));
            builder.AddContent(19, "Đóng");
            builder.CloseElement();
            builder.OpenElement(20, "button");
            builder.AddAttribute(21, "type", "button");
            builder.AddAttribute(22, "data-bs-dismiss", "modal");
            builder.AddAttribute(23, "class", "button-theme button-gradient_green flex-fill w-50");
            builder.AddAttribute(24, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, Search));
            builder.AddContent(25, "Tìm kiếm");
            builder.CloseElement();
            builder.CloseElement();
            builder.CloseElement();
            builder.CloseElement();
            builder.CloseElement();
            builder.CloseElement();
            builder.CloseElement();
        }

        // Closing forgets the link, as SearchPage does after using it, so the home screen's
        // clipboard check does not open the popup again.
        async Task Close()
        {
            SessionApp.aclog.UrlPasteLink = String.Empty;
            await Microsoft.Maui.ApplicationModel.DataTransfer.Clipboard.Default.SetTextAsync(String.Empty);
        }

        void Search()
        {
            string link = SessionApp.aclog.UrlPasteLink ?? "";
            int site = link.Contains("1688.") ? 1 : link.Contains("tmall.") ? 3 : 2;
            NavigationManager.NavigateTo($"/tim-kiem/{site}");
        }
    }
}
