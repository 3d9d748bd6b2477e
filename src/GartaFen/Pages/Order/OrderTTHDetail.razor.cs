/*
 * Renders the detail screen for one order: its payment requests, notes, attachments and update
 * history, with actions to pay, confirm, cancel or complain. Nothing is fetched until the first
 * render has finished. OnAfterRenderAsync then imports two JavaScript modules, loads the header,
 * payment lines, products, bill codes and notes one after another, and asks for a second render.
 * BuildRenderTree builds all markup by hand from these shared fields, choosing sections from three
 * tab integers that the Change* handlers set. Status changes take two steps: ActionConfirmOrder
 * fills the shared model and Content while a Bootstrap modal opens, and that modal's button calls
 * ConfirmOrder, which sends the model and shows the result in a second modal.
 */
using GartaFen.Const;
using GartaFen.Const.Enum;
using GartaFen.Data.Model.Response;
using GartaFen.Data.Model.Request;
using GartaFen.Data;
using GartaFen.Shared;
using GartaFen.Shared.Component;
using EnumsNET;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.JSInterop;
using System.Globalization;
namespace GartaFen.Pages.Order
{
    /// <summary>
    /// The page uses a layout type that its name implies has no header or footer. The route has two
    /// optional segments. For example, "/chi-tiet-don-tth/42" binds id to "42" and leaves from
    /// null, while "/chi-tiet-don-tth/42/x" also sets from to "x".
    /// </summary>
    [Layout(typeof(LayoutNonHeadNonFooter))]
    [Route("/chi-tiet-don-tth/{id?}/{from?}")]
    public class OrderTTHDetail : ComponentBase
    {
        /// <summary>
        /// The route value stays a string. It is passed unchanged to every API call that takes an
        /// order id, and OnAfterRenderAsync converts it to a number only for the product query
        /// model.
        /// </summary>
        [Parameter] public string id { get; set; }
        /// <summary>
        /// The value is only tested for null or empty. Any non-empty value, whatever it contains,
        /// points the back arrow at "/danh-sach-thong-bao" instead of the order list.
        /// </summary>
        [Parameter] public string from { get; set; }
        /// <summary>
        /// The JS runtime is used only to import the two modules. Every later script call goes
        /// through the module references stored in file and tt.
        /// </summary>
        [Inject] IJSRuntime JS { get; set; }
        /// <summary>
        /// Every server call made by this page goes through this injected service. Each Get_*
        /// method below stores its result in a field, and BuildRenderTree reads those fields.
        /// </summary>
        [Inject] private IServices api { get; set; }
        /// <summary>
        /// Selects the top-level section. A value of 1 draws the general-information tab and 2
        /// draws the updates tab. Any other value draws neither, leaving an empty slide container.
        /// </summary>
        private int tab_active = 1;
        /// <summary>
        /// Selects the panel inside tab 1: 1 draws the request list, 2 the notes and 3 the
        /// attachments. ChangeTab sets it back to 1 whenever tab 1 is chosen again.
        /// </summary>
        private int tab_active_child_one = 1;
        bool isLoading = true;
        /// <summary>
        /// Loads the data only after the first render, because the script imports need a live JS
        /// runtime and DOM. Later renders skip the whole block. Until the loads finish, the page
        /// renders from the empty default models set in the field initialisers.
        /// </summary>
        protected override async Task OnAfterRenderAsync(bool firstRender)
        {
            if (firstRender)
            {
                // Imports app.js as an ES module. The returned reference exposes that module's
                // exports to InvokeVoidAsync and is kept in file for DetailOption.
                IJSObjectReference _js = await JS.InvokeAsync<IJSObjectReference>("import", "/theme/assets/js/app.js");
                file = new Lazy<IJSObjectReference>(_js);
                // Runs the app.js collapse handler once the rendered markup exists in the DOM. The
                // same function is called again by DetailOption.
                await file.Value.InvokeVoidAsync("handleCallCollapseOrder");
                // Reuses the local variable for a second import. The dev.js module supplies
                // openModal, which Payment and ConfirmOrder call through tt.
                _js = await JS.InvokeAsync<IJSObjectReference>("import", "/dev.js");
                tt = new Lazy<IJSObjectReference>(_js);
                // The product request is built before Get_Order_Product runs, because that call
                // sends odsm as it stands. The id string is turned into a number through the ToInt
                // extension, with 0 passed as its argument.
                odsm.OrderID = id.ToInt(0);
                odsm.OrderType = OrderEnum.DHH;
                // The four loads are awaited one at a time in this order. If any of them throws,
                // the exception leaves OnAfterRenderAsync, so the later loads and the
                // StateHasChanged call below do not run.
                await Get_Order_Info();
                await Get_Order_Product();
                await Get_BillCode();
                await Get_Note();
                // Blazor does not re-render on its own after OnAfterRenderAsync completes. Without
                // this call the fetched data would stay hidden until some event caused a render.
                // The new render enters this method again with firstRender false, so there is no
                // loop.
                StateHasChanged();
            }
        }
        /// <summary>
        /// Fills detail (the payment request lines) and od_info (the order header) from two calls
        /// keyed by the raw id. It then removes from the header's image list any photo that repeats
        /// a line's QR code. ConfirmOrder calls it again after a status change so that the buttons
        /// reflect the new status.
        /// </summary>
        private async Task Get_Order_Info()
        {
            detail = await api.Get_OrderPayment_Detail(id);
            od_info = await api.Get_Order_Payment_Info(id);
            // Pruning needs both lists to be non-empty. If either is null or empty, ListImages is
            // kept exactly as the API returned it.
            if (detail != null && detail.Count > 0 && od_info != null && od_info.ListImages != null && od_info.ListImages.Count > 0)
            {
                // Collects only the QR strings that are set. Lines whose QrCode is null or empty
                // cannot remove any image.
                var checkDetail = detail.Where(n => !string.IsNullOrEmpty(n.QrCode)).Select(n => n.QrCode).ToList();
                if (checkDetail != null && checkDetail.Count > 0)
                {
                    // A photo is dropped when its Photo string contains any collected QR string as
                    // a substring. For example, the QR "a1.png" removes the photo "/img/a1.png"
                    // but keeps "/img/b2.png". Without this step the attachments tab would list
                    // the same file twice, once as a QR thumbnail and once as a hidden gallery
                    // link.
                    od_info.ListImages = od_info.ListImages.Where(n => !checkDetail.Any(qr => n.Photo.Contains(qr))).ToList();
                }
            }
        }
        /// <summary>
        /// Sends odsm, which holds the numeric OrderID and the OrderType set in OnAfterRenderAsync,
        /// and stores the returned product rows in prs.
        /// </summary>
        private async Task Get_Order_Product()
        {
            prs = await api.Get_Order_Detail_Product(odsm);
        }
        /// <summary>
        /// Stores the bill-of-lading code list for this order, queried by the raw id string.
        /// </summary>
        public async Task Get_BillCode() 
        {
            bills = await api.Get_List_BillCode(id);
        }
        /// <summary>
        /// Loads the history entries that tab 2 lists and filters by IsChat. The second and third
        /// arguments are passed as the literal strings "1" and "3".
        /// </summary>
        public async Task Get_Note()
        {
            notes = await api.Get_List_Note(id,"1",3.ToString());
        }
        /// <summary>
        /// Calls the app.js collapse handler again. It reads file.Value, so it only works once the
        /// first render has replaced the placeholder module reference.
        /// </summary>
        private async Task DetailOption()
        {
            await file.Value.InvokeVoidAsync("handleCallCollapseOrder");
        }
        /// <summary>
        /// These start as placeholders and are replaced in OnAfterRenderAsync. Reading .Value
        /// before then cannot yield a module, because a parameterless Lazy tries to construct the
        /// interface type itself.
        /// </summary>
        Lazy<IJSObjectReference> file = new Lazy<IJSObjectReference>();
        Lazy<IJSObjectReference> tt = new Lazy<IJSObjectReference>();
        /// <summary>
        /// Starts as an empty model so that the first render, which runs before any data arrives,
        /// can read VMTID, StatusOrder, the amounts and Paid. Get_Order_Info later replaces it.
        /// </summary>
        private OrderTTHModel od_info = new OrderTTHModel();
        /// <summary>
        /// Holds the payment request lines. The order sub-tab lists every line, the notes tab lists
        /// those with a NotePayment, and the attachments tab lists those with a QrCode.
        /// Get_Order_Info also uses it to prune images.
        /// </summary>
        List<OrderPaymentDetailModel> detail = new List<OrderPaymentDetailModel>();
        /// <summary>
        /// Holds the product rows returned by Get_Order_Product.
        /// </summary>
        List<OrderDHHDetailProductModel> prs = new List<OrderDHHDetailProductModel>();
        /// <summary>
        /// Holds the request body for Get_Order_Product. Only OrderID and OrderType are set, in
        /// OnAfterRenderAsync.
        /// </summary>
        SubmitPaymentModel odsm = new SubmitPaymentModel();
        /// <summary>
        /// Holds the bill codes returned by Get_BillCode.
        /// </summary>
        List<OrderDHHBillOfLadingCodeModel> bills = new List<OrderDHHBillOfLadingCodeModel>();
        /// <summary>
        /// Holds the history shown in tab 2. Each entry is drawn as either a chat message or a
        /// finance entry, depending on IsChat.
        /// </summary>
        List<OrderDHHChatModel> notes = new List<OrderDHHChatModel>();
        /// <summary>
        /// Assigned by the reference capture near the end of BuildRenderTree. It stays null until
        /// the Payment component has rendered at least once.
        /// </summary>
        private Payment PaymentPopup;
        /// <summary>
        /// Opens the modal whose element id is "modal-payment" through dev.js, then passes the
        /// order id, code and the TTH order type to the popup's Show. The handler reads tt.Value
        /// and PaymentPopup, so both must already be assigned, which is the case once the first
        /// render has completed.
        /// </summary>
        private async Task Payment(int OrderId, string Code)
        {
            await tt.Value.InvokeVoidAsync("openModal", "modal-payment");
            await PaymentPopup.Show(OrderId, Code, OrderEnum.TTH);
        }
        /// <summary>
        /// Holds one string that three places share: the question in modal-cancel, the header in
        /// modal-report and the PopupNotification message. ActionConfirmOrder and ConfirmOrder
        /// overwrite it, and each render shows its current value.
        /// </summary>
        private string Content = "";
        /// <summary>
        /// Holds the status change waiting to be sent. The complaint textarea binds to its Content,
        /// ActionConfirmOrder replaces it, and ConfirmOrder sends it.
        /// </summary>
        private UpdateOrderTTHModel model = new();
        /// <summary>
        /// Prepares, but does not send, a status change. For example, with VMTID "T01" and status
        /// Huy, Content becomes "Hủy đơn hàng T01" and modal-cancel shows "Hủy đơn hàng T01?". A
        /// status that none of the three checks matches keeps the previous Content. The button that
        /// calls this also opens a Bootstrap modal, and the re-render after the handler finishes
        /// puts the new text into that modal.
        /// </summary>
        private async Task ActionConfirmOrder(int Id, string VMTID, OrderTTHStatusEnum Status)
        {
            // A new instance clears any complaint text left from an earlier opening, so the
            // textarea starts empty each time an action button is pressed.
            model = new UpdateOrderTTHModel();
            if (Status == OrderTTHStatusEnum.Huy)
            {
                Content = "Hủy đơn hàng " + VMTID;
            }
            if (Status == OrderTTHStatusEnum.ChoXyLy)
            {
                Content = "Xác nhận đơn hàng " + VMTID;
            }
            if (Status == OrderTTHStatusEnum.KhieuNai)
            {
                // For a complaint the modal-report header shows ReportIcon's label followed by
                // this value, so Content holds only the order code here and no prefix is added.
                Content = VMTID;
            }
            // Nothing reaches the server yet. ConfirmOrder sends these two values, plus any text
            // typed into the complaint box, when the modal's submit button is pressed.
            model.ID = Id;
            model.Status = Status;
        }
        /// <summary>
        /// Sends the prepared model and branches on the boolean the service returns. On true it
        /// reloads the header so that status-driven buttons and CanPay update, then opens
        /// "modal-success". On false it opens "modal-fail". In both cases Content is overwritten,
        /// so PopupNotification shows the outcome text after the next render.
        /// </summary>
        private async Task ConfirmOrder()
        {
            if (await api.Update_Status_OrderTTH(model))
            {
                // Only the header and detail lines are reloaded. Products, bill codes and the tab
                // 2 history keep the values loaded at first render.
                await Get_Order_Info();
                // Content now holds the result message instead of the action question, and the
                // PopupNotification parameter takes this text on the next render.
                Content = "Thành công";
                // Opens the popup through the dev.js openModal export, using the element id. The
                // PopupNotification component draws that modal's markup.
                await tt.Value.InvokeVoidAsync("openModal", "modal-success");
            }
            else
            {
                // The model is left as it was, so pressing the same modal button again would
                // resend the identical request.
                Content = "Không thành công, vui lòng thử lại";
                await tt.Value.InvokeVoidAsync("openModal", "modal-fail");
            }
        }
        /// <summary>
        /// Switches the top-level tab. The event system re-renders after the handler, so the
        /// explicit StateHasChanged only asks for a render earlier.
        /// </summary>
        private void ChangeTab(int status)
        {
            tab_active = status;
            // Returning to tab 1 resets both inner selectors. tab_active_child_two is shared with
            // tab 2, where it can reach 2, a value tab 1 has no branch for. For example, choosing
            // Chat (2) in tab 2 and then tab 1 would otherwise show an empty request panel.
            // Switching to tab 2 keeps the current value, so its filter follows whatever tab 1
            // last used.
            if (status == 1)
            {
                tab_active_child_one = 1;
                tab_active_child_two = 0;
            }
            StateHasChanged();
        }
        /// <summary>
        /// Sets the tab 1 inner panel (1 requests, 2 notes, 3 attachments). Values are not checked,
        /// and any other number shows no panel.
        /// </summary>
        private void ChangeTabChildOne(int Staus)
        {
            tab_active_child_one = Staus;
            StateHasChanged();
        }
        /// <summary>
        /// Tab 1 reads this as the finance (0) or order (1) sub-view, and tab 2 reads it as the
        /// history filter: all (0), finance only (1) or chat only (2).
        /// </summary>
        private int tab_active_child_two = 0;
        /// <summary>
        /// Stores the value unchecked for whichever tab is active. See the field above for how each
        /// tab reads it.
        /// </summary>
        private void ChangeTabChildTwo(int Staus)
        {
            tab_active_child_two = Staus;
            StateHasChanged();
        }

