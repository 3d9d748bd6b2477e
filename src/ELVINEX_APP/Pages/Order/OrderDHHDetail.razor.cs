using GartaFen.Models;
using GartaFen.Services.BMau;
using GartaFen.Services.Alert;
using GartaFen.Services.Common;
using GartaFen.Services.DHH;
using GartaFen.Services.DoiTac;
using GartaFen.Services.KhoHang;
using GartaFen.Services.LayNhanh;
using GartaFen.Services.NguoiDung;
using GartaFen.Services.Zalo;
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
        #region Params
        private int tab_active_child_one;
        private int tab_active_child_two;
        #endregion

        #region References 
        private Payment PaymentPopup;
        #endregion
    }
}
