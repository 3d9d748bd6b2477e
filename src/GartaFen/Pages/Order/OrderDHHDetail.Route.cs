using GartaFen.Shared;
using GartaFen.Shared.Component;
using Microsoft.AspNetCore.Components;
using Microsoft.JSInterop;

namespace GartaFen.Pages.Order
{
    [Layout(typeof(LayoutNonHeadNonFooter))]
    [Route("/chi-tiet-don-dhh/{id?}/{from?}")]
    public partial class OrderDHHDetail : ComponentBase
    {
    }
}