        /// <summary>
        /// Every money value on the page is formatted with this culture. Its group separator is a
        /// dot, so 1234567 with "{0:#,##0}" prints "1.234.567", and any fraction is rounded to a
        /// whole number.
        /// </summary>
        private static readonly CultureInfo vi = new CultureInfo("vi-VN");

        /// <summary>
        /// The leading space matters. Each tab's class attribute is built as "active" or "" plus
        /// this string, so the result is "active nav-link …" and not "activenav-link …", which
        /// would match neither class.
        /// </summary>
        private const string TabLinkClass = " nav-link px-3 pseudo hstack align-items-center justify-content-center w-100 mb-0 button-reset";
        /// <summary>
        /// Works like TabLinkClass, with an extra gap-2 for the icon-plus-label layout of the
        /// finance and order sub-tabs in tab 1.
        /// </summary>
        private const string SubTabLinkClass = " nav-link px-3 gap-2 pseudo hstack align-items-center justify-content-center w-100 mb-0 button-reset";

        /// <summary>
        /// Like the other const markup below, this inline SVG is written raw into the DOM by
        /// AddMarkupContent, without HTML encoding. Because it is const it cannot take values;
        /// icons whose fill colour changes are methods (FinanceIcon, OrderIcon).
        /// </summary>
        private const string BackIcon = "<svg xmlns=\"http://www.w3.org/2000/svg\" width=\"24\" height=\"24\" viewBox=\"0 0 24 24\" fill=\"none\"><path fill-rule=\"evenodd\" clip-rule=\"evenodd\" d=\"M15.7071 5.29289C16.0976 5.68342 16.0976 6.31658 15.7071 6.70711L10.4142 12L15.7071 17.2929C16.0976 17.6834 16.0976 18.3166 15.7071 18.7071C15.3166 19.0976 14.6834 19.0976 14.2929 18.7071L8.29289 12.7071C7.90237 12.3166 7.90237 11.6834 8.29289 11.2929L14.2929 5.29289C14.6834 4.90237 15.3166 4.90237 15.7071 5.29289Z\" fill=\"#191E24\"></path></svg>";

        /// <summary>
        /// Concatenating const literals still produces a compile-time constant, so the split across
        /// lines costs nothing at run time. It fills the chat link in the header.
        /// </summary>
        private const string ChatIcon = "<svg xmlns=\"http://www.w3.org/2000/svg\" width=\"28\" height=\"28\" viewBox=\"0 0 28 28\" fill=\"none\"><path fill-rule=\"evenodd\" clip-rule=\"evenodd\" d=\"M12.7675 3.79199L15.8071 3.79199C17.6764 3.79198 19.1573 3.79197 20.3289 3.93045C21.5317 4.07263 22.5218 4.37111 23.3489 5.04989C23.6295 5.28017 23.8868 5.53747 24.1171 5.81806C24.7959 6.64517 25.0944 7.63532 25.2365 8.83812C25.375 10.0097 25.375 11.4906 25.375 13.3599V13.4741C25.375 15.3434 25.375 16.8243 25.2365 17.9959C25.0944 19.1987 24.7959 20.1888 24.1171 21.0159C23.8868 21.2965 23.6295 21.5538 23.3489 21.7841C22.5218 22.4629 21.5317 22.7614 20.3289 22.9035C19.1573 23.042 17.6764 23.042 15.8071 23.042H10.8526C10.0854 23.042 9.79368 23.0444 9.52192 23.0863C8.92013 23.179 8.34952 23.4154 7.85838 23.7753C7.63659 23.9379 7.42861 24.1425 6.88613 24.685L6.86703 24.7041C6.56053 25.0106 6.30337 25.2677 6.09046 25.4572C5.88813 25.6372 5.63047 25.8463 5.32149 25.9509C4.35215 26.2791 3.28956 25.839 2.83623 24.9215C2.69173 24.629 2.65733 24.299 2.64157 24.0286C2.62499 23.7441 2.62499 23.3805 2.625 22.9471L2.625 13.9345C2.62498 11.7905 2.62497 10.0922 2.80366 8.76313C2.98756 7.39531 3.37503 6.2882 4.24812 5.41511C5.12121 4.54202 6.22831 4.15455 7.59614 3.97065C8.92522 3.79196 10.6235 3.79197 12.7675 3.79199ZM7.82932 5.70504C6.65555 5.86285 5.9793 6.1588 5.48555 6.65255C4.99181 7.14629 4.69586 7.82254 4.53805 8.99632C4.37686 10.1953 4.375 11.7757 4.375 14.0003V22.9199C4.375 23.3876 4.37536 23.6996 4.38861 23.9268C4.3976 24.081 4.41108 24.147 4.41417 24.1631C4.48004 24.2772 4.61472 24.3329 4.74197 24.2989C4.75556 24.2896 4.81174 24.2525 4.92714 24.1498C5.09717 23.9985 5.31798 23.7782 5.6487 23.4475L5.69876 23.3974C6.17446 22.9216 6.48071 22.6153 6.82394 22.3638C7.54176 21.8377 8.37572 21.4923 9.25528 21.3567C9.67584 21.2919 10.109 21.2919 10.7818 21.292L15.75 21.292C17.6891 21.292 19.0666 21.2906 20.1235 21.1656C21.161 21.043 21.7751 20.8118 22.2387 20.4313C22.4307 20.2738 22.6068 20.0977 22.7643 19.9057C23.1448 19.4421 23.376 18.828 23.4986 17.7904C23.6236 16.7335 23.625 15.3561 23.625 13.417C23.625 11.4779 23.6236 10.1004 23.4986 9.04354C23.376 8.00596 23.1448 7.39189 22.7643 6.92825C22.6068 6.73626 22.4307 6.56022 22.2387 6.40266C21.7751 6.02216 21.161 5.791 20.1235 5.66835C19.0666 5.54342 17.6891 5.54199 15.75 5.54199H12.8333C10.6087 5.54199 9.02827 5.54385 7.82932 5.70504Z\" fill=\"#1A8917\"></path>"
            + "<ellipse cx=\"8.75\" cy=\"13.417\" rx=\"1.75\" ry=\"1.75\" fill=\"#1A8917\"></ellipse>"
            + "<ellipse cx=\"14\" cy=\"13.417\" rx=\"1.75\" ry=\"1.75\" fill=\"#1A8917\"></ellipse>"
            + "<ellipse cx=\"19.25\" cy=\"13.417\" rx=\"1.75\" ry=\"1.75\" fill=\"#1A8917\"></ellipse>"
            + "<ellipse cx=\"22.1667\" cy=\"5.83333\" rx=\"5.83333\" ry=\"5.83333\" fill=\"#FF4545\"></ellipse></svg>";

        /// <summary>
        /// Holds the whole title block of the request panel, including the wrapping div and the
        /// "Danh sách yêu cầu" label, and not only the icon.
        /// </summary>
        private const string RequestListTitle = "<div class=\"order-box_title heading-3 text-black hstack gap-1\"><svg xmlns=\"http://www.w3.org/2000/svg\" width=\"24\" height=\"24\" viewBox=\"0 0 24 24\" fill=\"none\"><path d=\"M14.8902 18.2197H6.10019C5.58019 18.2197 5.09018 18.1698 4.65018 18.0698C4.42018 18.0398 4.14019 17.9597 3.85019 17.8497C2.52019 17.3497 0.950195 16.1198 0.950195 13.0598V7.90973C0.950195 4.63973 2.83019 2.75977 6.10019 2.75977H14.8902C17.6502 2.75977 19.4302 4.07974 19.9102 6.47974C20.0002 6.91974 20.0402 7.38973 20.0402 7.90973V13.0598C20.0402 16.3498 18.1702 18.2197 14.8902 18.2197ZM6.11017 4.27979C3.65017 4.27979 2.46017 5.46975 2.46017 7.92975V13.0798C2.46017 14.8698 3.09019 15.9698 4.38019 16.4598C4.58019 16.5298 4.7702 16.5797 4.9502 16.6097C5.3302 16.6897 5.70017 16.7297 6.11017 16.7297H14.9002C17.3602 16.7297 18.5502 15.5398 18.5502 13.0798V7.92975C18.5502 7.50975 18.5202 7.13974 18.4502 6.79974C18.1102 5.09974 16.9502 4.27979 14.9002 4.27979H6.11017Z\" fill=\"#292D32\"></path>"
            + "<path d=\"M17.8901 21.2203H9.10009C8.25009 21.2203 7.49008 21.1003 6.84008 20.8503C5.37008 20.3003 4.41007 19.1403 4.08007 17.4803C4.03007 17.2303 4.11009 16.9703 4.29009 16.8003C4.47009 16.6203 4.7301 16.5503 4.9801 16.6103C5.3101 16.6803 5.68009 16.7203 6.10009 16.7203H14.8901C17.3501 16.7203 18.5401 15.5304 18.5401 13.0704V7.92033C18.5401 7.50033 18.5101 7.13033 18.4401 6.79033C18.3901 6.54033 18.4701 6.29033 18.6401 6.11033C18.8201 5.93033 19.0701 5.85032 19.3201 5.91032C21.7201 6.40032 23.0401 8.18033 23.0401 10.9203V16.0704C23.0401 19.3504 21.1701 21.2203 17.8901 21.2203ZM5.9201 18.2203C6.2401 18.8003 6.72009 19.2104 7.38009 19.4504C7.86009 19.6304 8.44007 19.7203 9.11007 19.7203H17.9001C20.3601 19.7203 21.5501 18.5304 21.5501 16.0704V10.9203C21.5501 9.34033 21.0601 8.29034 20.0501 7.74034C20.0501 7.80034 20.0501 7.86033 20.0501 7.92033V13.0704C20.0501 16.3404 18.1701 18.2203 14.9001 18.2203H6.11007C6.04007 18.2203 5.9801 18.2203 5.9201 18.2203Z\" fill=\"#292D32\"></path>"
            + "<path d=\"M10.4999 13.8904C8.62988 13.8904 7.10986 12.3704 7.10986 10.5004C7.10986 8.63037 8.62988 7.11035 10.4999 7.11035C12.3699 7.11035 13.8899 8.63037 13.8899 10.5004C13.8899 12.3704 12.3699 13.8904 10.4999 13.8904ZM10.4999 8.61035C9.45988 8.61035 8.60986 9.46037 8.60986 10.5004C8.60986 11.5404 9.45988 12.3904 10.4999 12.3904C11.5399 12.3904 12.3899 11.5404 12.3899 10.5004C12.3899 9.46037 11.5399 8.61035 10.4999 8.61035Z\" fill=\"#292D32\"></path>"
            + "<path d=\"M4.78027 13.4498C4.37027 13.4498 4.03027 13.1098 4.03027 12.6998V8.2998C4.03027 7.8898 4.37027 7.5498 4.78027 7.5498C5.19027 7.5498 5.53027 7.8898 5.53027 8.2998V12.6998C5.53027 13.1098 5.20027 13.4498 4.78027 13.4498Z\" fill=\"#292D32\"></path>"
            + "<path d=\"M16.21 13.4498C15.8 13.4498 15.46 13.1098 15.46 12.6998V8.2998C15.46 7.8898 15.8 7.5498 16.21 7.5498C16.62 7.5498 16.96 7.8898 16.96 8.2998V12.6998C16.96 13.1098 16.63 13.4498 16.21 13.4498Z\" fill=\"#292D32\"></path></svg>"
            + " Danh sách yêu cầu </div>";

