using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;

namespace GartaFen.Shared.Component
{
    public class Loading : ComponentBase
    {
        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.AddMarkupContent(0, "<div class=\"hstack justify-content-center p-4\"><div class=\"spinner-border primary-color\" role=\"status\"><span class=\"visually-hidden\">Đang tải...</span></div></div>");
        }
    }
}
