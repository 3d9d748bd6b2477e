using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;

namespace GartaFen.Shared.Component
{
    public class NoData : ComponentBase
    {
        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.AddMarkupContent(0, "<div class=\"no-data text-center black-50-color heading-4 fw-normal p-4\">Không có dữ liệu</div>");
        }
    }
}