        /// <summary>
        /// Holds only the icon. The tab 1 cancel link and the order sub-view's cancel markup both
        /// append the " Hủy yêu cầu? " label after it.
        /// </summary>
        private const string CancelIcon = "<svg xmlns=\"http://www.w3.org/2000/svg\" width=\"22\" height=\"21\" viewBox=\"0 0 22 21\" fill=\"none\"><path d=\"M12.672 14.2206C12.5136 14.2208 12.3552 14.1626 12.2301 14.0378L8.92579 10.7421C8.68381 10.5007 8.68329 10.1007 8.92465 9.85875C9.166 9.61677 9.566 9.61625 9.80798 9.85761L13.1122 13.1533C13.3542 13.3947 13.3547 13.7947 13.1134 14.0367C12.9885 14.1535 12.8303 14.2204 12.672 14.2206Z\" fill=\"#1A8917\"></path>"
            + "<path d=\"M9.33864 14.258C9.18031 14.2582 9.0219 14.2001 8.89674 14.0753C8.65476 13.8339 8.65424 13.4339 8.89559 13.192L12.1913 9.88768C12.4327 9.6457 12.8327 9.64519 13.0747 9.88654C13.3166 10.1279 13.3171 10.5279 13.0758 10.7699L9.78007 14.0741C9.65523 14.1993 9.49697 14.2578 9.33864 14.258Z\" fill=\"#1A8917\"></path>"
            + "<path d=\"M12.661 5.75378L9.32763 5.7581C8.52763 5.75913 7.03596 5.76106 7.03299 3.4694C7.03003 1.17773 8.52169 1.1758 9.32169 1.17477L12.655 1.17046C13.455 1.16942 14.9467 1.16749 14.9497 3.45915C14.9507 4.25915 14.9526 5.75082 12.661 5.75378ZM9.32331 2.42477C8.49831 2.42584 8.28165 2.42612 8.28299 3.46778C8.28434 4.50945 8.50101 4.50917 9.32601 4.5081L12.6593 4.50379C13.701 4.50244 13.7007 4.28577 13.6997 3.46077C13.6983 2.41911 13.4816 2.41939 12.6566 2.42045L9.32331 2.42477Z\" fill=\"#1A8917\"></path>"
            + "<path d=\"M13.5116 19.0855L8.5116 19.092C3.82828 19.0981 2.88383 16.9493 2.87933 13.4743L2.87286 8.4743C2.86794 4.67431 4.24084 3.04753 7.62394 2.86815C7.97392 2.85103 8.26592 3.10899 8.28304 3.45896C8.30016 3.80894 8.03386 4.09262 7.69221 4.10973C5.32572 4.24613 4.11831 4.95602 4.12286 8.47269L4.12933 13.4727C4.13332 16.556 4.74332 17.8469 8.50999 17.842L13.51 17.8355C17.2766 17.8307 17.8833 16.5382 17.8793 13.4549L17.8728 8.45489C17.8683 4.93823 16.659 4.23146 14.2922 4.10119C13.9505 4.08496 13.6835 3.78531 13.6997 3.44362C13.7159 3.10193 14.0156 2.83488 14.3573 2.8511C17.7408 3.03006 19.1179 4.65328 19.1228 8.44494L19.1293 13.4449C19.1338 16.9283 18.1949 19.0795 13.5116 19.0855Z\" fill=\"#1A8917\"></path></svg>";

        /// <summary>
        /// Shows a gray "Thanh toán" button with no onclick, so it does nothing when clicked. Both
        /// small payment slots show it when CanPay is false, and the footer has its own full-width
        /// version.
        /// </summary>
        private const string PaymentDisabledSmall = "<button type=\"button\" class=\"button-theme button-background_gray button-theme_sm\"> Thanh toán </button>";

        /// <summary>
        /// The trailing space separates the icon from the service description that follows it in
        /// each order row.
        /// </summary>
        private const string ServiceIcon = "<svg xmlns=\"http://www.w3.org/2000/svg\" width=\"20\" height=\"20\" viewBox=\"0 0 20 20\" fill=\"none\"><path fill-rule=\"evenodd\" clip-rule=\"evenodd\" d=\"M9.375 4.63379C9.375 4.28861 9.65482 4.00879 10 4.00879H18.3333C18.6785 4.00879 18.9583 4.28861 18.9583 4.63379C18.9583 4.97897 18.6785 5.25879 18.3333 5.25879H10C9.65482 5.25879 9.375 4.97897 9.375 4.63379Z\" fill=\"#292D32\"></path>"
            + "<path fill-rule=\"evenodd\" clip-rule=\"evenodd\" d=\"M10.809 2.47727C10.7325 2.55319 10.625 2.76229 10.625 3.50033V6.92533C10.625 7.66336 10.7325 7.87246 10.809 7.94839C10.8872 8.02601 11.1027 8.13366 11.85 8.13366H16.4833C17.2307 8.13366 17.4461 8.02601 17.5243 7.94839C17.6008 7.87246 17.7083 7.66336 17.7083 6.92533V3.50033C17.7083 2.76229 17.6008 2.55319 17.5243 2.47727C17.4461 2.39964 17.2307 2.29199 16.4833 2.29199H11.85C11.1027 2.29199 10.8872 2.39964 10.809 2.47727ZM9.92848 1.59005C10.4044 1.11768 11.114 1.04199 11.85 1.04199H16.4833C17.2193 1.04199 17.9289 1.11768 18.4049 1.59005C18.8825 2.06413 18.9583 2.7717 18.9583 3.50033V6.92533C18.9583 7.65396 18.8825 8.36152 18.4049 8.8356C17.9289 9.30797 17.2193 9.38366 16.4833 9.38366H11.85C11.114 9.38366 10.4044 9.30797 9.92848 8.8356C9.45081 8.36152 9.375 7.65396 9.375 6.92533V3.50033C9.375 2.7717 9.45081 2.06413 9.92848 1.59005Z\" fill=\"#292D32\"></path>"
            + "<path fill-rule=\"evenodd\" clip-rule=\"evenodd\" d=\"M1.04163 14.2168C1.04163 13.8716 1.32145 13.5918 1.66663 13.5918H9.99996C10.3451 13.5918 10.625 13.8716 10.625 14.2168C10.625 14.562 10.3451 14.8418 9.99996 14.8418H1.66663C1.32145 14.8418 1.04163 14.562 1.04163 14.2168Z\" fill=\"#292D32\"></path>"
            + "<path fill-rule=\"evenodd\" clip-rule=\"evenodd\" d=\"M2.47565 12.0603C2.39915 12.1362 2.29163 12.3453 2.29163 13.0833V16.5083C2.29163 17.2464 2.39915 17.4555 2.47565 17.5314C2.55386 17.609 2.76931 17.7167 3.51663 17.7167H8.14996C8.89728 17.7167 9.11272 17.609 9.19094 17.5314C9.26744 17.4555 9.37496 17.2464 9.37496 16.5083V13.0833C9.37496 12.3453 9.26744 12.1362 9.19094 12.0603C9.11272 11.9826 8.89728 11.875 8.14996 11.875H3.51663C2.76931 11.875 2.55386 11.9826 2.47565 12.0603ZM1.59511 11.1731C2.07106 10.7007 2.78061 10.625 3.51663 10.625H8.14996C8.88597 10.625 9.59553 10.7007 10.0715 11.1731C10.5491 11.6471 10.625 12.3547 10.625 13.0833V16.5083C10.625 17.237 10.5491 17.9445 10.0715 18.4186C9.59553 18.891 8.88597 18.9667 8.14996 18.9667H3.51663C2.78061 18.9667 2.07106 18.891 1.59511 18.4186C1.11744 17.9445 1.04163 17.237 1.04163 16.5083V13.0833C1.04163 12.3547 1.11744 11.6471 1.59511 11.1731Z\" fill=\"#292D32\"></path>"
            + "<path fill-rule=\"evenodd\" clip-rule=\"evenodd\" d=\"M18.3333 11.875C18.6785 11.875 18.9583 12.1548 18.9583 12.5C18.9583 16.0702 16.0702 18.9583 12.5 18.9583C12.2748 18.9583 12.0671 18.8372 11.9561 18.6413C11.8452 18.4453 11.8482 18.2049 11.9641 18.0118L12.8391 16.5534C13.0166 16.2575 13.4006 16.1615 13.6965 16.3391C13.9925 16.5167 14.0885 16.9006 13.9109 17.1966L13.6848 17.5734C15.9924 17.038 17.7083 14.9722 17.7083 12.5C17.7083 12.1548 17.9882 11.875 18.3333 11.875Z\" fill=\"#292D32\"></path>"
            + "<path fill-rule=\"evenodd\" clip-rule=\"evenodd\" d=\"M6.31513 2.42694C4.00755 2.96229 2.29163 5.02818 2.29163 7.50033C2.29163 7.8455 2.0118 8.12533 1.66663 8.12533C1.32145 8.12533 1.04163 7.8455 1.04163 7.50033C1.04163 3.93015 3.92978 1.04199 7.49996 1.04199C7.72513 1.04199 7.93289 1.16311 8.04383 1.35905C8.15478 1.555 8.15174 1.79547 8.03589 1.98855L7.1609 3.44688C6.98331 3.74287 6.5994 3.83885 6.30341 3.66126C6.00742 3.48367 5.91144 3.09976 6.08904 2.80377L6.31513 2.42694Z\" fill=\"#292D32\"></path></svg> ";

        /// <summary>
        /// Includes the "Ghi chú đơn hàng" label after the SVG. The notes panel follows it with the
        /// order code, so the title reads as the label plus VMTID.
        /// </summary>
        private const string NoteIcon = "<svg xmlns=\"http://www.w3.org/2000/svg\" width=\"24\" height=\"25\" viewBox=\"0 0 24 25\" fill=\"none\"><path fill-rule=\"evenodd\" clip-rule=\"evenodd\" d=\"M4.09998 3.20664C4.09998 2.70958 4.50292 2.30664 4.99998 2.30664H12C12.2148 2.30664 12.4226 2.38349 12.5857 2.52331L19.5857 8.52331C19.7852 8.69429 19.9 8.94391 19.9 9.20664V21.2066C19.9 21.7037 19.497 22.1066 19 22.1066H4.99998C4.50292 22.1066 4.09998 21.7037 4.09998 21.2066V3.20664ZM5.89998 4.10664V20.3066H18.1V10.1066H12C11.5029 10.1066 11.1 9.7037 11.1 9.20664V4.10664H5.89998ZM12.9 5.16344L16.567 8.30664H12.9V5.16344ZM8.18331 14.2066C8.18331 13.7096 8.58625 13.3066 9.08331 13.3066H12C12.497 13.3066 12.9 13.7096 12.9 14.2066C12.9 14.7037 12.497 15.1066 12 15.1066H9.08331C8.58625 15.1066 8.18331 14.7037 8.18331 14.2066ZM8.18331 17.7066C8.18331 17.2096 8.58625 16.8066 9.08331 16.8066H14.9166C15.4137 16.8066 15.8166 17.2096 15.8166 17.7066C15.8166 18.2037 15.4137 18.6066 14.9166 18.6066H9.08331C8.58625 18.6066 8.18331 18.2037 8.18331 17.7066Z\" fill=\"#444444\"></path></svg> Ghi chú đơn hàng ";

        /// <summary>
        /// Like RequestListTitle, this holds the full attachments title block with its wrapping div
        /// and label.
        /// </summary>
        private const string AttachmentTitle = "<div class=\"order-box_title heading-3 text-black hstack gap-1\"><svg xmlns=\"http://www.w3.org/2000/svg\" width=\"22\" height=\"22\" viewBox=\"0 0 22 22\" fill=\"none\"><path d=\"M1 5C1 3.93913 1.42143 2.92172 2.17157 2.17157C2.92172 1.42143 3.93913 1 5 1H17C18.0609 1 19.0783 1.42143 19.8284 2.17157C20.5786 2.92172 21 3.93913 21 5V17C21 18.0609 20.5786 19.0783 19.8284 19.8284C19.0783 20.5786 18.0609 21 17 21H5C3.93913 21 2.92172 20.5786 2.17157 19.8284C1.42143 19.0783 1 18.0609 1 17V5Z\" stroke=\"black\" stroke-width=\"2\" stroke-linecap=\"round\" stroke-linejoin=\"round\"></path>"
            + "<path d=\"M7.5 10C8.88071 10 10 8.88071 10 7.5C10 6.11929 8.88071 5 7.5 5C6.11929 5 5 6.11929 5 7.5C5 8.88071 6.11929 10 7.5 10Z\" stroke=\"black\" stroke-width=\"2\" stroke-linecap=\"round\" stroke-linejoin=\"round\"></path>"
            + "<path d=\"M13.526 11.6213L5 21.0003H17.133C18.1586 21.0003 19.1422 20.5929 19.8674 19.8677C20.5926 19.1425 21 18.1589 21 17.1333V17.0003C21 16.5343 20.825 16.3553 20.51 16.0103L16.48 11.6153C16.2922 11.4104 16.0637 11.2469 15.8092 11.1353C15.5546 11.0236 15.2796 10.9662 15.0017 10.9668C14.7237 10.9674 14.449 11.0259 14.1949 11.1385C13.9408 11.2512 13.713 11.4157 13.526 11.6213V11.6213Z\" stroke=\"black\" stroke-width=\"2\" stroke-linecap=\"round\" stroke-linejoin=\"round\"></path></svg>"
            + " Tệp tin đính kèm </div>";

