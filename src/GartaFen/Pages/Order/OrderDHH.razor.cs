/*
 * Drives a Blazor order list page. After the first render it imports JavaScript modules, registers
 * this component with a load-more script and fetches the first page of orders filtered by Search.
 * Each fetch appends one page to Dhhs, so a new search resets PageNumber to 1 and clears the list
 * first, while the script callback advances the page. Status and date handlers only edit Search,
 * and the list changes only when a fetch runs. Confirm, cancel and feedback actions call the api
 * service, reload on success and show a result modal whose text is held in Content.
 */
using GartaFen.Const;
using GartaFen.Const.Enum;
using GartaFen.Data;
using GartaFen.Data.Model.Paging;
using GartaFen.Data.Model.Request;
using GartaFen.Data.Model.Response;
using GartaFen.Shared.Component;
using Microsoft.AspNetCore.Components;
using Microsoft.JSInterop;
using EnumsNET;

namespace GartaFen.Pages.Order
{
    public partial class OrderDHH
    {
        /// <summary>
        /// Starts true so the page is in its loading state until the first fetch finishes after the
        /// first render.
        /// </summary>
        private bool isLoading = true;
        private int status_active { get; set; } = 0;
        [Inject] IServices api { get; set; }
        /// <summary>
        /// Grows page by page because GetDHH appends rather than replaces, so any caller that
        /// starts over must assign a new list first.
        /// </summary>
        public List<OrderDHHModel> Dhhs = new List<OrderDHHModel>();
        private Lazy<IJSObjectReference> file = new Lazy<IJSObjectReference>();
        private Lazy<IJSObjectReference> tt = new Lazy<IJSObjectReference>();
        private SearchOrderUserModel Search = new SearchOrderUserModel();
        private string Content = "";
        protected override async Task OnAfterRenderAsync(bool firstRender)
        {
            // JavaScript interop runs here only on the first render, so the module imports, script
            // setup and first fetch happen once.
            if (firstRender)
            {
                file = new Lazy<IJSObjectReference>(await JS.InvokeAsync<IJSObjectReference>("import", ("/theme/assets/js/app.js")));
                await file.Value.InvokeVoidAsync("handleCallDetailOrder");
                await file.Value.InvokeVoidAsync("handleModalDropdownFilter");
                await file.Value.InvokeVoidAsync("handleInitMaterialDate");
                await file.Value.InvokeVoidAsync("handleCallCollapseOrder");

                tt = new Lazy<IJSObjectReference>(await JS.InvokeAsync<IJSObjectReference>("import", ("/dev.js")));

                // A second import of the same module, kept separately to start the load-more
                // script, while tt is used to open modals.
                this._module = await JS.InvokeAsync<IJSObjectReference>("import", ("/dev.js"));
                _currentComponentReference = DotNetObjectReference.Create(this);
                // Passes the indicator element and a reference to this component so the script can
                // call back LoadMoreOrderDHH; the returned object is kept in _instance.
                _instance = await _module.InvokeAsync<IJSObjectReference>("LoadMoreDHH", _lastItemIndicator, _currentComponentReference);

                await GetDHH();
                StateHasChanged();
            }
        }

        private async Task TimKiem()
        {
            // A new search must start from page 1 with an empty list, otherwise results would be
            // appended after the old ones.
            Search.PageNumber = 1;
            Dhhs = new List<OrderDHHModel>();
            await GetDHH();
        }

        private async Task GetDHH()
        {
            isLoading = true;
            // The whole Search object is sent, PageNumber included, so which page arrives depends
            // on what the caller set beforehand.
            PageList<OrderDHHModel> model = await api.Get_OrderExtension(Search);
            Dhhs.AddRange(model.Items);
            isLoading = false;
            StateHasChanged();
        }

        private async Task DetailOption()
        {
            await file.Value.InvokeVoidAsync("handleCallDetailOrder");
        }

        private async Task ChangeStatus(int Staus)
        {
            // Zero means no status filter and gives an empty string, while any other value, such
            // as 3, is stored as "3"; no fetch happens here.
            if (Staus != 0)
            {
                Search.StatusOrder = Staus.ToString();
            }
            else
            {
                Search.StatusOrder = "";
            }
        }

