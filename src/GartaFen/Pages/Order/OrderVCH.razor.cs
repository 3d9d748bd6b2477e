/*
 * Shows a paged, filterable order list in Blazor. After the first render it loads script modules,
 * registers this component with a script-side load-more handler tied to the last-item marker, and
 * fetches the first page. Every fetch reads the filters and page number in Search and appends the
 * results to Vchs. New searches and successful cancellations go back to page 1 and clear the list.
 * Cancelling is two steps: ActionConfirmOrder fills model, then ConfirmOrder sends it and opens a
 * result modal.
 */
using GartaFen.Const.Enum;
using GartaFen.Data;
using GartaFen.Data.Model.Request;
using GartaFen.Data.Model.Response;
using EnumsNET;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.JSInterop;
using System.ComponentModel.DataAnnotations;

namespace GartaFen.Pages.Order
{
    public partial class OrderVCH
    {
        private bool isLoading = true;
        [Inject] private IServices api { get; set; }

        public List<OrderTransportModel> Vchs = new List<OrderTransportModel>();
        private Lazy<IJSObjectReference> file = new Lazy<IJSObjectReference>();
        private Lazy<IJSObjectReference> tt = new Lazy<IJSObjectReference>();
        SearchOrderUserModel Search = new SearchOrderUserModel();
        string Content = "";
        CancelOrderModel model = new CancelOrderModel();
        protected override async Task OnAfterRenderAsync(bool firstRender)
        {
            if (firstRender)
            {
                var module = await JS.InvokeAsync<IJSObjectReference>("import", $"/theme/assets/js/app.js");
                file = new(() => module);
                // Reading Value here stores the app.js module in the Lazy; the lambda captures
                // module, which is reassigned below, so a first read after that would return the
                // dev.js module instead.
                await file.Value.InvokeVoidAsync("handleCallDetailOrder");

                await file.Value.InvokeVoidAsync("handleModalDropdownFilter");

                await file.Value.InvokeVoidAsync("handleInitMaterialDate");
                module = await JS.InvokeAsync<IJSObjectReference>("import", $"/dev.js");
                tt = new(() => module);

                module = await JS.InvokeAsync<IJSObjectReference>("import", $"/dev.js");
                _module = module;
                _currentComponentReference = DotNetObjectReference.Create(this);
                // Passes the marker element and a reference to this component, so the script can
                // call LoadMoreOrderVCH when more rows are needed.
                var instance = await _module.InvokeAsync<IJSObjectReference>("LoadMoreVCH", _lastItemIndicator, _currentComponentReference);
                _instance = instance;
                await GetVCH();
                StateHasChanged();

            }
        }
        private async Task DetailOption()
        {
            await file.Value.InvokeVoidAsync("handleCallDetailOrder");
        }
        int status_active;
        private void ChangeStatus(int Staus)
        {
            status_active = Staus;
            // Zero clears the status filter; any other value, such as 3, is sent as the string
            // "3".
            if (Staus != 0)
            {
                Search.StatusOrder = Staus.ToString();
            }
            else
            {
                Search.StatusOrder = "";
            }
        }
        private async Task TimKiem()
        {
            Search.PageNumber = 1;
            // The list is emptied first because GetVCH appends, so new results would otherwise mix
            // with the old ones.
            Vchs = new List<OrderTransportModel>();
            await GetVCH();
        }
        private async Task GetVCH()
        {
            isLoading = true;
            var ItemsSea = await api.Get_OrderShip(Search);
            // Appends rather than replaces, so each caller decides whether to start from an empty
            // list.
            Vchs.AddRange(ItemsSea.Items);
            isLoading = false;
            StateHasChanged();
        }

        //Ngày
        private async Task RemoveDate(bool from)
        {
            if (from)
            {
                Search.DateFrom = "";
            }
            else
            {
                Search.DateTo = "";
            }
        }
        private async Task ActionConfirmOrder(int Id, string VMTID, OrderVCHStatusEnum Status)
        {

            model = new CancelOrderModel();
            // Only the cancel status fills model; any other status leaves a blank model for
            // ConfirmOrder to send.
            if (Status == OrderVCHStatusEnum.Huy)
            {
                Content = "Hủy đơn hàng " + VMTID;
                model.OrderID = Id;
                model.OrderType = OrderEnum.VCH;
                model.isConfirm = false;
            }
        }
        private async Task ConfirmOrder()
        {
            var result = await api.Cancel_Confirm_Order(model);
            if (result)
            {
                // Reloads from page 1 so the list shows the cancellation.
                Search.PageNumber = 1;
                Vchs = new List<OrderTransportModel>();
                await GetVCH();
                Content = "Thành công";
                await tt.Value.InvokeVoidAsync("openModal", "modal-success");
            }
            else
            {
                Content = "Không thành công, vui lòng thử lại";
                await tt.Value.InvokeVoidAsync("openModal", "modal-fail");

            }

        }
        [Inject] IJSRuntime JS { get; set; }

        [JSInvokable("LoadMoreOrderVCH")]
        public async Task JStoCSCall()
        {
            // Pages only when rows are already loaded. For example, PageNumber 2 becomes 3 and
            // that page is appended, while an empty list leaves the callback doing nothing.
            if (Vchs.Count > 0)
            {
                Search.PageNumber = Search.PageNumber + 1;
                isLoading = true;
                await GetVCH();
                StateHasChanged();
            }

        }
        private ElementReference _lastItemIndicator;
        private DotNetObjectReference<OrderVCH>? _currentComponentReference;
        private IJSObjectReference? _module;
        private IJSObjectReference? _instance;

        private bool _loading;
        private bool _enumerationCompleted;
    }
}
