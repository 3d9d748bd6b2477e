/*
 * Code-behind for a Blazor order detail page. On the first render it imports two JavaScript
 * modules, sets the shared odsm request from the route id, and loads the order, its products and
 * its bill codes. Notes and the status timeline load only when their tabs are opened. Cancel and
 * confirm take two calls: ActionConfirmOrder fills model and Content, then ConfirmOrder sends
 * model. Feedback sends the product list. After either request the data reloads and a success or
 * fail modal opens through the dev.js module.
 */
using GartaFen.Const;
using GartaFen.Const.Enum;
using GartaFen.Data;
using GartaFen.Data.Model.Request;
using GartaFen.Data.Model.Response;
using Microsoft.AspNetCore.Components;
using Microsoft.JSInterop;

namespace GartaFen.Pages.Order
{
    public partial class OrderDHHDetail
    {
        /// <summary>
        /// Tab 1 is shown first. Tabs 2 and 3 fetch their data on every switch, so returning to a
        /// tab refreshes it.
        /// </summary>
        private int tab_active = 1;
        private async Task ChangeTab(int Staus)
        {
            tab_active = Staus;
            if (Staus == 2)
            {
                await Get_Note();
            }

            if (Staus == 3)
            {
                await Get_Status();
            }

            // The await can finish outside the normal render cycle, so the page is re-rendered
            // explicitly once the fetched list is assigned.
            StateHasChanged();
        }

        private int tab_active_child_one = 0;
        private void ChangeTabChildOne(int Staus)
        {
            tab_active_child_one = Staus;
            StateHasChanged();
        }

        private int tab_active_child_two = 1;
        private void ChangeTabChildTwo(int Staus)
        {
            tab_active_child_two = Staus;
            StateHasChanged();
        }

        private bool isLoading = true;

        #region Param
        [Parameter]
        public string id { get; set; }

        [Parameter]
        public string from { get; set; }

        [Inject]
        private IServices api { get; set; }

        [Inject]
        private IJSRuntime JS { get; set; }
        #endregion

        /// <summary>
        /// Both fields are replaced with the imported modules on the first render. Any handler that
        /// reads Value assumes that first render has already finished.
        /// </summary>
        private Lazy<IJSObjectReference> file = new Lazy<IJSObjectReference>();
        private Lazy<IJSObjectReference> tt = new Lazy<IJSObjectReference>();
        protected override async Task OnAfterRenderAsync(bool firstRender)
        {
            if (firstRender)
            {
                var mod = await JS.InvokeAsync<IJSObjectReference>("import", "/theme/assets/js/app.js");
                file = new Lazy<IJSObjectReference>(mod);
                await file.Value.InvokeVoidAsync("handleCallCollapseOrder");

                var mod_tt = await JS.InvokeAsync<IJSObjectReference>("import", "/dev.js");
                tt = new Lazy<IJSObjectReference>(mod_tt);

                // If id cannot be parsed, ToInt falls back to 0. The type starts as DHH and
                // Get_Order_Info replaces it with the type the server returns.
                odsm.OrderID = id.ToInt(0);
                odsm.OrderType = OrderEnum.DHH;
                await Get_Order_Info();
                await Get_BillCode();
                StateHasChanged();
            }
        }

        OrderDHHDetailModel order_info = new OrderDHHDetailModel();
        private async Task Get_Order_Info()
        {
            order_info = await api.Get_Order_Detail(id);
            // An order whose Status is 15 is shown with PaidOrder zeroed, whatever the server
            // sent.
            if (order_info.Status == 15) order_info.PaidOrder = 0;
            // The real order type is copied into odsm before products are queried, so the product
            // request uses it instead of the DHH default.
            odsm.OrderType = order_info.OrderType;
            await Get_Order_Product();
        }

        List<OrderDHHDetailProductModel> prs = new List<OrderDHHDetailProductModel>();
        private async Task Get_Order_Product()
        {
            prs = await api.Get_Order_Detail_Product(odsm);
            // Every product is loaded with Feedback cleared, so each reload starts with no item
            // marked for feedback.
            prs.ForEach(s => { s.Feedback = false; });
        }

        SubmitPaymentModel odsm = new SubmitPaymentModel();

        List<OrderDHHBillOfLadingCodeModel> bills = new List<OrderDHHBillOfLadingCodeModel>();
        public async Task Get_BillCode()
        {
            bills = await api.Get_List_BillCode(id);
        }

        List<OrderDHHStatusModel> status = new List<OrderDHHStatusModel>();
        public async Task Get_Status()
        {
            // This reads order_info.OrderType, so it depends on Get_Order_Info having run first.
            status = await api.Get_Time_Line(id, order_info.OrderType);
        }

        List<OrderDHHChatModel> notes = new List<OrderDHHChatModel>();
        public async Task Get_Note()
        {
            notes = await api.Get_List_Note(id, "1", "1");
        }

        private async Task DetailOption()
        {
            await file.Value.InvokeVoidAsync("handleCallCollapseOrder");
        }

        private GartaFen.Shared.Component.Payment PaymentPopup;

        private async Task Payment(int OrderId, string Code)
        {
            // The modal is opened first, then the popup is filled with the order id, code and
            // type.
            await tt.Value.InvokeVoidAsync("openModal", "modal-payment");
            await PaymentPopup.Show(OrderId, Code, order_info.OrderType);
        }

        string Content = "";
        CancelOrderModel model = new CancelOrderModel();
        /// <summary>
        /// This only prepares state for ConfirmOrder. Example: Huy with VMTID "A1" sets isConfirm
        /// false and OrderID Id. KhieuNai sets only Content, so model keeps a fresh object's
        /// defaults. Any other status leaves Content as it was.
        /// </summary>
        private async Task ActionConfirmOrder(int Id, string VMTID, OrderDHHStatusEnum Status)
        {
            model = new CancelOrderModel();
            if (Status == OrderDHHStatusEnum.Huy)
            {
                Content = "Hủy đơn hàng " + VMTID;
                model.OrderID = Id;
                model.OrderType = order_info.OrderType;
                model.isConfirm = false;
            }
            if (Status == OrderDHHStatusEnum.ChoDatHang)
            {
                Content = "Xác nhận đơn hàng " + VMTID;
                model.OrderID = Id;
                model.OrderType = order_info.OrderType;
                model.isConfirm = true;
            }

            if (Status == OrderDHHStatusEnum.KhieuNai)
            {
                Content = VMTID;
            }
        }

        private async Task SendFeedBack()
        {
            // The whole product list is sent, with each item's Feedback flag as edited on the
            // page.
            if (await api.Send_Feedback_Order(prs))
            {
                await Get_Order_Info();
                await Get_Order_Product();
                Content = "Thành công";
                await tt.Value.InvokeVoidAsync("openModal", "modal-success");
            }
            else
            {
                Content = "Không thành công, vui lòng thử lại";
                await tt.Value.InvokeVoidAsync("openModal", "modal-fail");
            }
        }


        private async Task ConfirmOrder()
        {
            // This sends whatever model ActionConfirmOrder last built. On success the order is
            // reloaded, which also reloads its products.
            if (await api.Cancel_Confirm_Order(model))
            {
                await Get_Order_Info();
                Content = "Thành công";
                await tt.Value.InvokeVoidAsync("openModal", "modal-success");
            }
            else
            {
                Content = "Không thành công, vui lòng thử lại";
                await tt.Value.InvokeVoidAsync("openModal", "modal-fail");
            }
        }
    }
}