        private async Task RemoveDate(bool from)
        {
            // True clears DateFrom and false clears DateTo.
            if (from)
            {
                Search.DateFrom = "";
            }
            else
            {
                Search.DateTo = "";
            }
        }

        private Payment? PaymentPopup { get; set; }
        private async Task Payment(int OrderId, string Code)
        {
            // The modal is opened before the popup is given the order id, code and order type.
            await tt.Value.InvokeVoidAsync("openModal", "modal-payment");
            await PaymentPopup!.Show(OrderId, Code, OrderEnum.DHH);
        }

        private CancelOrderModel model = new CancelOrderModel();
        private async Task ActionConfirmOrder(int Id, string VMTID, OrderDHHStatusEnum Status)
        {
            // Only Huy and ChoDatHang fill the model, with isConfirm false and true respectively.
            // For KhieuNai only Content gets VMTID and the model stays empty, and any other status
            // leaves Content unchanged.
            model = new CancelOrderModel();
            if (Status == OrderDHHStatusEnum.Huy)
            {
                Content = "Hủy đơn hàng " + VMTID;
                model.OrderID = Id;
                model.OrderType = OrderEnum.DHH;
                model.isConfirm = false;
            }
            if (Status == OrderDHHStatusEnum.ChoDatHang)
            {
                Content = "Xác nhận đơn hàng " + VMTID;
                model.OrderID = Id;
                model.OrderType = OrderEnum.DHH;
                model.isConfirm = true;
            }
            if (Status == OrderDHHStatusEnum.KhieuNai)
            {
                Content = VMTID;
            }
        }

        private async Task ConfirmOrder()
        {
            // On success the list is reloaded from page 1 before the success modal opens, while on
            // failure the list is left as it was.
            var result = await api.Cancel_Confirm_Order(model);
            if (result)
            {
                Search.PageNumber = 1;
                Dhhs = new List<OrderDHHModel>();
                await GetDHH();
                Content = "Thành công";
                await tt.Value.InvokeVoidAsync("openModal", "modal-success");
            }
            else
            {
                Content = "Không thành công, vui lòng thử lại";
                await tt.Value.InvokeVoidAsync("openModal", "modal-fail");
            }
        }



        //Khiếu nại
        private OrderDHHDetailModel order_info = new OrderDHHDetailModel();
        List<OrderDHHDetailProductModel> prs = new List<OrderDHHDetailProductModel>();
        private async Task Get_Order_Info(int order_id)
        {
            var result = await api.Get_Order_Detail(order_id.ToString());
            order_info = result;

            var dhh = await api.Get_Order_Detail_Product(new SubmitPaymentModel()
            {
                OrderID = order_id,
                OrderType = OrderEnum.DHH
            });
            prs = dhh;
            // Every product starts with Feedback false, so none is marked until the user selects
            // it.
            prs.ForEach((s) =>
            {
                s.Feedback = false;
            });
        }
        private async Task SendFeedBack()
        {
            // The whole prs list is sent with its Feedback flags, and success reruns the search
            // from page 1.
            var result = await api.Send_Feedback_Order(prs);
            if (result)
            {
                await TimKiem();
                Content = "Thành công";
                await tt.Value.InvokeVoidAsync("openModal", "modal-success");
            }
            else
            {
                Content = "Không thành công, vui lòng thử lại";
                await tt.Value.InvokeVoidAsync("openModal", "modal-fail");
            }
        }


        //Tải lên phần 2
        private IJSObjectReference? _module;
        private DotNetObjectReference<OrderDHH>? _currentComponentReference = null;
        private ElementReference _lastItemIndicator;
        private IJSObjectReference? _instance;
        private bool _loading = false;
        private bool _enumerationCompleted = false;
        [Inject] IJSRuntime JS { get; set; }

        /// <summary>
        /// The script calls this by name. It fetches more only when items are already loaded, so an
        /// empty first result stops further paging, and each call moves PageNumber up by one, for
        /// example from 1 to 2, with GetDHH appending page 2.
        /// </summary>
        [JSInvokable("LoadMoreOrderDHH")]
        public async Task JStoCSCall()
        {
            if (Dhhs.Count > 0)
            {
                Search.PageNumber++;
                isLoading = true;
                await GetDHH();
                this.StateHasChanged();
            }
        }
    }
}