        /// <summary>
        /// Appears at the start of every chat entry in tab 2, before the "Chat" label and the
        /// timestamp.
        /// </summary>
        private const string ChatSmallIcon = "<svg xmlns=\"http://www.w3.org/2000/svg\" width=\"16\" height=\"16\" viewBox=\"0 0 16 16\" fill=\"none\"><path fill-rule=\"evenodd\" clip-rule=\"evenodd\" d=\"M7.29572 2.16699L9.03261 2.16699C10.1008 2.16698 10.947 2.16698 11.6165 2.24611C12.3038 2.32736 12.8696 2.49791 13.3422 2.88579C13.5026 3.01738 13.6496 3.16441 13.7812 3.32475C14.1691 3.79738 14.3396 4.36318 14.4209 5.05049C14.5 5.71997 14.5 6.5662 14.5 7.63436V7.69962C14.5 8.76779 14.5 9.61402 14.4209 10.2835C14.3396 10.9708 14.1691 11.5366 13.7812 12.0092C13.6496 12.1696 13.5026 12.3166 13.3422 12.4482C12.8696 12.8361 12.3038 13.0066 11.6165 13.0879C10.947 13.167 10.1008 13.167 9.03261 13.167H6.2015C5.76311 13.167 5.59639 13.1683 5.4411 13.1923C5.09721 13.2453 4.77116 13.3804 4.4905 13.586C4.36377 13.6789 4.24492 13.7958 3.93493 14.1058L3.92402 14.1167C3.74888 14.2919 3.60193 14.4388 3.48026 14.5471C3.36465 14.65 3.21741 14.7694 3.04085 14.8292C2.48694 15.0168 1.87975 14.7653 1.6207 14.241C1.53813 14.0738 1.51848 13.8853 1.50947 13.7308C1.49999 13.5682 1.5 13.3604 1.5 13.1128L1.5 7.96271C1.49999 6.73754 1.49998 5.76712 1.60209 5.00764C1.70718 4.22603 1.92859 3.5934 2.4275 3.09449C2.9264 2.59558 3.55904 2.37417 4.34065 2.26908C5.10013 2.16697 6.07055 2.16698 7.29572 2.16699ZM4.4739 3.26016C3.80317 3.35034 3.41674 3.51945 3.1346 3.80159C2.85246 4.08373 2.68335 4.47017 2.59317 5.14089C2.50106 5.826 2.5 6.72911 2.5 8.00033V13.0972C2.5 13.3645 2.50021 13.5427 2.50777 13.6726C2.51291 13.7607 2.52061 13.7984 2.52238 13.8076C2.56002 13.8728 2.63699 13.9047 2.7097 13.8852C2.71746 13.8799 2.74957 13.8587 2.81551 13.8C2.91267 13.7136 3.03885 13.5877 3.22783 13.3987L3.25644 13.3701C3.52826 13.0982 3.70327 12.9232 3.8994 12.7794C4.30958 12.4788 4.78613 12.2815 5.28873 12.204C5.52905 12.1669 5.77657 12.1669 6.16104 12.167L9 12.167C10.1081 12.167 10.8952 12.1662 11.4991 12.0948C12.092 12.0247 12.4429 11.8926 12.7079 11.6752C12.8176 11.5851 12.9182 11.4846 13.0082 11.3748C13.2256 11.1099 13.3577 10.759 13.4278 10.1661C13.4992 9.56216 13.5 8.77507 13.5 7.66699C13.5 6.55892 13.4992 5.77182 13.4278 5.16788C13.3577 4.57497 13.2256 4.22408 13.0082 3.95914C12.9182 3.84943 12.8176 3.74884 12.7079 3.6588C12.4429 3.44138 12.092 3.30928 11.4991 3.2392C10.8952 3.16781 10.1081 3.16699 9 3.16699H7.33333C6.06212 3.16699 5.15901 3.16805 4.4739 3.26016Z\" fill=\"#076007\"></path>"
            + "<ellipse cx=\"5\" cy=\"7.66699\" rx=\"1\" ry=\"1\" fill=\"#076007\"></ellipse>"
            + "<ellipse cx=\"8\" cy=\"7.66699\" rx=\"1\" ry=\"1\" fill=\"#076007\"></ellipse>"
            + "<ellipse cx=\"11\" cy=\"7.66699\" rx=\"1\" ry=\"1\" fill=\"#076007\"></ellipse>"
            + "<ellipse cx=\"12.6667\" cy=\"3.33333\" rx=\"3.33333\" ry=\"3.33333\" fill=\"#FF4545\"></ellipse></svg>";

        /// <summary>
        /// Appears at the start of every non-chat entry in tab 2, before the "Tài chính" label and
        /// the timestamp.
        /// </summary>
        private const string FinanceSmallIcon = "<svg xmlns=\"http://www.w3.org/2000/svg\" width=\"16\" height=\"16\" viewBox=\"0 0 16 16\" fill=\"none\"><path fill-rule=\"evenodd\" clip-rule=\"evenodd\" d=\"M4 5.99961C4 5.7787 4.17909 5.59961 4.4 5.59961H8.4C8.62091 5.59961 8.8 5.7787 8.8 5.99961C8.8 6.22052 8.62091 6.39961 8.4 6.39961H4.4C4.17909 6.39961 4 6.22052 4 5.99961Z\" fill=\"#E9750E\"></path>"
            + "<path fill-rule=\"evenodd\" clip-rule=\"evenodd\" d=\"M12.3467 7.0334C12.0805 7.0334 11.8441 7.13698 11.6732 7.31243L11.6661 7.31961C11.4682 7.51279 11.3569 7.78867 11.3849 8.08213L11.3853 8.08683L11.3853 8.08683C11.4255 8.5695 11.8831 8.96672 12.4266 8.96672H13.7248C13.8855 8.95812 14 8.83076 14 8.68674V7.31337C14 7.16935 13.8855 7.042 13.7248 7.0334H12.3467ZM11.1036 6.7507C11.4258 6.42173 11.8679 6.2334 12.3467 6.2334H13.7333C13.7381 6.2334 13.7429 6.23348 13.7476 6.23365C14.3305 6.25447 14.8 6.72576 14.8 7.31337V8.68674C14.8 9.27436 14.3305 9.74564 13.7476 9.76646C13.7429 9.76663 13.7381 9.76672 13.7333 9.76672H12.4266C11.5309 9.76672 10.6692 9.11169 10.5882 8.15563C10.5372 7.6118 10.7443 7.10355 11.1036 6.7507Z\" fill=\"#E9750E\"></path>"
            + "<path fill-rule=\"evenodd\" clip-rule=\"evenodd\" d=\"M4.39996 2.73359C4.23236 2.73359 4.07275 2.74556 3.92078 2.76894L3.90977 2.77048C3.14919 2.86592 2.54527 3.19277 2.13022 3.67973C1.71434 4.16765 1.46663 4.84179 1.46663 5.66693V10.3336C1.46663 11.2427 1.76791 11.9692 2.26614 12.4674C2.76436 12.9656 3.49086 13.2669 4.39996 13.2669H10.4C11.3091 13.2669 12.0356 12.9656 12.5338 12.4674C13.032 11.9692 13.3333 11.2427 13.3333 10.3336V9.76692H12.4266C11.5309 9.76692 10.6692 9.11191 10.5882 8.15588C10.5371 7.61203 10.7442 7.10377 11.1036 6.75091C11.4258 6.42194 11.8679 6.2336 12.3466 6.2336H13.3333V5.66693C13.3333 4.8361 13.0812 4.15772 12.6588 3.66826C12.2371 3.17964 11.624 2.85381 10.8538 2.76424C10.8472 2.76348 10.8407 2.76256 10.8342 2.76148C10.7063 2.74015 10.5651 2.73359 10.4 2.73359H4.39996ZM3.80466 1.9774C3.99763 1.94801 4.19617 1.93359 4.39996 1.93359H10.4C10.5784 1.93359 10.767 1.94012 10.9557 1.97072C11.9013 2.0828 12.7013 2.49307 13.2645 3.14559C13.8287 3.79946 14.1333 4.67109 14.1333 5.66693V6.6336C14.1333 6.85452 13.9542 7.0336 13.7333 7.0336H12.3466C12.0805 7.0336 11.844 7.13718 11.6732 7.31263L11.666 7.31982C11.4681 7.51299 11.3569 7.78888 11.3848 8.08233L11.3853 8.08704L11.3852 8.08704C11.4255 8.5697 11.8831 8.96692 12.4266 8.96692H13.7333C13.9542 8.96692 14.1333 9.146 14.1333 9.36692V10.3336C14.1333 11.4245 13.7679 12.3647 13.0995 13.0331C12.431 13.7015 11.4909 14.0669 10.4 14.0669H4.39996C3.30906 14.0669 2.3689 13.7015 1.70045 13.0331C1.032 12.3647 0.666626 11.4245 0.666626 10.3336V5.66693C0.666626 4.67873 0.965576 3.81287 1.52137 3.16079C2.0769 2.50902 2.86764 2.09621 3.80466 1.9774Z\" fill=\"#E9750E\"></path></svg>";

        /// <summary>
        /// Appears above the question text in modal-cancel.
        /// </summary>
        private const string WarningIcon = "<svg xmlns=\"http://www.w3.org/2000/svg\" width=\"58\" height=\"58\" viewBox=\"0 0 58 58\" fill=\"none\"><path opacity=\"0.4\" d=\"M28.9999 53.1663C42.3468 53.1663 53.1666 42.3466 53.1666 28.9997C53.1666 15.6528 42.3468 4.83301 28.9999 4.83301C15.653 4.83301 4.83325 15.6528 4.83325 28.9997C4.83325 42.3466 15.653 53.1663 28.9999 53.1663Z\" fill=\"#E9750E\"></path>"
            + "<path d=\"M29 33.2288C29.9908 33.2288 30.8125 32.4072 30.8125 31.4163V19.333C30.8125 18.3422 29.9908 17.5205 29 17.5205C28.0092 17.5205 27.1875 18.3422 27.1875 19.333V31.4163C27.1875 32.4072 28.0092 33.2288 29 33.2288Z\" fill=\"#E9750E\"></path>"
            + "<path d=\"M31.2233 37.748C31.1024 37.458 30.9333 37.1921 30.7158 36.9505C30.4741 36.733 30.2083 36.5638 29.9183 36.443C29.3383 36.2013 28.6616 36.2013 28.0816 36.443C27.7916 36.5638 27.5258 36.733 27.2841 36.9505C27.0666 37.1921 26.8974 37.458 26.7766 37.748C26.6558 38.038 26.5833 38.3521 26.5833 38.6663C26.5833 38.9805 26.6558 39.2946 26.7766 39.5846C26.8974 39.8988 27.0666 40.1405 27.2841 40.3821C27.5258 40.5996 27.7916 40.7688 28.0816 40.8896C28.3716 41.0105 28.6858 41.083 28.9999 41.083C29.3141 41.083 29.6283 41.0105 29.9183 40.8896C30.2083 40.7688 30.4741 40.5996 30.7158 40.3821C30.9333 40.1405 31.1024 39.8988 31.2233 39.5846C31.3441 39.2946 31.4166 38.9805 31.4166 38.6663C31.4166 38.3521 31.3441 38.038 31.2233 37.748Z\" fill=\"#E9750E\"></path></svg>";

        /// <summary>
        /// Includes the "Khiếu nại đơn " label. modal-report appends Content after it, so after a
        /// complaint action the header reads the label plus the order code.
        /// </summary>
        private const string ReportIcon = "<svg xmlns=\"http://www.w3.org/2000/svg\" width=\"25\" height=\"24\" viewBox=\"0 0 25 24\" fill=\"none\"><path fill-rule=\"evenodd\" clip-rule=\"evenodd\" d=\"M6.94995 1.25C7.36416 1.25 7.69995 1.58579 7.69995 2V22C7.69995 22.4142 7.36416 22.75 6.94995 22.75C6.53574 22.75 6.19995 22.4142 6.19995 22V2C6.19995 1.58579 6.53574 1.25 6.94995 1.25Z\" fill=\"#178317\"></path>"
            + "<path fill-rule=\"evenodd\" clip-rule=\"evenodd\" d=\"M6.76154 3.7027C6.92584 3.32247 7.36728 3.14742 7.74751 3.31171L15.8453 6.81076C17.5799 7.54721 18.7632 8.67932 18.7998 10.106C18.8361 11.5229 17.725 12.7248 16.094 13.5667L16.0822 13.5727L16.0822 13.5726L7.78219 17.6726C7.41081 17.8561 6.96104 17.7037 6.77759 17.3324C6.59414 16.961 6.74648 16.5112 7.11785 16.3278L15.4118 12.2308C16.8762 11.4735 17.3139 10.6768 17.3003 10.1444C17.2869 9.62171 16.8212 8.8542 15.2571 8.19063L15.2525 8.18868L15.2525 8.18867L7.15253 4.68867C6.7723 4.52437 6.59724 4.08294 6.76154 3.7027Z\" fill=\"#178317\"></path></svg> Khiếu nại đơn ";

        /// <summary>
        /// The colour string is spliced unescaped into the fill attribute. The only callers pass
        /// the literals "#1A8917" for the active sub-tab and "#ADB4BB" for the inactive one.
        /// </summary>
        private static string FinanceIcon(string color) =>
            "<svg xmlns=\"http://www.w3.org/2000/svg\" width=\"25\" height=\"24\" viewBox=\"0 0 25 24\" fill=\"none\"><path d=\"M16.375 7.3125V6.1875C16.375 6.08437 16.2906 6 16.1875 6H7.1875C7.08437 6 7 6.08437 7 6.1875V7.3125C7 7.41563 7.08437 7.5 7.1875 7.5H16.1875C16.2906 7.5 16.375 7.41563 16.375 7.3125ZM7.1875 9.375C7.08437 9.375 7 9.45937 7 9.5625V10.6875C7 10.7906 7.08437 10.875 7.1875 10.875H11.5C11.6031 10.875 11.6875 10.7906 11.6875 10.6875V9.5625C11.6875 9.45937 11.6031 9.375 11.5 9.375H7.1875ZM16 12.0938C13.2039 12.0938 10.9375 14.3602 10.9375 17.1562C10.9375 19.9523 13.2039 22.2188 16 22.2188C18.7961 22.2188 21.0625 19.9523 21.0625 17.1562C21.0625 14.3602 18.7961 12.0938 16 12.0938ZM18.5195 19.6758C17.8469 20.3484 16.9516 20.7188 16 20.7188C15.0484 20.7188 14.1531 20.3484 13.4805 19.6758C12.8078 19.0031 12.4375 18.1078 12.4375 17.1562C12.4375 16.2047 12.8078 15.3094 13.4805 14.6367C14.1531 13.9641 15.0484 13.5938 16 13.5938C16.9516 13.5938 17.8469 13.9641 18.5195 14.6367C19.1922 15.3094 19.5625 16.2047 19.5625 17.1562C19.5625 18.1078 19.1922 19.0031 18.5195 19.6758ZM18.0859 15.375H17.0477C16.9867 15.375 16.9305 15.4031 16.8953 15.4523L15.407 17.5102L14.8656 16.7625C14.8483 16.7383 14.8254 16.7187 14.7989 16.7053C14.7724 16.6918 14.743 16.6849 14.7133 16.6852H13.6797C13.5273 16.6852 13.4383 16.8586 13.5273 16.9828L15.257 19.3758C15.332 19.4789 15.4844 19.4789 15.5594 19.3758L18.2359 15.6727C18.3273 15.5484 18.2383 15.375 18.0859 15.375ZM10.5625 19.9688H5.125V3.46875H18.25V11.5312C18.25 11.6344 18.3344 11.7188 18.4375 11.7188H19.75C19.8531 11.7188 19.9375 11.6344 19.9375 11.5312V2.53125C19.9375 2.11641 19.6023 1.78125 19.1875 1.78125H4.1875C3.77266 1.78125 3.4375 2.11641 3.4375 2.53125V20.9062C3.4375 21.3211 3.77266 21.6562 4.1875 21.6562H10.5625C10.6656 21.6562 10.75 21.5719 10.75 21.4688V20.1562C10.75 20.0531 10.6656 19.9688 10.5625 19.9688Z\" fill=\"" + color + "\"></path></svg>";

        /// <summary>
        /// Works like FinanceIcon, but the colour is written into all four path fills so that the
        /// whole icon changes together.
        /// </summary>
        private static string OrderIcon(string color) =>
            "<svg xmlns=\"http://www.w3.org/2000/svg\" width=\"25\" height=\"24\" viewBox=\"0 0 25 24\" fill=\"none\"><path d=\"M22.8615 6.46787L15.3615 2.34287C15.2508 2.28195 15.1264 2.25 15 2.25C14.8736 2.25 14.7493 2.28195 14.6385 2.34287L7.13851 6.46787C7.02092 6.53261 6.92286 6.62773 6.85457 6.7433C6.78627 6.85886 6.75024 6.99064 6.75024 7.12487C6.75024 7.25911 6.78627 7.39088 6.85457 7.50645C6.92286 7.62201 7.02092 7.71713 7.13851 7.78187L14.25 11.6931V19.7324L11.973 18.4799L11.25 19.7931L14.6385 21.6569C14.7492 21.7179 14.8736 21.75 15 21.75C15.1264 21.75 15.2508 21.7179 15.3615 21.6569L22.8615 17.5319C22.9791 17.4672 23.0773 17.3721 23.1456 17.2565C23.2139 17.1409 23.25 17.0091 23.25 16.8749V7.12487C23.25 6.99061 23.2139 6.85882 23.1456 6.74325C23.0773 6.62769 22.9791 6.53258 22.8615 6.46787ZM15 3.85637L20.9438 7.12487L15 10.3934L9.05626 7.12487L15 3.85637ZM21.75 16.4316L15.75 19.7316V11.6924L21.75 8.39237V16.4316Z\" fill=\"" + color + "\"></path>"
            + "<path d=\"M8.25 12H2.25V10.5H8.25V12Z\" fill=\"" + color + "\"></path>"
            + "<path d=\"M9.75 18H3.75V16.5H9.75V18Z\" fill=\"" + color + "\"></path>"
            + "<path d=\"M11.25 15H5.25V13.5H11.25V15Z\" fill=\"" + color + "\"></path></svg>";

        /// <summary>
        /// True only when the order is unpaid and its status is neither HoanThanh nor Huy. For
        /// example, with Paid false and StatusOrder CanXacNhan it is true; setting Paid to true, or
        /// the status to Huy, makes it false. It decides between the live and the gray payment
        /// button in all three payment slots.
        /// </summary>
        private bool CanPay =>
            !od_info.Paid && od_info.StatusOrder != OrderTTHStatusEnum.HoanThanh && od_info.StatusOrder != OrderTTHStatusEnum.Huy;

        /// <summary>
        /// Builds the markup directly instead of from a template. Each number is the frame's
        /// sequence, which the diff uses to match frames between renders, so new frames need their
        /// own numbers. AddContent writes encoded text, and AddMarkupContent inserts raw HTML.
        /// Every Open must be paired with a Close in the same branch, or the tree nesting breaks.
        /// </summary>
        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            // This outer element is closed by the very last CloseElement, after the footer and
            // both modals. The component's own Payment and PopupNotification follow as siblings.
            builder.OpenElement(0, "div");
            builder.AddAttribute(1, "class", "main main-spacing main-spacing_tabs screen-orders");

            // The fixed header holds the back link, the order code, the status, the chat link and
            // the top-level tab strip. Its eight nested elements are closed together after the tab
            // list.
            builder.OpenElement(2, "div");
            builder.AddAttribute(3, "class", "section-header bg-white position-fixed top-0 start-0 end-0 zi-10 w-100");
            builder.OpenElement(4, "div");
            builder.AddAttribute(5, "class", "header-inner");
            builder.OpenElement(6, "div");
            builder.AddAttribute(7, "class", "container");
            builder.OpenElement(8, "div");
            builder.AddAttribute(9, "class", "vstack");
            builder.OpenElement(10, "div");
            builder.AddAttribute(11, "class", "header-inner_title pt-3 pb-2 heading-2 hstack gap-2");
            // Picks the back target from the route. With no from segment the arrow leads to the
            // order list page, and with any from value it leads to the notification list.
            if (string.IsNullOrEmpty(from))
            {
                builder.OpenElement(12, "a");
                // This builds the path "/danh-sach-don-hang/3". 3.ToString() gives "3" in any
                // culture.
                builder.AddAttribute(13, "href", "/danh-sach-don-hang/" + 3.ToString());
                builder.AddAttribute(14, "class", "hstack align-items-center justify-content-center");
                builder.AddMarkupContent(15, BackIcon);
                builder.CloseElement();
            }
            else
            {
                builder.OpenElement(16, "a");
                builder.AddAttribute(17, "href", "/danh-sach-thong-bao");
                builder.AddAttribute(18, "class", "hstack align-items-center justify-content-center");
                builder.AddMarkupContent(19, BackIcon);
                builder.CloseElement();
            }
            // The order code is added as encoded text. It is null until the header has loaded, so
            // nothing appears during the first render.
            builder.AddContent(20, od_info.VMTID);
            builder.OpenElement(22, "div");
            builder.AddAttribute(23, "class", "header-inner_buttons ms-auto hstack align-items-center justify-content-end gap-2");
            builder.OpenElement(24, "div");
            builder.AddAttribute(25, "class", "orange-color heading-6");
            // EnumsNET reads the status value's Description attribute, so the text shown is the
            // attribute text, not the member name.
            builder.AddContent(26, Enums.AsString(od_info.StatusOrder, EnumFormat.Description));
            builder.CloseElement();
            builder.OpenElement(28, "a");
            // For an order with ID 15 and code "T01" this builds "/chat/15/3/T01". Before loading,
            // od_info.ID has its default value and VMTID is null, so the link lacks a real order.
            builder.AddAttribute(29, "href", "/chat/" + od_info.ID.ToString() + "/" + 3.ToString() + "/" + od_info.VMTID);
            builder.AddAttribute(30, "type", "button");
            builder.AddAttribute(31, "class", "button-reset");
            builder.AddMarkupContent(32, ChatIcon);
            builder.CloseElement();
            builder.CloseElement();
            builder.CloseElement();

            // The two top-level tabs call ChangeTab with 1 or 2. The one matching tab_active gets
            // the "active" class.
            builder.OpenElement(34, "div");
            builder.AddAttribute(35, "class", "theme-tabs theme-tabs_overflow");
            builder.OpenElement(36, "ul");
            builder.AddAttribute(37, "class", "nav nav-tabs border-0 flex-nowrap align-items-center justify-content-start");
            builder.OpenElement(38, "li");
            builder.AddAttribute(39, "class", "nav-item");
            builder.OpenElement(40, "a");
            builder.AddAttribute(41, "href", "javascript:;");
            // Because the callback is created with this as receiver, the component re-renders
            // after the handler returns. Any field change made by a handler therefore shows
            // without an explicit StateHasChanged.
            builder.AddAttribute(42, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, () => ChangeTab(1)));
            builder.AddAttribute(43, "class", (tab_active == 1 ? "active" : "") + TabLinkClass);
            builder.AddMarkupContent(44, " Thông tin chung ");
            builder.CloseElement();
            builder.CloseElement();
            builder.OpenElement(46, "li");
            builder.AddAttribute(47, "class", "nav-item");
            builder.OpenElement(48, "a");
            builder.AddAttribute(49, "href", "javascript:;");
            builder.AddAttribute(50, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, () => ChangeTab(2)));
            builder.AddAttribute(51, "class", (tab_active == 2 ? "active" : "") + TabLinkClass);
            // The red dot is part of the fixed markup, so it appears whether or not there are any
            // updates.
            builder.AddMarkupContent(52, " Cập nhật <span class=\"position-absolute rounded-circle background-red top-50 translate-middle-y\"></span>");
            builder.CloseElement();
            builder.CloseElement();
            builder.CloseElement();
            builder.CloseElement();
            builder.CloseElement();
            builder.CloseElement();
            builder.CloseElement();
            builder.CloseElement();

            // The slide area shows tab 1 or tab 2 according to tab_active.
            builder.OpenElement(54, "div");
            builder.AddAttribute(55, "class", "order-screen_slide");
            // Tab 1: the inner tab strip, then one of three panels chosen by tab_active_child_one.
            if (tab_active == 1)
            {
                builder.OpenElement(56, "div");
                builder.AddAttribute(57, "class", "container");
                builder.OpenElement(58, "div");
                builder.AddAttribute(59, "class", "theme-tabs theme-tabs_dark theme-tabs_overflow mt-1");
                builder.OpenElement(60, "ul");
                builder.AddAttribute(61, "class", "nav nav-tabs border-0 flex-nowrap align-items-center justify-content-start");
                builder.OpenElement(62, "li");
                builder.AddAttribute(63, "class", "nav-item");
                builder.OpenElement(64, "a");
                builder.AddAttribute(65, "href", "javascript:;");
                // The three inner tabs call ChangeTabChildOne with 1, 2 or 3, in their display
                // order.
                builder.AddAttribute(66, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, () => ChangeTabChildOne(1)));
                builder.AddAttribute(67, "class", (tab_active_child_one == 1 ? "active" : "") + TabLinkClass);
                builder.AddMarkupContent(68, " Danh sách yêu cầu ");
                builder.CloseElement();
                builder.CloseElement();
                builder.OpenElement(70, "li");
                builder.AddAttribute(71, "class", "nav-item");
                builder.OpenElement(72, "a");
                builder.AddAttribute(73, "href", "javascript:;");
                builder.AddAttribute(74, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, () => ChangeTabChildOne(2)));
                builder.AddAttribute(75, "class", (tab_active_child_one == 2 ? "active" : "") + TabLinkClass);
                builder.AddMarkupContent(76, " Ghi chú ");
                builder.CloseElement();
                builder.CloseElement();
                builder.OpenElement(78, "li");
                builder.AddAttribute(79, "class", "nav-item");
                builder.OpenElement(80, "a");
                builder.AddAttribute(81, "href", "javascript:;");
                builder.AddAttribute(82, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, () => ChangeTabChildOne(3)));
                builder.AddAttribute(83, "class", (tab_active_child_one == 3 ? "active" : "") + TabLinkClass);
                builder.AddMarkupContent(84, " Tệp đính kèm ");
                builder.CloseElement();
                builder.CloseElement();
                builder.CloseElement();
                builder.CloseElement();

                builder.OpenElement(86, "div");
                builder.AddAttribute(87, "class", "order-wrapper order-spacing mt-3 vstack gap-3");
                // The request panel shows the exchange rate, then the finance or order sub-view
                // chosen by tab_active_child_two.
                if (tab_active_child_one == 1)
                {
                    builder.OpenElement(88, "div");
                    builder.AddAttribute(89, "class", "order-box p-3 bg-white");
                    builder.AddMarkupContent(90, RequestListTitle);
                    builder.OpenElement(91, "div");
                    builder.AddAttribute(92, "class", "vstack gap-10px");
                    builder.OpenElement(93, "div");
                    builder.AddAttribute(94, "class", "order-highlight heading-4");
                    builder.OpenElement(95, "div");
                    builder.AddAttribute(96, "class", "order-highlight_inner");
                    builder.AddMarkupContent(97, " Tỉ giá áp dụng: 1 ¥ = ");
                    builder.OpenElement(98, "span");
                    builder.AddAttribute(99, "class", "primary-color fw-bold");
                    // The rate is rounded to whole units and grouped with dots. A rate of 3650
                    // prints "3.650", so the line reads "1 ¥ = 3.650 VNĐ".
                    builder.AddContent(100, string.Format(vi, "{0:#,##0}", od_info.ExchangeRate));
                    builder.AddMarkupContent(101, " VNĐ");
                    builder.CloseElement();
                    builder.CloseElement();
                    builder.CloseElement();

                    builder.OpenElement(103, "div");
                    builder.AddAttribute(104, "class", "theme-tabs theme-tabs_divider my-1 theme-tabs_overflow");
                    builder.OpenElement(105, "ul");
                    builder.AddAttribute(106, "class", "nav nav-tabs border-0 flex-nowrap align-items-center justify-content-center");
                    builder.OpenElement(107, "li");
                    builder.AddAttribute(108, "class", "nav-item");
                    builder.OpenElement(109, "a");
                    // These sub-tab anchors have no href, unlike the other tabs, so only the
                    // Blazor click handler reacts to them.
                    builder.AddAttribute(110, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, () => ChangeTabChildTwo(0)));
                    builder.AddAttribute(111, "class", (tab_active_child_two == 0 ? "active" : "") + SubTabLinkClass);
                    // The active sub-tab gets the green icon and the inactive one the gray icon.
                    // Both are built by FinanceIcon, and the same choice is made for OrderIcon
                    // below.
                    if (tab_active_child_two == 0)
                    {
                        builder.AddMarkupContent(112, FinanceIcon("#1A8917"));
                    }
                    else
                    {
                        builder.AddMarkupContent(113, FinanceIcon("#ADB4BB"));
                    }
                    builder.AddMarkupContent(114, " Tài chính ");
                    builder.CloseElement();
                    builder.CloseElement();
                    builder.OpenElement(116, "li");
                    builder.AddAttribute(117, "class", "nav-item");
                    builder.OpenElement(118, "a");
                    builder.AddAttribute(119, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, () => ChangeTabChildTwo(1)));
                    builder.AddAttribute(120, "class", (tab_active_child_two == 1 ? "active" : "") + SubTabLinkClass);
                    if (tab_active_child_two == 1)
                    {
                        builder.AddMarkupContent(121, OrderIcon("#1A8917"));
                    }
                    else
                    {
                        builder.AddMarkupContent(122, OrderIcon("#ADB4BB"));
                    }
                    builder.AddMarkupContent(123, " Đơn hàng ");
                    builder.CloseElement();
                    builder.CloseElement();
                    builder.CloseElement();
                    builder.CloseElement();

                    // The finance sub-view lists the total, the paid amount and the remainder,
                    // then the action buttons that status allows.
                    if (tab_active_child_two == 0)
                    {
                        builder.OpenElement(124, "div");
                        builder.AddAttribute(125, "class", "vstack gap-10px");

                        builder.OpenElement(126, "div");
                        builder.AddAttribute(127, "class", "order-item");
                        builder.OpenElement(128, "div");
                        builder.AddAttribute(129, "class", "hstack align-items-start justify-content-between gap-10px");
                        builder.AddMarkupContent(130, "<div class=\"text-black heading-4 fw-normal\"> Tổng cộng </div>");
                        builder.OpenElement(131, "div");
                        builder.AddAttribute(132, "class", "black-50-color heading-4");
                        // The "đ" inside the format is a literal suffix. A total of 1500000 prints
                        // "1.500.000đ".
                        builder.AddContent(133, string.Format(vi, "{0:#,##0đ}", od_info.TotalVND));
                        builder.CloseElement();
                        builder.CloseElement();
                        builder.CloseElement();

                        builder.OpenElement(135, "div");
                        builder.AddAttribute(136, "class", "order-item");
                        builder.OpenElement(137, "div");
                        builder.AddAttribute(138, "class", "hstack align-items-start justify-content-between gap-10px");
                        builder.AddMarkupContent(139, "<div class=\"text-black heading-4 fw-normal\"> Đã thanh toán </div>");
                        builder.OpenElement(140, "div");
                        builder.AddAttribute(141, "class", "black-50-color heading-4");
                        builder.AddContent(142, string.Format(vi, "{0:#,##0đ}", od_info.PaidOrder));
                        builder.CloseElement();
                        builder.CloseElement();
                        builder.CloseElement();

                        builder.OpenElement(144, "div");
                        builder.AddAttribute(145, "class", "order-item");
                        builder.OpenElement(146, "div");
                        builder.AddAttribute(147, "class", "hstack align-items-start justify-content-between gap-10px");
                        builder.AddMarkupContent(148, "<div class=\"text-black heading-4 fw-normal\"> Còn lại </div>");
                        builder.OpenElement(149, "div");
                        builder.AddAttribute(150, "class", "black-50-color heading-4");
                        // The remainder is computed at render time, not stored. With a total of
                        // 1500000 and 500000 paid it prints "1.000.000đ". If the paid amount
                        // exceeds the total, the result shows with a leading minus sign.
                        builder.AddContent(151, string.Format(vi, "{0:#,##0đ}", od_info.TotalVND - od_info.PaidOrder));
                        builder.CloseElement();
                        builder.CloseElement();
                        builder.CloseElement();

                        builder.OpenElement(153, "div");
                        builder.AddAttribute(154, "class", "order-item order-item_wrapper border-bottom-0 pb-0");
                        builder.OpenElement(155, "div");
                        builder.AddAttribute(156, "class", "hstack gap-2 justify-content-center align-items-center");
                        // When CanPay is true the button calls Payment. When it is false the gray
                        // placeholder button takes its place.
                        if (CanPay)
                        {
                            builder.OpenElement(157, "button");
                            builder.AddAttribute(158, "type", "button");
                            // The lambda reads od_info when clicked, not when rendered, so it uses
                            // whatever header Get_Order_Info loaded last.
                            builder.AddAttribute(159, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, () => Payment(od_info.ID, od_info.VMTID)));
                            builder.AddAttribute(160, "class", "button-theme button-gradient_green button-theme_sm");
                            builder.AddMarkupContent(161, " Thanh toán ");
                            builder.CloseElement();
                        }
                        else
                        {
                            builder.AddMarkupContent(162, PaymentDisabledSmall);
                        }
                        // At most one status action appears here. CanXacNhan gets a confirm
                        // button, HoanThanh gets a complaint button for 24 hours after its last
                        // change, and every other status gets none.
                        if (od_info.StatusOrder == OrderTTHStatusEnum.CanXacNhan)
                        {
                            builder.OpenElement(163, "button");
                            // Two things happen on one click. Bootstrap's data attributes open
                            // #modal-cancel in the browser, and the Blazor handler sets Content to
                            // "Xác nhận đơn hàng …" with the target status ChoXyLy. The modal text
                            // updates on the re-render that follows.
                            builder.AddAttribute(164, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, () => ActionConfirmOrder(od_info.ID, od_info.VMTID, OrderTTHStatusEnum.ChoXyLy)));
                            builder.AddAttribute(165, "type", "button");
                            builder.AddAttribute(166, "data-bs-target", "#modal-cancel");
                            builder.AddAttribute(167, "data-bs-toggle", "modal");
                            builder.AddAttribute(168, "class", "button-theme button-outline_green button-theme_sm");
                            builder.AddMarkupContent(169, " Xác nhận ");
                            builder.CloseElement();
                        }
                        else if (od_info.StatusOrder == OrderTTHStatusEnum.HoanThanh)
                        {
                            // Uses local DateTime.Now against ModifiedDate. If the last change was
                            // at 10:00, the button shows at 09:59 the next day (23.98 hours) and
                            // is gone at 10:01 (24.02 hours). The check runs only during a render,
                            // so the button stays on screen past the limit until something
                            // re-renders the page.
                            TimeSpan sinceModified = DateTime.Now - od_info.ModifiedDate;
                            if (sinceModified.TotalHours < 24d)
                            {
                                builder.OpenElement(170, "button");
                                builder.AddAttribute(171, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, () => ActionConfirmOrder(od_info.ID, od_info.VMTID, OrderTTHStatusEnum.KhieuNai)));
                                builder.AddAttribute(172, "type", "button");
                                builder.AddAttribute(173, "data-bs-target", "#modal-report");
                                builder.AddAttribute(174, "data-bs-toggle", "modal");
                                builder.AddAttribute(175, "class", "button-theme button-outline_green button-theme_sm");
                                builder.AddMarkupContent(176, " Khiếu nại ");
                                builder.CloseElement();
                            }
                        }
                        // This closes the button row. The cancel link below sits outside it so
                        // that it takes its own centred line.
                        builder.CloseElement();
                        // The cancel link is shown only for status ChoXyLy. It prepares a change
                        // to Huy and opens the same #modal-cancel used for confirmation, so
                        // Content tells the two actions apart.
                        if (od_info.StatusOrder == OrderTTHStatusEnum.ChoXyLy)
                        {
                            builder.OpenElement(177, "div");
                            builder.AddAttribute(178, "class", "text-center mt-2");
                            builder.OpenElement(179, "button");
                            builder.AddAttribute(180, "type", "button");
                            builder.AddAttribute(181, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, () => ActionConfirmOrder(od_info.ID, od_info.VMTID, OrderTTHStatusEnum.Huy)));
                            builder.AddAttribute(182, "data-bs-target", "#modal-cancel");
                            builder.AddAttribute(183, "data-bs-toggle", "modal");
                            builder.AddAttribute(184, "class", "button-reset primary-color hstack align-items-center mx-auto justify-content-center heading-4 fw-normal");
                            builder.AddMarkupContent(185, CancelIcon + " Hủy yêu cầu? ");
                            builder.CloseElement();
                            builder.CloseElement();
                        }
                        builder.CloseElement();
                        builder.CloseElement();
                    }
                    else if (tab_active_child_two == 1)
                    {
                        builder.OpenElement(186, "div");
                        builder.AddAttribute(187, "class", "vstack gap-10px");
                        // Iterates over detail in the order the API returned it. With no lines,
                        // only the action row below is drawn.
                        foreach (OrderPaymentDetailModel item in detail)
                        {
                            builder.OpenElement(188, "div");
                            builder.AddAttribute(189, "class", "order-item position-relative");
                            builder.OpenElement(190, "div");
                            builder.AddAttribute(191, "class", "product-item product-item_border bg-white p-3 pb-1 vstack gap-10px");
                            builder.OpenElement(192, "div");
                            builder.AddAttribute(193, "class", "hstack gap-2");
                            builder.OpenElement(194, "table");
                            builder.AddAttribute(195, "class", "table product-item_table table-borderless w-100 mb-0");
                            builder.OpenElement(196, "tbody");
                            builder.AddMarkupContent(197, "<tr><th class=\"px-0 text-start\"> Dịch vụ </th><th class=\"px-0 text-center\"> Số tệ (¥) </th><th class=\"px-0 text-end\"> Số tiền (vnđ) </th></tr>");
                            builder.OpenElement(198, "tr");
                            builder.OpenElement(199, "td");
                            builder.AddAttribute(200, "class", "px-0 text-start");
                            builder.OpenElement(201, "div");
                            builder.AddAttribute(202, "class", "hstack align-items-center gap-1");
                            builder.AddMarkupContent(203, ServiceIcon);
                            // Shows the Description attribute text of the line's service value.
                            builder.AddContent(204, Enums.AsString(item.Service, EnumFormat.Description));
                            builder.CloseElement();
                            builder.CloseElement();
                            builder.OpenElement(206, "td");
                            builder.AddAttribute(207, "class", "px-0 text-center");
                            // The yuan amount is cast to double and added as plain content. It is
                            // not formatted with the vi culture like the VND columns, so no
                            // grouping is applied.
                            builder.AddContent(208, (double)item.AmountCN);
                            builder.AddMarkupContent(209, "¥ ");
                            builder.CloseElement();
                            builder.OpenElement(211, "td");
                            builder.AddAttribute(212, "class", "px-0 text-end primary-color");
                            builder.AddContent(213, string.Format(vi, "{0:#,##0đ}", item.AmountVND));
                            builder.CloseElement();
                            builder.CloseElement();
                            builder.CloseElement();
                            builder.CloseElement();
                            builder.CloseElement();
                            builder.OpenElement(215, "div");
                            builder.AddMarkupContent(216, "<span class=\"fw-bold text-black\">Ghi chú:&nbsp;</span> ");
                            // Added as encoded text. An empty note leaves only the bold "Ghi chú:"
                            // label.
                            builder.AddContent(217, item.NotePayment);
                            builder.CloseElement();
                            builder.CloseElement();
                            builder.CloseElement();
                        }
                        builder.OpenElement(218, "div");
                        builder.AddAttribute(219, "class", "order-item pb-0");
                        builder.OpenElement(220, "div");
                        builder.AddAttribute(221, "class", "hstack gap-2 justify-content-center align-items-center");
                        // Repeats the finance sub-view's payment choice, so switching sub-views
                        // does not change whether payment is possible.
                        if (CanPay)
                        {
                            builder.OpenElement(222, "button");
                            builder.AddAttribute(223, "type", "button");
                            builder.AddAttribute(224, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, () => Payment(od_info.ID, od_info.VMTID)));
                            builder.AddAttribute(225, "class", "button-theme button-gradient_green button-theme_sm");
                            builder.AddMarkupContent(226, " Thanh toán ");
                            builder.CloseElement();
                        }
                        else
                        {
                            builder.AddMarkupContent(227, PaymentDisabledSmall);
                        }
                        // Unlike the finance sub-view, this complaint button appears regardless of
                        // status or elapsed time. It prepares the same KhieuNai change and opens
                        // #modal-report.
                        builder.OpenElement(228, "button");
                        builder.AddAttribute(229, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, () => ActionConfirmOrder(od_info.ID, od_info.VMTID, OrderTTHStatusEnum.KhieuNai)));
                        builder.AddAttribute(229, "data-bs-toggle", "modal");
                        builder.AddAttribute(229, "data-bs-target", "#modal-report");
                        builder.AddAttribute(229, "type", "button");
                        builder.AddAttribute(229, "class", "button-theme button-outline_green button-theme_sm");
                        builder.AddMarkupContent(229, " Khiếu nại ");
                        builder.CloseElement();
                        builder.CloseElement();
                        builder.AddMarkupContent(230, "<div class=\"text-center mt-2\"><button type=\"button\" class=\"button-reset primary-color hstack align-items-center mx-auto justify-content-center heading-4 fw-normal\">" + CancelIcon + " Hủy yêu cầu? </button></div>");
                        builder.CloseElement();
                        builder.CloseElement();
                    }
                    builder.CloseElement();
                    builder.CloseElement();
                }
                else if (tab_active_child_one == 2)
                {
                    builder.OpenElement(231, "div");
                    builder.AddAttribute(232, "class", "order-box p-3 bg-white");
                    builder.OpenElement(233, "div");
                    builder.AddAttribute(234, "class", "order-box_title heading-3 text-black hstack gap-1");
                    builder.AddMarkupContent(235, NoteIcon);
                    builder.AddContent(236, od_info.VMTID);
                    builder.CloseElement();
                    builder.OpenElement(238, "div");
                    builder.AddAttribute(239, "class", "vstack gap-10px");
                    // Only lines with a non-empty NotePayment are listed. If none have one, the
                    // NoData component is shown instead.
                    var withNotes = detail.Where(n => !string.IsNullOrEmpty(n.NotePayment)).ToList();
                    if (withNotes.Count > 0)
                    {
                        foreach (OrderPaymentDetailModel item in withNotes)
                        {
                            builder.OpenElement(240, "div");
                            builder.AddAttribute(241, "class", "order-item");
                            builder.OpenElement(242, "div");
                            builder.AddAttribute(243, "class", "heading-4 mt-1 fw-normal black-50-color");
                            builder.AddContent(244, item.NotePayment);
                            builder.CloseElement();
                            builder.CloseElement();
                        }
                    }
                    else
                    {
                        builder.OpenComponent<NoData>(245);
                        builder.CloseComponent();
                    }
                    builder.CloseElement();
                    builder.CloseElement();
                }
                else if (tab_active_child_one == 3)
                {
                    builder.OpenElement(246, "div");
                    builder.AddAttribute(247, "class", "order-box p-3 bg-white");
                    builder.AddMarkupContent(248, AttachmentTitle);
                    builder.OpenElement(249, "div");
                    builder.AddAttribute(250, "class", "vstack gap-10px");
                    builder.OpenElement(251, "div");
                    builder.AddAttribute(252, "class", "row g-2");
                    // Lines without a QrCode are skipped. When none have one, the panel shows
                    // NoData even if od_info.ListImages has entries, because the image links are
                    // only written inside the branch below.
                    var withQr = detail.Where(n => !string.IsNullOrEmpty(n.QrCode)).ToList();
                    if (withQr.Count > 0)
                    {
                        foreach (OrderPaymentDetailModel item in withQr)
                        {
                            builder.OpenElement(253, "div");
                            builder.AddAttribute(254, "class", "col-3");
                            builder.OpenElement(255, "div");
                            builder.AddAttribute(256, "class", "order-item vstack gap-1 position-relative overflow-hidden");
                            builder.OpenElement(257, "div");
                            builder.AddAttribute(258, "class", "ratio ratio-1x1");
                            builder.OpenElement(259, "img");
                            // The QR string is used directly as both the img src and the link
                            // href, so it must be a URL the browser can load.
                            builder.AddAttribute(260, "src", item.QrCode);
                            builder.CloseElement();
                            builder.CloseElement();
                            builder.OpenElement(262, "a");
                            builder.AddAttribute(263, "href", item.QrCode);
                            // The stretched-link class covers the thumbnail with this anchor.
                            // Every anchor in the panel shares the data-fancybox group
                            // "file-dinh-kem", so Fancybox opens them together as one gallery.
                            builder.AddAttribute(264, "data-fancybox", "file-dinh-kem");
                            builder.AddAttribute(265, "class", "stretched-link");
                            builder.CloseElement();
                            builder.CloseElement();
                            builder.CloseElement();
                        }
                        // The header images get hidden anchors in the same gallery group. They
                        // have no thumbnails, but the gallery can still page to them after any QR
                        // thumbnail is opened. Get_Order_Info has already removed images that
                        // repeat a QR code, so none appear twice.
                        if (od_info.ListImages != null && od_info.ListImages.Count() > 0)
                        {
                            foreach (ImageWithNoteModel image in od_info.ListImages)
                            {
                                builder.OpenElement(266, "a");
                                builder.AddAttribute(267, "href", image.Photo);
                                builder.AddAttribute(268, "data-fancybox", "file-dinh-kem");
                                builder.AddAttribute(269, "class", "stretched-link");
                                builder.AddAttribute(270, "style", "display: none");
                                builder.CloseElement();
                            }
                        }
                    }
                    else
                    {
                        builder.OpenComponent<NoData>(271);
                        builder.CloseComponent();
                    }
                    builder.CloseElement();
                    builder.CloseElement();
                    builder.CloseElement();
                }
                builder.CloseElement();
                builder.CloseElement();
            }
            else if (tab_active == 2)
            {
                builder.OpenElement(272, "div");
                builder.AddAttribute(273, "class", "container");
                builder.OpenElement(274, "div");
                builder.AddAttribute(275, "class", "theme-tabs theme-tabs_dark theme-tabs_overflow mt-1");
                builder.OpenElement(276, "ul");
                builder.AddAttribute(277, "class", "nav nav-tabs border-0 flex-nowrap align-items-center justify-content-start");
                builder.OpenElement(278, "li");
                builder.AddAttribute(279, "class", "nav-item");
                builder.OpenElement(280, "a");
                builder.AddAttribute(281, "href", "javascript:;");
                // The filter tabs set the shared tab_active_child_two to 0 (all), 1 (finance) or 2
                // (chat). ChangeTab leaves that value unchanged when switching here, so the filter
                // follows whatever tab 1 last used.
                builder.AddAttribute(282, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, () => ChangeTabChildTwo(0)));
                builder.AddAttribute(283, "class", (tab_active_child_two == 0 ? "active" : "") + TabLinkClass);
                builder.AddMarkupContent(284, " Tất cả ");
                builder.CloseElement();
                builder.CloseElement();
                builder.OpenElement(286, "li");
                builder.AddAttribute(287, "class", "nav-item");
                builder.OpenElement(288, "a");
                builder.AddAttribute(289, "href", "javascript:;");
                builder.AddAttribute(290, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, () => ChangeTabChildTwo(1)));
                builder.AddAttribute(291, "class", (tab_active_child_two == 1 ? "active" : "") + TabLinkClass);
                builder.AddMarkupContent(292, " Tài chính ");
                builder.CloseElement();
                builder.CloseElement();
                builder.OpenElement(294, "li");
                builder.AddAttribute(295, "class", "nav-item");
                builder.OpenElement(296, "a");
                builder.AddAttribute(297, "href", "javascript:;");
                builder.AddAttribute(298, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, () => ChangeTabChildTwo(2)));
                builder.AddAttribute(299, "class", (tab_active_child_two == 2 ? "active" : "") + TabLinkClass);
                builder.AddMarkupContent(300, " Chat ");
                builder.CloseElement();
                builder.CloseElement();
                builder.CloseElement();
                builder.CloseElement();

                builder.OpenElement(302, "div");
                builder.AddAttribute(303, "class", "order-wrapper order-spacing mt-3 vstack gap-3");
                builder.OpenElement(304, "div");
                builder.AddAttribute(305, "class", "order-status p-3 bg-white");
                // With filter 0, or any value other than 1 or 2, the full notes list is used as
                // is, without a copy. The other two branches build new filtered lists.
                List<OrderDHHChatModel> shown = notes;
                if (tab_active_child_two == 1)
                {
                    shown = notes.Where(n => !n.IsChat).ToList();
                }
                else if (tab_active_child_two == 2)
                {
                    shown = notes.Where(n => n.IsChat).ToList();
                }
                if (shown.Count > 0)
                {
                    foreach (OrderDHHChatModel note in shown)
                    {
                        // Chat entries show the sender name in red before the message. Finance
                        // entries show only the content, in muted text.
                        if (note.IsChat)
                        {
                            builder.OpenElement(306, "div");
                            builder.AddAttribute(307, "class", "order-status_item heading-4");
                            builder.OpenElement(308, "div");
                            builder.AddAttribute(309, "class", "hstack gap-2");
                            builder.AddMarkupContent(310, ChatSmallIcon);
                            builder.AddMarkupContent(311, "<div class=\"primary-color\">Chat</div>");
                            builder.OpenElement(312, "div");
                            builder.AddAttribute(313, "class", "order-status_item__time gray-color fw-normal pseudo");
                            // The timestamp is written as hours and minutes in 24-hour form, then
                            // day, month and four-digit year separated by dots, using the current
                            // culture.
                            builder.AddContent(314, note.Date.ToString("HH:mm dd.MM.yyyy"));
                            builder.CloseElement();
                            builder.CloseElement();
                            builder.OpenElement(316, "div");
                            builder.AddAttribute(317, "class", "order-status_content");
                            builder.OpenElement(318, "div");
                            builder.AddAttribute(319, "class", "order-status_content--box text-black fw-bold");
                            builder.OpenElement(320, "div");
                            builder.AddAttribute(321, "class", "limit");
                            builder.OpenElement(322, "span");
                            builder.AddAttribute(323, "class", "fw-normal red-color");
                            // The name and the " :" separator are encoded text inside the red
                            // span. The message follows outside it after a space.
                            builder.AddContent(324, note.FullName);
                            builder.AddContent(325, " :");
                            builder.CloseElement();
                            builder.AddMarkupContent(326, " ");
                            builder.AddContent(327, note.Content);
                            builder.CloseElement();
                            builder.CloseElement();
                            builder.CloseElement();
                            builder.CloseElement();
                        }
                        else
                        {
                            builder.OpenElement(328, "div");
                            builder.AddAttribute(329, "class", "order-status_item heading-4");
                            builder.OpenElement(330, "div");
                            builder.AddAttribute(331, "class", "hstack gap-2");
                            builder.AddMarkupContent(332, FinanceSmallIcon);
                            builder.AddMarkupContent(333, "<div class=\"orange-color\">Tài chính</div>");
                            builder.OpenElement(334, "div");
                            builder.AddAttribute(335, "class", "order-status_item__time gray-color fw-normal pseudo");
                            builder.AddContent(336, note.Date.ToString("HH:mm dd.MM.yyyy"));
                            builder.CloseElement();
                            builder.CloseElement();
                            builder.OpenElement(338, "div");
                            builder.AddAttribute(339, "class", "order-status_content");
                            builder.OpenElement(340, "div");
                            builder.AddAttribute(341, "class", "black-50-color fw-normal order-status_content--description");
                            builder.AddContent(342, note.Content);
                            builder.CloseElement();
                            builder.CloseElement();
                            builder.CloseElement();
                        }
                    }
                }
                else
                {
                    // Shown when the chosen filter leaves no entries. For example, the Chat filter
                    // on an order with only finance entries shows this.
                    builder.OpenComponent<NoData>(343);
                    builder.CloseComponent();
                }
                builder.CloseElement();
                builder.CloseElement();
                builder.CloseElement();
            }
            builder.CloseElement();

            // The footer is fixed to the bottom of the viewport and is not affected by which tab
            // is active.
            builder.OpenElement(345, "div");
            builder.AddAttribute(346, "class", "section-footer position-fixed bottom-0 start-0 end-0 zi-10 bg-white w-100 p-3 pb-0");
            builder.AddMarkupContent(347, "<div class=\"section-footer_collapse position-absolute start-50 translate-middle-x\"><button type=\"button\" data-bs-target=\"#card-footer_detail\" data-bs-toggle=\"collapse\" class=\"section-footer_collapse__button pseudo button-reset\"></button></div>");
            builder.OpenElement(348, "div");
            // The total section starts expanded while the order is unpaid. With Paid false the
            // class is "collapse show", and with Paid true it is "collapse ", so it starts closed
            // until the handle button toggles it.
            builder.AddAttribute(349, "class", "collapse " + (!od_info.Paid ? "show" : ""));
            builder.AddAttribute(350, "id", "card-footer_detail");
            builder.OpenElement(351, "div");
            builder.AddAttribute(352, "class", "card-footer_total");
            builder.OpenElement(353, "div");
            builder.AddAttribute(354, "class", "hstack align-items-start justify-content-between gap-3");
            builder.AddMarkupContent(355, "<div class=\"heading-4 fw-normal dark-color\"> Cần đặt cọc </div>");
            builder.OpenElement(356, "div");
            builder.AddAttribute(357, "class", "vstack align-items-end text-end");
            builder.OpenElement(358, "div");
            builder.AddAttribute(359, "class", "heading-3 primary-color");
            // The "(VNĐ)" characters are literals in the format. A remainder of 1000000 prints
            // "1.000.000(VNĐ)". The remainder is computed here the same way as in the finance
            // sub-view.
            builder.AddContent(360, string.Format(vi, "{0:#,##0(VNĐ)}", od_info.TotalVND - od_info.PaidOrder));
            builder.CloseElement();
            builder.CloseElement();
            builder.CloseElement();
            builder.CloseElement();
            builder.OpenElement(362, "div");
            builder.AddAttribute(363, "class", "card-footer_buttons hstack gap-2 w-100 pb-3");
            // The footer's full-width payment button follows the same CanPay rule as the two
            // smaller payment slots.
            if (CanPay)
            {
                builder.OpenElement(364, "button");
                builder.AddAttribute(365, "type", "button");
                builder.AddAttribute(366, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, () => Payment(od_info.ID, od_info.VMTID)));
                builder.AddAttribute(367, "class", "button-theme button-gradient_green flex-fill w-100");
                builder.AddMarkupContent(368, " Thanh toán ");
                builder.CloseElement();
            }
            else
            {
                builder.AddMarkupContent(369, "<button type=\"button\" class=\"button-theme button-background_gray flex-fill w-100\"> Thanh toán </button>");
            }
            builder.CloseElement();
            builder.CloseElement();
            builder.CloseElement();
            builder.CloseElement();

            // The confirm and cancel dialog has a static backdrop and ignores the keyboard, so
            // clicking outside or pressing Escape does not close it. Only its two buttons do.
            builder.OpenElement(371, "div");
            builder.AddAttribute(372, "class", "modal modal-bottom fade modal-notification");
            builder.AddAttribute(373, "id", "modal-cancel");
            builder.AddAttribute(374, "data-bs-backdrop", "static");
            builder.AddAttribute(375, "data-bs-keyboard", "false");
            builder.OpenElement(376, "div");
            builder.AddAttribute(377, "class", "modal-dialog modal-dialog-centered");
            builder.OpenElement(378, "div");
            builder.AddAttribute(379, "class", "modal-content border-0");
            builder.OpenElement(380, "div");
            builder.AddAttribute(381, "class", "modal-body bg-white");
            builder.OpenElement(382, "div");
            builder.AddAttribute(383, "class", "vstack align-items-center justify-content-center gap-15px");
            builder.AddMarkupContent(384, WarningIcon);
            builder.OpenElement(385, "div");
            builder.AddAttribute(386, "class", "heading-3 text-black text-center");
            // The question mark comes from the markup after Content. Content "Hủy đơn hàng T01"
            // shows as "Hủy đơn hàng T01?".
            builder.AddContent(387, Content);
            builder.AddMarkupContent(388, "? ");
            builder.CloseElement();
            builder.OpenElement(390, "div");
            builder.AddAttribute(391, "class", "text-center hstack gap-2 w-100");
            builder.OpenElement(392, "button");
            builder.AddAttribute(393, "type", "button");
            // The click closes the dialog through Bootstrap and runs ConfirmOrder through Blazor.
            // The result therefore appears in the separate success or failure popup, not in this
            // dialog.
            builder.AddAttribute(394, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, () => ConfirmOrder()));
            builder.AddAttribute(395, "data-bs-dismiss", "modal");
            builder.AddAttribute(396, "class", "button-theme button-gradient_green flex-fill w-50");
            builder.AddMarkupContent(397, " Xác nhận ");
            builder.CloseElement();
            builder.AddMarkupContent(399, "<button data-bs-dismiss=\"modal\" type=\"button\" class=\"button-theme button-outline_green flex-fill w-50\"> Đóng </button>");
            builder.CloseElement();
            builder.CloseElement();
            builder.CloseElement();
            builder.CloseElement();
            builder.CloseElement();
            builder.CloseElement();

            // The complaint dialog also has a static backdrop. Its header and the textarea both
            // read from the state ActionConfirmOrder prepared for the KhieuNai status.
            builder.OpenElement(401, "div");
            builder.AddAttribute(402, "class", "modal modal-bottom fade modal-theme");
            builder.AddAttribute(403, "id", "modal-report");
            builder.AddAttribute(404, "data-bs-backdrop", "static");
            builder.AddAttribute(405, "data-bs-keyboard", "false");
            builder.OpenElement(406, "div");
            builder.AddAttribute(407, "class", "modal-dialog modal-dialog-scrollable modal-dialog-centered");
            builder.OpenElement(408, "div");
            builder.AddAttribute(409, "class", "modal-content modal-theme_inner border-0");
            builder.OpenElement(410, "div");
            builder.AddAttribute(411, "class", "modal-header pb-0 border-bottom-0 vstack");
            builder.OpenElement(412, "div");
            builder.AddAttribute(413, "class", "modal-theme_header hstack w-100 gap-2 align-items-center primary-color heading-3");
            builder.AddMarkupContent(414, ReportIcon);
            // After a complaint action Content holds only the order code, which completes the
            // label that ReportIcon carries.
            builder.AddContent(415, Content);
            builder.CloseElement();
            builder.CloseElement();
            builder.OpenElement(417, "div");
            builder.AddAttribute(418, "class", "modal-body bg-transparent vstack gap-15px");
            builder.AddAttribute(419, "style", "height:150px;");
            builder.OpenElement(420, "div");
            builder.AddAttribute(421, "class", "modal-theme_body flex-fill w-100 vstack gap-10px");
            builder.OpenElement(422, "div");
            builder.AddAttribute(423, "class", "vstack gap-15px");
            builder.OpenElement(424, "div");
            builder.AddAttribute(425, "class", "product-choose p-3 bg-white align-items-start hstack gap-2");
            builder.OpenElement(426, "div");
            builder.AddAttribute(427, "class", "product-choose_content flex-fill");
            builder.OpenElement(428, "div");
            builder.AddAttribute(429, "class", "vstack gap-10px");
            builder.OpenElement(430, "div");
            builder.AddAttribute(431, "class", "product-choose_input vstack gap-2");
            builder.AddMarkupContent(432, "<div class=\"heading-4 black-50-color\"> Mô tả chi tiết vấn đề </div>");
            builder.OpenElement(433, "textarea");
            builder.AddAttribute(434, "row", "3");
            builder.AddAttribute(435, "class", "form-control");
            builder.AddAttribute(436, "placeholder", "Nhập nội dung");
            // This is the expanded form of a two-way binding on model.Content. The value is
            // formatted into the attribute, and SetUpdatesAttributeName lets the renderer treat
            // browser edits as the current value.
            builder.AddAttribute(437, "value", BindConverter.FormatValue(model.Content, (CultureInfo)null));
            // The change event fires when the textarea loses focus, which happens before the
            // submit button's click. The typed text is therefore already in model.Content when
            // ConfirmOrder sends it.
            builder.AddAttribute(438, "onchange", EventCallback.Factory.CreateBinder(this, value => model.Content = value, model.Content, (CultureInfo)null));
            builder.SetUpdatesAttributeName("value");
            builder.CloseElement();
            builder.CloseElement();
            builder.CloseElement();
            builder.CloseElement();
            builder.CloseElement();
            builder.CloseElement();
            builder.CloseElement();
            builder.CloseElement();
            builder.OpenElement(440, "div");
            builder.AddAttribute(441, "class", "modal-footer border-top-0");
            builder.OpenElement(442, "div");
            builder.AddAttribute(443, "class", "modal-theme_footer m-0 w-100");
            builder.OpenElement(444, "div");
            builder.AddAttribute(445, "class", "text-center hstack gap-2 w-100");
            builder.OpenElement(446, "button");
            // Sends the prepared model, which holds the order ID, the KhieuNai status and the
            // typed text, through ConfirmOrder. The result then appears in the success or failure
            // popup.
            builder.AddAttribute(447, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, () => ConfirmOrder()));
            builder.AddAttribute(448, "data-bs-dismiss", "modal");
            builder.AddAttribute(449, "type", "button");
            builder.AddAttribute(450, "class", "button-theme button-gradient_green flex-fill w-50");
            builder.AddMarkupContent(451, " Gửi khiếu nại ");
            builder.CloseElement();
            builder.AddMarkupContent(453, "<button data-bs-dismiss=\"modal\" type=\"button\" class=\"button-theme button-outline_green flex-fill w-50\"> Đóng </button>");
            builder.CloseElement();
            builder.CloseElement();
            builder.CloseElement();
            builder.CloseElement();
            builder.CloseElement();
            builder.CloseElement();

            // The shared Payment component is rendered once at the end of the page. The reference
            // capture stores it in PaymentPopup, so the Payment handler can call Show on it.
            builder.OpenComponent<GartaFen.Shared.Component.Payment>(455);
            builder.AddComponentReferenceCapture(456, value => PaymentPopup = (GartaFen.Shared.Component.Payment)value);
            builder.CloseComponent();
            // PopupNotification receives Content as a parameter on every render. Updating Content
            // in ConfirmOrder is therefore enough to change the popup text once the page
            // re-renders.
            builder.OpenComponent<PopupNotification>(458);
            builder.AddComponentParameter(459, "Content", Content);
            builder.CloseComponent();
        }
    }
}
