/*
 * Order-entry page where the user declares one order of products priced in ¥, picks packing
 * services and a destination warehouse, and submits the order once price, agreement box and wallet
 * balance allow it. The first render imports two script modules, loads the account and stock list,
 * and seeds od with one empty product line; every later render recomputes the payable total in
 * Price_VND. Markup is built by hand in BuildRenderTree through helpers that each open their own
 * region, and every input callback writes straight into od or one of its product items. Photos
 * come from the device media picker, are uploaded, and are attached to the product with the
 * matching local ID. SubmitOrder sends od to the service and, on success, rebuilds a fresh order
 * the same way the first render does.
 */
using System.Globalization;
using System.Linq.Expressions;
using GartaFen.Const.Enum;
using GartaFen.Data;
using GartaFen.Data.Model;
using GartaFen.Data.Model.Response;
using EnumsNET;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Forms;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.JSInterop;
using Microsoft.Maui.Media;
using Microsoft.Maui.Storage;
using Request = GartaFen.Data.Model.Request;

namespace GartaFen.Pages.OrderCreate
{
    [Layout(typeof(Shared.LayoutNonHeadNonFooter))]
    [Route("/tao-don-dhh")]
    public class DHH : ComponentBase
    {
        /// <summary>
        /// Script module handles, replaced on the first render by Lazy instances that hold the
        /// imported modules. file runs the form helper from app.js, and tt opens modals by element
        /// id in SubmitOrder.
        /// </summary>
        private Lazy<IJSObjectReference> file = new();
        private Lazy<IJSObjectReference> tt = new();
        /// <summary>
        /// The order being edited. Every input binds into it or into one of its Products items, and
        /// SubmitOrder swaps in a new instance after a successful save.
        /// </summary>
        private Request.OrderWebOtherModel od = new();
        /// <summary>
        /// Keeps the Loading component in place of the form until the first render has given od its
        /// product list, which BuildOrderForm enumerates.
        /// </summary>
        private bool isLoading = true;
        /// <summary>
        /// Account fetched from the service on the first render. Its AmountLeftWallet decides
        /// whether the order button is enabled, while prices and deposit are read from
        /// SessionApp.aclog instead.
        /// </summary>
        private UserModel aclog = new();
        private List<StoreModel> stocks = new();
        /// <summary>
        /// Message text used both as the success modal title and as the PopupNotification content.
        /// It is set just before a modal is opened.
        /// </summary>
        private string Content { get; set; } = "";
        /// <summary>
        /// Payable total as shown in the order button, grouped with vi-VN separators by Price_VND;
        /// it is "0" until the first calculation.
        /// </summary>
        private string TotalOrderVND  = "0";
        /// <summary>
        /// Base64 data URL of the most recently picked or captured image.
        /// </summary>
        private string _view { get; set; } = string.Empty;
        /// <summary>
        /// File name of the most recently picked image; UploadFileAsync sends it as the multipart
        /// file name.
        /// </summary>
        private string fileName { get; set; } = string.Empty;
        /// <summary>
        /// Agreement checkbox in the footer. It must be true for the order button to be enabled,
        /// and it is cleared after each successful order.
        /// </summary>
        private bool checkbox;
        /// <summary>
        /// Base64 text of the last image bytes, used to build _view.
        /// </summary>
        private string _imageBase64Data;

        /// <summary>
        /// Service client used to load the account and stock list and to save the order.
        /// </summary>
        [Inject]
        private IServices api { get; set; }
        /// <summary>
        /// Used to import the two script modules on the first render.
        /// </summary>
        [Inject]
        private IJSRuntime JS { get; set; }
        /// <summary>
        /// Used by Redirect and SuccessOrder to move to other pages.
        /// </summary>
        [Inject]
        private NavigationManager NavigationManager { get; set; }

        /// <summary>
        /// Does one-time setup on the first render and recalculates the total after every render.
        /// Order matters here: the modules are imported before handleFormEditUser is invoked on
        /// app.js, and od gets its Products list before isLoading is cleared, because the form
        /// render walks that list.
        /// </summary>
        protected override async Task OnAfterRenderAsync(bool firstRender)
        {
            if (firstRender)
            {
                // The @ prefix lets the field named file be used as an identifier. The import call
                // returns a reference to the loaded script module, which is then wrapped in a
                // Lazy.
                @file = new(await JS.InvokeAsync<IJSObjectReference>("import", $"/theme/assets/js/app.js"));
                tt = new(await JS.InvokeAsync<IJSObjectReference>("import", $"/dev.js"));
                await file.Value.InvokeVoidAsync("handleFormEditUser");
                // The account returned here feeds the wallet check in BuildFooter.
                aclog = await api.Get_Account();
                List<ItemWebOtherModel> prs = new List<ItemWebOtherModel>();
                var r = await api.Get_StockList();
                // Only stocks whose CountryID is 1 are kept.
                stocks = r.Where(n => n.CountryID == 1).ToList();
                // Each new order takes the next value of a counter held by the component, so ids
                // keep growing across resets for as long as this page instance lives.
                od.Id = ++od_index;
                // A StoreID above 0 on the session account preselects the destination. With no
                // StoreID, all three destination flags stay false, and SubmitOrder then shows the
                // warning until the user picks one.
                if (SessionApp.aclog.StoreID > 0)
                {
                    od.StockEndID = SessionApp.aclog.StoreID.ToString();
                }
                if (string.IsNullOrEmpty(od.StockEndID))
                {
                    od.HNTC = false;
                    od.SGTC = false;
                    od.SGUT = false;
                }
                else
                {
                    od.HNTC = true;
                    // The check is on the text, so any store id containing the digit 2, such as 2
                    // or 12, selects HCM standard instead of Hanoi standard. SGUT is never
                    // preselected here.
                    if (od.StockEndID.Contains("2"))
                    {
                        od.HNTC = false;
                        od.SGTC = true;
                    }
                }
                // OrderType is held as text, and both this setup and the reset in SubmitOrder give
                // it the value 2.
                od.OrderType = 2.ToString();
                ItemWebOtherModel pro = new();
                // Product IDs come from a separate counter that is never reset, so each line on
                // this page has a distinct ID. RemoveQrCode and UploadFileAsync find lines by it.
                pro.ID = ++pro_Id;
                pro.Quantity = 1;
                prs.Add(pro);
                // The order starts with exactly one line, which BuildOrderForm renders without a
                // delete button.
                od.Products = prs;
                od.OrderCategory = OrderCategoryEnum.PhoThong;
                isLoading = false;
                // OnAfterRenderAsync does not trigger a render by itself, so this call is what
                // replaces the Loading component with the form.
                StateHasChanged();
            }
            // Runs after every render, including the one just requested above. Price_VND asks for
            // another render only when the total changes, so the render and recalculate cycle
            // stops once the total is stable.
            await Price_VND();
        }
        /// <summary>
        /// Source of local order Ids; the pre-increment makes the first order 1.
        /// </summary>
        private int od_index;
        /// <summary>
        /// Navigates within the app without a full page load and adds a history entry rather than
        /// replacing the current one. Used by the cancel modal to go to the home page.
        /// </summary>
        private void Redirect(string Url)
        {
            NavigationManager.NavigateTo(Url, false, false);
        }
        /// <summary>
        /// Source of local product IDs; the first line gets 1.
        /// </summary>
        private int pro_Id;
        /// <summary>
        /// Appends a blank line with quantity 1 and a new unique ID to the given order. The list is
        /// changed in place and the same reference is assigned back. Blazor re-renders after the
        /// click handler, so no explicit StateHasChanged is needed, and the following after-render
        /// pass recomputes the total.
        /// </summary>
        private void Add_Product(Request.OrderWebOtherModel od)
        {
            ItemWebOtherModel pro = new ItemWebOtherModel();
            var products = od.Products;
            pro.ID = ++pro_Id;
            pro.Quantity = 1;
            products.Add(pro);
            od.Products = products;
        }
        /// <summary>
        /// Flips the one service flag that matches the enum value. Each check is independent, so a
        /// value not listed here leaves od unchanged but still re-renders. The label click in
        /// BuildCheckOption is the path that reaches this method.
        /// </summary>
        private void CheckService(ServiceEnum service)
        {
            if (service == ServiceEnum.CheckCount)
            {
                od.CheckCount = !od.CheckCount;
            }
            if (service == ServiceEnum.Paper)
            {
                od.Paper = !od.Paper;
            }
            if (service == ServiceEnum.WoodenBox)
            {
                od.WoodenBox = !od.WoodenBox;
            }
            if (service == ServiceEnum.AirBubbles)
            {
                od.AirBubbles = !od.AirBubbles;
            }
            if (service == ServiceEnum.Insurrance)
            {
                od.Insurrance = !od.Insurrance;
            }
            if (service == ServiceEnum.OfficialImport)
            {
                od.OfficialImport = !od.OfficialImport;
            }
            StateHasChanged();
        }
        /// <summary>
        /// Keeps the three destination flags exclusive and sets StockEndID and ShipID to match. vc
        /// 1 gives Hanoi standard with StockEndID "1", vc 2 gives HCM standard with "2", and vc 3
        /// gives HCM priority, which shares StockEndID "2" but uses ShipID UuTien. Any other vc
        /// changes nothing.
        /// </summary>
        private void UpdateStoreEnd(int vc)
        {
            if (vc == 1)
            {
                od.HNTC = true;
                od.SGTC = false;
                od.SGUT = false;
                od.StockEndID = "1";
                od.ShipID = ShipTypeEnum.TieuChuan;
            }
            if (vc == 2)
            {
                od.HNTC = false;
                od.SGTC = true;
                od.SGUT = false;
                od.StockEndID = "2";
                od.ShipID = ShipTypeEnum.TieuChuan;
            }
            if (vc == 3)
            {
                od.HNTC = false;
                od.SGTC = false;
                od.SGUT = true;
                od.StockEndID = "2";
                od.ShipID = ShipTypeEnum.UuTien;
            }
            StateHasChanged();
        }
        /// <summary>
        /// Steps a product's quantity up or down by one. Stepping down from 1 leaves 0; such a line
        /// adds nothing to the total and does not count toward enabling the order button. A further
        /// step down to -1 is put back to 1.
        /// </summary>
        private void Quanlity(ItemWebOtherModel pro, bool add)
        {
            if (add)
            {
                pro.Quantity += 1;
            }
            else
            {
                pro.Quantity -= 1;
            }
            if (pro.Quantity < 0)
            {
                pro.Quantity = 1;
            }
            StateHasChanged();
        }
        /// <summary>
        /// Clears the photo URL of the line whose ID matches, so BuildProduct shows the upload tile
        /// for it again. An unknown ID changes nothing apart from the re-render.
        /// </summary>
        private async Task RemoveQrCode(int ItemId)
        {
            var data = od.Products.Where(n => n.ID == ItemId).FirstOrDefault();
            if (data != null)
            {
                data.Photo = string.Empty;
            }
            StateHasChanged();
        }
        /// <summary>
        /// Toggles the order's Show flag and re-renders.
        /// </summary>
        private void Show(Request.OrderWebOtherModel od)
        {
            od.Show = !od.Show;
            StateHasChanged();
        }
        /// <summary>
        /// Sets the category. Show is flipped here and flipped back inside Show, so it ends as it
        /// was, and the call mainly serves to re-render.
        /// </summary>
        private void OrderCategory(Request.OrderWebOtherModel od, OrderCategoryEnum t)
        {
            od.OrderCategory = t;
            od.Show = !od.Show;
            Show(od);
        }
        /// <summary>
        /// True while SubmitOrder waits on the service. During that time the footer shows
        /// LoadingButton, which has no click handler, in place of the order button.
        /// </summary>
        bool button_loading;
        /// <summary>
        /// Validates the destination and product lines, saves od through the service, and reports
        /// the result in a modal opened by id through tt. The loading flag is raised and rendered
        /// first so the button changes before the service call. It is cleared on every path,
        /// including after an exception.
        /// </summary>
        private async Task SubmitOrder()
        {
            button_loading = true;
            StateHasChanged();
            try
            {
                // Because == and != evaluate left to right, this reads (HNTC == SGTC) != SGUT.
                // With all three false it is true and the warning shows; with exactly one flag
                // true, which is the state UpdateStoreEnd leaves, it is false and the order goes
                // ahead.
                if (od.HNTC == od.SGTC != od.SGUT)
                {
                    Content = "Vui lòng chọn kho nhận hàng";
                    await tt.Value.InvokeVoidAsync("openModal", $"modal-fail");
                }
                else
                {
                    // The order is sent only if at least one line has a name and a ¥ price above
                    // 0. If no line qualifies, no modal opens and the method just clears the
                    // loading state.
                    if (od.Products.Where(n => !string.IsNullOrEmpty(n.ProductName) && n.PriceCN > 0).ToList().Count > 0)
                    {
                        // The service returns true on success. Exceptions from the call are
                        // handled by the catch below, which shows the same failure modal.
                        var result = await api.Add_Order_Web_Other(od);
                        if (result)
                        {
                            // The reset repeats the first-render setup so the page is ready for
                            // another order. checkbox is cleared, so the terms must be accepted
                            // again before the next submit.
                            checkbox = false;
                            // A new instance is created rather than the old one being cleared, so
                            // no state from the sent order carries over to the next one.
                            od = new Request.OrderWebOtherModel();
                            List<ItemWebOtherModel> prs = new List<ItemWebOtherModel>();
                            od.Id = ++od_index;
                            if (SessionApp.aclog.StoreID > 0)
                            {
                                od.StockEndID = SessionApp.aclog.StoreID.ToString();
                            }
                            if (string.IsNullOrEmpty(od.StockEndID))
                            {
                                od.HNTC = false;
                                od.SGTC = false;
                                od.SGUT = false;
                            }
                            else
                            {
                                od.HNTC = true;
                                if (od.StockEndID.Contains("2"))
                                {
                                    od.HNTC = false;
                                    od.SGTC = true;
                                }
                            }
                            od.OrderType = "2";
                            ItemWebOtherModel pro = new();
                            pro.ID = ++pro_Id;
                            pro.Quantity = 1;
                            prs.Add(pro);
                            od.Products = prs;
                            od.OrderCategory = OrderCategoryEnum.PhoThong;
                            // The totals are zeroed so the button text resets at once. Price_VND
                            // recomputes them in the next after-render pass.
                            TotalOrder = 0;
                            Feebuy = 0;
                            TotalOrderVND = "0";
                            Content = "Tạo đơn hàng thành công";
                            // The success modal with this id is built in BuildRenderTree, and its
                            // confirm button leads to the order list.
                            await tt.Value.InvokeVoidAsync("openModal", $"modal-order-success");
                        }
                        else
                        {
                            // A false result and an exception both show this same retry message in
                            // modal-fail.
                            Content = "Không thành công, vui lòng thử lại";
                            await tt.Value.InvokeVoidAsync("openModal", $"modal-fail");
                        }
                    }
                    button_loading = false;
                }
            }
            catch (Exception ex)
            {
                Content = "Không thành công, vui lòng thử lại";
                await tt.Value.InvokeVoidAsync("openModal", $"modal-fail");
            }
            // Clears the loading state on every path, and the final render puts back the normal or
            // disabled order button.
            button_loading = false;
            StateHasChanged();
        }

        /// <summary>
        /// Last computed payable total in VND, compared against the wallet balance in BuildFooter.
        /// Price_VND changes it only when the value differs, which is what ends the render loop.
        /// </summary>
        private decimal TotalOrder = 0;
        /// <summary>
        /// Purchase fee in VND from the last calculation; 0 when there are no priced goods.
        /// </summary>
        private decimal Feebuy = 0;
        /// <summary>
        /// Converts the ¥ lines to VND, adds a purchase fee, and scales the goods part by the
        /// session Deposit. Worked example: rate 3500, one line of 100 ¥ times 2 gives 700,000; 1%
        /// is 7,000, which is below the 10,000 floor, so the fee is 10,000. With a Deposit of 0.5
        /// the result is 700,000 × 0.5 + 10,000 = 360,000, shown as 360.000.
        /// </summary>
        private async Task Price_VND()
        {
            var price_vnd = SessionApp.aclog.ExchangeRate;
            decimal total = 0;

            foreach (var pro in od.Products)
            {
                // Quantities of 0 or below add nothing or subtract, because each line contributes
                // rate × price × quantity as it stands.
                total += ((price_vnd) * (pro.PriceCN * pro.Quantity));
            }

            Feebuy = 0;
            // The fee is the larger of 10,000 and 1% of the goods value, and it is charged only
            // when the goods value is positive. An empty or unpriced order therefore totals 0.
            if (total > 0)
            {
                Feebuy = 10000;
                if (total * 0.01m > Feebuy)
                {
                    Feebuy = total * 0.01m;
                }
                total = total + Feebuy;
            }

            // Only the goods part is scaled by Deposit; the fee is added back in full. Adding the
            // fee above and subtracting it here leaves the goods value unchanged before scaling.
            total = (total - Feebuy) * SessionApp.aclog.Deposit + Feebuy;

            // The vi-VN culture groups thousands with dots, and the format shows no decimals, so
            // 360000 becomes 360.000.
            TotalOrderVND = string.Format(new System.Globalization.CultureInfo("vi-VN"), "{0:#,##0}", total);

            // A render is requested only when the total really changes. This method runs after
            // every render, so an unconditional StateHasChanged here would re-render forever.
            if (total != TotalOrder)
            {
                TotalOrder = total;
                StateHasChanged();
            }
        }

        /// <summary>
        /// Confirm handler of the success modal. With viewod true it navigates to the first page of
        /// the order list; otherwise it only re-renders.
        /// </summary>
        private async Task SuccessOrder(bool viewod)
        {
            if (viewod)
            {
                NavigationManager.NavigateTo($"/danh-sach-don-hang/{1}", false, false);
            }
            StateHasChanged();
        }

        /// <summary>
        /// Lets the user capture or pick a photo for the product with the given ID, keeps the bytes
        /// for preview and upload, and starts the upload. The sheet's answer is matched against the
        /// two option labels, so choosing OK or dismissing the sheet does nothing.
        /// </summary>
        private async Task DisplayAction(int ProID)
        {
            // Shows a native action sheet over the current MAUI main page, with OK as the cancel
            // button and no destructive button.
            var uc = await Application.Current.MainPage.DisplayActionSheet("Hình Ảnh", "OK", null, new[] { "Chụp hình", "Chọn hình" });
            try
            {
                if (uc == "Chụp hình")
                {
                    // The camera path runs only on devices that report capture support. On other
                    // devices choosing it does nothing.
                    if (MediaPicker.Default.IsCaptureSupported)
                    {
                         FileResult photo = await MediaPicker.Default.CapturePhotoAsync();

                        // A null result means the user backed out of the camera, so nothing is
                        // changed.
                        if (photo != null)
                        {
                            byte[] imageBytes;
                            // The picked stream is copied into a byte array so the same bytes can
                            // back both the upload stream and the base64 preview.
                            var inputStream = await photo.OpenReadAsync();
                            using (var memoryStream = new MemoryStream())
                            {
                                inputStream.CopyTo(memoryStream);
                                imageBytes = memoryStream.ToArray();
                            }
                            // fileName and fileStream are the inputs UploadFileAsync reads, so
                            // they must be set before it starts.
                            fileName = photo.FileName;
                            fileStream = new MemoryStream(imageBytes);
                            _imageBase64Data = Convert.ToBase64String(imageBytes);
                            _view = $"data:image/png;base64,{_imageBase64Data}";
                            // The upload is started without awaiting it. When it finishes, it
                            // writes the product's Photo and re-renders by itself.
                            UploadFileAsync(ProID);
                            StateHasChanged();
                        }
                    }
                }
                else if (uc == "Chọn hình")
                {
                    // The gallery path needs no capability check; a null result means nothing was
                    // picked.
                    FileResult photo = await MediaPicker.Default.PickPhotoAsync();

                    if (photo != null)
                    {
                        byte[] imageBytes;
                        var inputStream = await photo.OpenReadAsync();
                        using (var memoryStream = new MemoryStream())
                        {
                            inputStream.CopyTo(memoryStream);
                            imageBytes = memoryStream.ToArray();
                        }
                        fileName = photo.FileName;
                        // A fresh MemoryStream over the copied bytes, positioned at the start, is
                        // what gets uploaded.
                        fileStream = new MemoryStream(imageBytes);
                        _imageBase64Data = Convert.ToBase64String(imageBytes);
                        _view = $"data:image/png;base64,{_imageBase64Data}";
                        UploadFileAsync(ProID);
                        StateHasChanged();
                    }
                }
            }
            catch { }
        }
        /// <summary>
        /// Stream of the most recently chosen image, shared between DisplayAction and
        /// UploadFileAsync. A second pick replaces it.
        /// </summary>
        Stream fileStream;
        /// <summary>
        /// Posts the current image as multipart form data and, on success, stores the returned path
        /// as the full photo URL of the line whose ID matches ProID. A non-success status leaves
        /// the line without a photo.
        /// </summary>
        async Task UploadFileAsync(int ProID)
        {
            MultipartFormDataContent formData = new MultipartFormDataContent();
            // Gives the multipart body itself a form-data content disposition header.
            formData.Headers.ContentDisposition = new System.Net.Http.Headers.ContentDispositionHeaderValue("form-data");
            HttpClient client = new HttpClient();
            // The file part is named image and carries the picked file name. The second
            // StreamContent argument is the read buffer size, set here to the whole image length.
            formData.Add(new StreamContent(fileStream, (int)fileStream.Length), "image", fileName);
            client.BaseAddress = new Uri(SessionApp.BaseUrl);
            // The address is built by joining BaseAddress and the relative path as text, so the
            // path comes directly after whatever BaseUrl ends with.
            var response = await client.PostAsync($"{client.BaseAddress}api/admin/outsite-saves", formData);
            if (response.IsSuccessStatusCode)
            {
                // The response body is read as a path relative to the base address and prefixed
                // with it to form the photo URL.
                string url = await response.Content.ReadAsStringAsync();
                var data = od.Products.Where(n => n.ID == ProID).FirstOrDefault();
                // If the line was deleted while the upload was running, the URL is dropped.
                if (data != null)
                {
                    data.Photo = $"{client.BaseAddress}{url}";
                }
                StateHasChanged();
            }
        }

        /// <summary>
        /// Builds the page by hand: inline style, a fixed header, then either the Loading component
        /// or the order form, then the footer, the two modals and the notification popup. Sequence
        /// numbers here are fixed literals, and each helper opens its own region, so helpers can
        /// number from 0 without clashing with the caller.
        /// </summary>
        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.AddMarkupContent(0, PageStyle);
            builder.OpenElement(1, "div");
            builder.AddAttribute(2, "class", "main main-spacing screen-support_transfer");
            builder.AddMarkupContent(3, PageHeader);
            builder.OpenElement(4, "div");
            builder.AddAttribute(5, "class", "vstack pt-3");
            builder.OpenElement(6, "div");
            builder.AddAttribute(7, "class", "container");
            // Only the form area switches on isLoading; the header, footer and modals are rendered
            // in both states.
            if (isLoading)
            {
                builder.OpenComponent<Shared.Component.Loading>(8);
                builder.CloseComponent();
            }
            else
            {
                // The form region takes sequence 9, which the Loading branch does not use, so the
                // differ never mixes the two branches.
                BuildOrderForm(builder, 9);
            }
            builder.CloseElement();
            builder.CloseElement();
            // The footer sits outside the container and is always built. While loading, od has no
            // products, so its order button stays disabled.
            BuildFooter(builder, 10);
            builder.CloseElement();
            // The header's cancel button opens this modal by id, and confirming it navigates to
            // the home page.
            BuildModal(builder, 11, "modal-cancel", WarningIcon, "Bạn muốn hủy yêu cầu?", "Xác nhận",
                EventCallback.Factory.Create<MouseEventArgs>(this, () => Redirect("/trang-chu")));
            // The title comes from Content, which SubmitOrder sets to the success text before
            // opening this modal.
            BuildModal(builder, 12, "modal-order-success", SuccessIcon, Content, "Xem đơn hàng",
                EventCallback.Factory.Create<MouseEventArgs>(this, () => SuccessOrder(true)));
            // The popup receives the same Content text, including the failure and
            // missing-warehouse messages.
            builder.OpenComponent<Shared.Component.PopupNotification>(13);
            builder.AddComponentParameter(14, "Content", Content);
            builder.CloseComponent();
        }

        /// <summary>
        /// Renders the product cards with an add button, the service options and the destination
        /// options, all inside one region at the caller's sequence.
        /// </summary>
        private void BuildOrderForm(RenderTreeBuilder builder, int sequence)
        {
            builder.OpenRegion(sequence);
            builder.OpenElement(0, "div");
            builder.AddAttribute(1, "class", "vstack gap-3");
            builder.AddMarkupContent(2, OrderNote);
            builder.AddMarkupContent(3, "<div class=\"heading-4 orange-color\">NHẬP THÔNG TIN SẢN PHẨM</div>");

            builder.OpenElement(4, "div");
            builder.AddAttribute(5, "class", "support-inner_overflow hstack gap-10px align-items-stretch");
            var first = true;
            // Each product is built at sequence 6 inside its own region. Only the first card lacks
            // a delete button, so the list always keeps at least one line.
            foreach (var pro in od.Products)
            {
                BuildProduct(builder, 6, pro, first);
                first = false;
            }
            builder.OpenElement(7, "button");
            builder.AddAttribute(8, "type", "button");
            // The lambda captures the current od, so the new line goes to the order shown when the
            // button was rendered.
            builder.AddAttribute(9, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, () => Add_Product(od)));
            builder.AddAttribute(10, "class", "support-inner support-inner_add p-3 hstack align-items-center justify-content-center");
            builder.AddMarkupContent(11, AddProductIcon);
            builder.CloseElement();
            builder.CloseElement();

            builder.AddMarkupContent(12, "<div class=\"heading-4 orange-color\">CHỌN DỊCH VỤ</div>");
            builder.OpenElement(13, "div");
            builder.AddAttribute(14, "class", "support-inner lookup-form user-form user-form_edit form-edit_user vstack gap-2 p-3 bg-white");
            builder.OpenElement(15, "div");
            builder.AddAttribute(16, "class", "lookup-service_inner p-0 rounded-0 shadow-none vstack gap-15px flex-fill bg-white w-100");
            builder.OpenElement(17, "div");
            builder.AddAttribute(18, "class", "hstack align-items-center flex-wrap gap-15px");
            // Each option's label click goes through CheckService, while the setter and expression
            // feed the hidden InputCheckbox. The description attribute of the enum supplies the
            // first label's text.
            BuildCheckOption(builder, 19, od.CheckCount, value => od.CheckCount = value, () => od.CheckCount,
                () => CheckService(ServiceEnum.CheckCount), CheckCountIcon, ServiceEnum.CheckCount.AsString(EnumFormat.Description));
            BuildCheckOption(builder, 20, od.Paper, value => od.Paper = value, () => od.Paper,
                () => CheckService(ServiceEnum.Paper), PaperIcon, "Nẹp giấy");
            BuildCheckOption(builder, 21, od.WoodenBox, value => od.WoodenBox = value, () => od.WoodenBox,
                () => CheckService(ServiceEnum.WoodenBox), WoodenBoxIcon, "Đóng gỗ");
            // The trailing true hides this option with display:none, and the same is done for
            // OfficialImport below. Their flags still take part in the order model.
            BuildCheckOption(builder, 22, od.AirBubbles, value => od.AirBubbles = value, () => od.AirBubbles,
                () => CheckService(ServiceEnum.AirBubbles), AirBubblesIcon, "Quấn bọt khí", true);
            BuildCheckOption(builder, 23, od.Insurrance, value => od.Insurrance = value, () => od.Insurrance,
                () => CheckService(ServiceEnum.Insurrance), InsurranceIcon, "Bảo hiểm");
            BuildCheckOption(builder, 24, od.OfficialImport, value => od.OfficialImport = value, () => od.OfficialImport,
                () => CheckService(ServiceEnum.OfficialImport), OfficialImportIcon, "Chính ngạch", true);
            builder.CloseElement();
            builder.CloseElement();
            builder.CloseElement();

            builder.AddMarkupContent(25, "<div class=\"heading-4 orange-color\">CHỌN KHO ĐÍCH</div>");
            builder.OpenElement(26, "div");
            builder.AddAttribute(27, "class", "support-inner lookup-form user-form user-form_edit form-edit_user vstack gap-3 p-3 bg-white");
            builder.OpenElement(28, "div");
            builder.AddAttribute(29, "class", "lookup-service_inner vstack gap-15px flex-fill bg-white w-100");
            builder.OpenElement(30, "div");
            builder.AddAttribute(31, "class", "hstack align-items-center flex-wrap gap-15px");
            // Clicking a destination goes through UpdateStoreEnd, which turns the other two off,
            // so at most one appears checked after the re-render.
            BuildCheckOption(builder, 32, od.HNTC, value => od.HNTC = value, () => od.HNTC,
                () => UpdateStoreEnd(1), ShipmentIcon, "Hà Nội - Tiêu Chuẩn");
            BuildCheckOption(builder, 33, od.SGTC, value => od.SGTC = value, () => od.SGTC,
                () => UpdateStoreEnd(2), ShipmentIcon, "HCM - Tiêu Chuẩn");
            BuildCheckOption(builder, 34, od.SGUT, value => od.SGUT = value, () => od.SGUT,
                () => UpdateStoreEnd(3), AirplaneIcon, "HCM - Ưu Tiên");
            builder.CloseElement();
            builder.CloseElement();
            builder.CloseElement();

            builder.CloseElement();
            builder.CloseRegion();
        }

        /// <summary>
        /// Renders one product card: name with an optional delete button, properties, ¥ unit price,
        /// quantity stepper, link, note, and either an upload tile or the uploaded photo with a
        /// remove button. Every input writes directly into pro through its binder.
        /// </summary>
        private void BuildProduct(RenderTreeBuilder builder, int sequence, ItemWebOtherModel pro, bool first)
        {
            builder.OpenRegion(sequence);
            builder.OpenElement(0, "div");
            builder.AddAttribute(1, "class", "support-inner lookup-form user-form user-form_edit form-edit_user vstack gap-3 p-3 bg-white");

            builder.OpenElement(2, "div");
            builder.AddAttribute(3, "class", "lookup-form_item");
            builder.OpenElement(4, "div");
            builder.AddAttribute(5, "class", "hstack align-items-center gap-2");
            builder.OpenElement(6, "div");
            builder.AddAttribute(7, "class", "user-form_item form-edit_user__item vstack gap-10px");
            builder.AddMarkupContent(8, ProductIconButton);
            BuildTextInput(builder, 9, "Tên sản phẩm", pro.ProductName, value => pro.ProductName = value);
            builder.CloseElement();
            // The first card never gets a delete button, which keeps at least one line in the
            // order.
            if (!first)
            {
                builder.OpenElement(10, "button");
                builder.AddAttribute(11, "type", "button");
                // Removes the line directly from od.Products. The click triggers a re-render, and
                // the after-render pass then drops that line's amount from the total.
                builder.AddAttribute(12, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, () => od.Products.Remove(pro)));
                builder.AddAttribute(13, "class", "button-reset");
                builder.AddMarkupContent(14, DeleteIcon);
                builder.CloseElement();
            }
            builder.CloseElement();
            builder.CloseElement();

            BuildTextField(builder, 15, "Thuộc tính", pro.Properties, value => pro.Properties = value);

            builder.OpenElement(16, "div");
            builder.AddAttribute(17, "class", "lookup-form_item");
            builder.OpenElement(18, "div");
            builder.AddAttribute(19, "class", "hstack align-items-center gap-2");
            builder.AddMarkupContent(20, PriceTitle);
            builder.OpenElement(21, "div");
            builder.AddAttribute(22, "class", "user-form_item form-edit_user__item vstack gap-10px");
            builder.OpenElement(23, "input");
            builder.AddAttribute(24, "type", "number");
            builder.AddAttribute(25, "pattern", "[0-9]*");
            builder.AddAttribute(26, "class", "user-form_item__input form-edit_user__input");
            builder.AddAttribute(27, "placeholder", "Nhập đơn giá SP (¥)");
            // Invariant culture keeps a dot as the decimal separator for the number input whatever
            // the device culture, and the binder below parses with the same culture.
            builder.AddAttribute(28, "value", BindConverter.FormatValue(pro.PriceCN, CultureInfo.InvariantCulture));
            // On change the text is parsed to decimal and written to PriceCN. The total follows in
            // the next after-render pass.
            builder.AddAttribute(29, "onchange", EventCallback.Factory.CreateBinder(this, (decimal value) => pro.PriceCN = value, pro.PriceCN, CultureInfo.InvariantCulture));
            // Tells the renderer this event updates the value attribute, so the diff stays in step
            // with what the user typed.
            builder.SetUpdatesAttributeName("value");
            builder.CloseElement();
            builder.CloseElement();
            builder.CloseElement();
            builder.CloseElement();

            builder.OpenElement(30, "div");
            builder.AddAttribute(31, "class", "lookup-form_item");
            builder.OpenElement(32, "div");
            builder.AddAttribute(33, "class", "detail-information_quantity hstack justify-content-between gap-3");
            builder.AddMarkupContent(34, QuantityTitle);
            builder.OpenElement(35, "div");
            builder.AddAttribute(36, "class", "hstack gap-2 align-items-center justify-content-end");
            builder.OpenElement(37, "button");
            builder.AddAttribute(38, "type", "button");
            // The minus and plus buttons go through Quanlity, which applies the step and the reset
            // rule.
            builder.AddAttribute(39, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, () => Quanlity(pro, false)));
            builder.AddAttribute(40, "class", "button-reset detail-information_quantity__button flex-fill");
            builder.AddMarkupContent(41, MinusIcon);
            builder.CloseElement();
            builder.OpenElement(42, "input");
            builder.AddAttribute(43, "type", "number");
            builder.AddAttribute(44, "pattern", "[0-9]*");
            builder.AddAttribute(45, "class", "detail-information_quantity__input");
            builder.AddAttribute(46, "value", BindConverter.FormatValue(pro.Quantity, CultureInfo.InvariantCulture));
            // A value typed here is written as is and does not go through Quanlity, so zero or
            // negative numbers can be entered directly.
            builder.AddAttribute(47, "onchange", EventCallback.Factory.CreateBinder(this, (int value) => pro.Quantity = value, pro.Quantity, CultureInfo.InvariantCulture));
            builder.SetUpdatesAttributeName("value");
            builder.CloseElement();
            builder.OpenElement(48, "button");
            builder.AddAttribute(49, "type", "button");
            builder.AddAttribute(50, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, () => Quanlity(pro, true)));
            builder.AddAttribute(51, "class", "button-reset detail-information_quantity__button flex-fill");
            builder.AddMarkupContent(52, PlusIcon);
            builder.CloseElement();
            builder.CloseElement();
            builder.CloseElement();
            builder.CloseElement();

            // Free-text link and note for the line, saved with the order unchanged.
            BuildTextField(builder, 53, "Link sản phẩm", pro.Link, value => pro.Link = value);
            BuildTextField(builder, 54, "Ghi chú cho ELVINEX", pro.Note, value => pro.Note = value);

            builder.OpenElement(55, "div");
            builder.AddAttribute(56, "class", "lookup-form_item");
            builder.OpenElement(57, "div");
            builder.AddAttribute(58, "class", "order-box rounded-0");
            builder.OpenElement(59, "div");
            builder.AddAttribute(60, "class", "vstack gap-10px");
            builder.OpenElement(61, "div");
            builder.AddAttribute(62, "class", "row g-2");
            builder.OpenElement(63, "div");
            builder.AddAttribute(64, "class", "col-3");
            builder.OpenElement(65, "div");
            builder.AddAttribute(66, "class", "order-item vstack gap-1 position-relative overflow-hidden");
            // An empty Photo shows the tap-to-upload tile, which passes this line's ID to
            // DisplayAction. Once a URL is set, the image and its remove button show instead.
            if (string.IsNullOrEmpty(pro.Photo))
            {
                builder.OpenElement(67, "div");
                builder.AddAttribute(68, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, () => DisplayAction(pro.ID)));
                builder.AddAttribute(69, "class", "ratio ratio-1x1");
                builder.AddMarkupContent(70, UploadIcon);
                builder.CloseElement();
                builder.AddMarkupContent(71, "<div class=\"heading-4 text-center text-black\">Hình ảnh</div>");
            }
            else
            {
                // The image is wrapped in a link to the same URL and tagged with a data-fancybox
                // group name so all attached photos share one gallery group.
                builder.OpenElement(72, "a");
                builder.AddAttribute(73, "href", pro.Photo);
                builder.AddAttribute(74, "data-fancybox", "file-dinh-kem");
                builder.AddAttribute(75, "class", "stretched-link ratio ratio-1x1");
                builder.OpenElement(76, "img");
                builder.AddAttribute(77, "style", "border-radius: 18px;");
                builder.AddAttribute(78, "src", pro.Photo);
                builder.CloseElement();
                builder.CloseElement();
                builder.OpenElement(79, "div");
                builder.AddAttribute(80, "class", "heading-4 text-center primary-color");
                builder.AddAttribute(81, "style", "margin:0 auto;");
                builder.OpenElement(82, "button");
                // The remove button clears only this line's Photo; the uploaded file itself is not
                // touched.
                builder.AddAttribute(83, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, () => RemoveQrCode(pro.ID)));
                builder.AddAttribute(84, "type", "button");
                builder.AddAttribute(85, "style", "border-radius: 50%; border: 1px solid red;");
                builder.AddAttribute(86, "class", "f-button");
                builder.AddMarkupContent(87, RemovePhotoIcon);
                builder.CloseElement();
                builder.CloseElement();
            }
            builder.CloseElement();
            builder.CloseElement();
            builder.CloseElement();
            builder.CloseElement();
            builder.CloseElement();
            builder.CloseElement();

            builder.CloseElement();
            builder.CloseRegion();
        }

        /// <summary>
        /// Wraps a text input in the standard form-item markup, in its own region so the caller can
        /// place it at a single sequence.
        /// </summary>
        private void BuildTextField(RenderTreeBuilder builder, int sequence, string placeholder, string value, Action<string> setValue)
        {
            builder.OpenRegion(sequence);
            builder.OpenElement(0, "div");
            builder.AddAttribute(1, "class", "lookup-form_item");
            builder.OpenElement(2, "div");
            builder.AddAttribute(3, "class", "hstack align-items-center gap-2");
            builder.OpenElement(4, "div");
            builder.AddAttribute(5, "class", "user-form_item form-edit_user__item vstack gap-10px");
            BuildTextInput(builder, 6, placeholder, value, setValue);
            builder.CloseElement();
            builder.CloseElement();
            builder.CloseElement();
            builder.CloseRegion();
        }

        /// <summary>
        /// Renders a text input bound one way through setValue. The binder runs on change, which
        /// fires when the field is committed or loses focus rather than on each keystroke.
        /// </summary>
        private void BuildTextInput(RenderTreeBuilder builder, int sequence, string placeholder, string value, Action<string> setValue)
        {
            builder.OpenRegion(sequence);
            builder.OpenElement(0, "input");
            builder.AddAttribute(1, "type", "text");
            builder.AddAttribute(2, "class", "user-form_item__input form-edit_user__input");
            builder.AddAttribute(3, "placeholder", placeholder);
            // A null value is formatted as an empty attribute value, so new lines show their
            // placeholder.
            builder.AddAttribute(4, "value", BindConverter.FormatValue(value));
            builder.AddAttribute(5, "onchange", EventCallback.Factory.CreateBinder(this, setValue, value));
            builder.SetUpdatesAttributeName("value");
            builder.CloseElement();
            builder.CloseRegion();
        }

        /// <summary>
        /// Renders one checkbox-style option: a visually hidden InputCheckbox plus a label holding
        /// the icon and text. The label has no for attribute, so a click changes state only through
        /// onClick, and the checkbox then reflects the new flag on the next render.
        /// </summary>
        private void BuildCheckOption(RenderTreeBuilder builder, int sequence, bool value, Action<bool> setValue,
            Expression<Func<bool>> valueExpression, Action onClick, string icon, string text, bool hidden = false)
        {
            builder.OpenRegion(sequence);
            builder.OpenElement(0, "div");
            builder.AddAttribute(1, "class", "lookup-checkbox_item hstack gap-1");
            // Hidden options are still rendered and bound; they are just not displayed.
            if (hidden)
            {
                builder.AddAttribute(2, "style", "display:none;");
            }
            builder.OpenElement(3, "div");
            builder.AddAttribute(4, "class", "position-relative overflow-hidden");
            // InputCheckbox receives its value, a change callback through setValue, and the
            // expression naming the bound flag, which the input component uses to identify its
            // field.
            builder.OpenComponent<InputCheckbox>(5);
            builder.AddComponentParameter(6, "class", "lookup-checkbox_item__input position-absolute visually-hidden");
            builder.AddComponentParameter(7, "Value", value);
            builder.AddComponentParameter(8, "ValueChanged", EventCallback.Factory.Create<bool>(this, setValue));
            builder.AddComponentParameter(9, "ValueExpression", valueExpression);
            builder.CloseComponent();
            builder.OpenElement(10, "label");
            // This click handler is the path by which user clicks reach CheckService or
            // UpdateStoreEnd.
            builder.AddAttribute(11, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, onClick));
            builder.AddAttribute(12, "class", "lookup-checkbox_item__label hstack gap-1 pseudo");
            builder.AddMarkupContent(13, icon);
            builder.AddContent(14, text);
            builder.CloseElement();
            builder.CloseElement();
            builder.CloseElement();
            builder.CloseRegion();
        }

        /// <summary>
        /// Renders the fixed footer with the terms checkbox and the order button. The button's
        /// state depends on the products, the checkbox, the wallet balance and button_loading.
        /// </summary>
        private void BuildFooter(RenderTreeBuilder builder, int sequence)
        {
            builder.OpenRegion(sequence);
            builder.OpenElement(0, "div");
            builder.AddAttribute(1, "class", "section-footer section-footer_support position-fixed bottom-0 start-0 end-0 zi-10 bg-white w-100 p-3 pb-0");
            builder.OpenElement(2, "div");
            builder.AddAttribute(3, "class", "lookup-service_inner border-top-0 pt-3 mt-0");
            builder.OpenElement(4, "div");
            builder.AddAttribute(5, "class", "lookup-checkbox_item w-100");
            builder.OpenElement(6, "div");
            builder.AddAttribute(7, "class", "position-relative overflow-hidden");
            // Plain checkbox bound to the checkbox field. AcceptLabel points at it through the id
            // checkbox-accept, so clicking the label text also toggles it.
            builder.OpenElement(8, "input");
            builder.AddAttribute(9, "type", "checkbox");
            builder.AddAttribute(10, "class", "lookup-checkbox_item__input position-absolute visually-hidden");
            builder.AddAttribute(11, "id", "checkbox-accept");
            builder.AddAttribute(12, "checked", BindConverter.FormatValue(checkbox));
            builder.AddAttribute(13, "onchange", EventCallback.Factory.CreateBinder(this, (bool value) => checkbox = value, checkbox));
            // Marks checked as the attribute the onchange event updates, which keeps the box in
            // sync after SubmitOrder clears it.
            builder.SetUpdatesAttributeName("checked");
            builder.CloseElement();
            builder.AddMarkupContent(14, AcceptLabel);
            builder.CloseElement();
            builder.CloseElement();
            builder.CloseElement();

            builder.OpenElement(15, "div");
            builder.AddAttribute(16, "class", "card-footer_buttons hstack gap-2 w-100 pb-3");
            // The order is allowed when there is at least one named line with a price and quantity
            // above 0, the terms are accepted, and the wallet covers TotalOrder. For example, a
            // wallet of 300,000 against a total of 360,000 leaves the button gray.
            var canOrder = od.Products != null
                && od.Products.Where(n => !string.IsNullOrEmpty(n.ProductName) && n.PriceCN > 0 && n.Quantity > 0).ToList().Count > 0
                && checkbox
                && aclog.AmountLeftWallet >= TotalOrder;
            // While a submit is running, the order button is replaced by the spinner button, so it
            // cannot be pressed again.
            if (canOrder && button_loading)
            {
                builder.AddMarkupContent(17, LoadingButton);
            }
            else if (canOrder)
            {
                builder.OpenElement(18, "button");
                builder.AddAttribute(19, "type", "button");
                // The handler is SubmitOrder itself, which runs its own checks before calling the
                // service.
                builder.AddAttribute(20, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, SubmitOrder));
                builder.AddAttribute(21, "class", "button-theme button-gradient_green flex-fill w-100");
                builder.AddContent(22, $"Đặt hàng, thanh toán {TotalOrderVND} VNĐ");
                builder.CloseElement();
            }
            else
            {
                // When the order is not allowed, the same text shows on a gray button with no
                // click handler.
                builder.OpenElement(23, "button");
                builder.AddAttribute(24, "type", "button");
                builder.AddAttribute(25, "class", "button-theme button-background_gray flex-fill w-100");
                builder.AddContent(26, $"Đặt hàng, thanh toán {TotalOrderVND} VNĐ");
                builder.CloseElement();
            }
            builder.CloseElement();

            builder.CloseElement();
            builder.CloseRegion();
        }

        /// <summary>
        /// Renders a Bootstrap bottom modal with the given id, icon, title and confirm action. The
        /// static backdrop and disabled keyboard mean it closes only through its buttons. The
        /// confirm button both runs onConfirm and dismisses the modal.
        /// </summary>
        private void BuildModal(RenderTreeBuilder builder, int sequence, string id, string icon, string title, string confirmText, EventCallback<MouseEventArgs> onConfirm)
        {
            builder.OpenRegion(sequence);
            builder.OpenElement(0, "div");
            builder.AddAttribute(1, "class", "modal modal-bottom fade modal-notification");
            builder.AddAttribute(2, "id", id);
            builder.AddAttribute(3, "data-bs-backdrop", "static");
            builder.AddAttribute(4, "data-bs-keyboard", "false");
            builder.OpenElement(5, "div");
            builder.AddAttribute(6, "class", "modal-dialog modal-dialog-centered");
            builder.OpenElement(7, "div");
            builder.AddAttribute(8, "class", "modal-content border-0");
            builder.OpenElement(9, "div");
            builder.AddAttribute(10, "class", "modal-body bg-white");
            builder.OpenElement(11, "div");
            builder.AddAttribute(12, "class", "vstack align-items-center justify-content-center gap-15px");
            builder.AddMarkupContent(13, icon);
            builder.OpenElement(14, "div");
            builder.AddAttribute(15, "class", "heading-3 text-black text-center");
            builder.AddContent(16, title);
            builder.CloseElement();
            builder.OpenElement(17, "div");
            builder.AddAttribute(18, "class", "text-center hstack gap-2 w-100");
            builder.OpenElement(19, "button");
            builder.AddAttribute(20, "type", "button");
            builder.AddAttribute(21, "data-bs-dismiss", "modal");
            builder.AddAttribute(22, "class", "button-theme button-gradient_green flex-fill w-50");
            // The EventCallback is attached as the click handler, so the component re-renders
            // after the confirm action.
            builder.AddAttribute(23, "onclick", onConfirm);
            builder.AddContent(24, confirmText);
            builder.CloseElement();
            // The second button only closes the modal, with no server-side handler.
            builder.AddMarkupContent(25, CloseModalButton);
            builder.CloseElement();
            builder.CloseElement();
            builder.CloseElement();
            builder.CloseElement();
            builder.CloseElement();
            builder.CloseElement();
            builder.CloseRegion();
        }

        /// <summary>
        /// Inline styles for template-select elements, added as markup at the top of the page.
        /// </summary>
        private const string PageStyle =
            "<style>.template-select { border-radius: 8px; } .template-select.is-show { border-radius: 8px 8px 0 0; }</style>";

        /// <summary>
        /// Fixed header with the page title and a cancel button that opens #modal-cancel through
        /// Bootstrap data attributes, with no C# handler.
        /// </summary>
        private const string PageHeader =
            "<div class=\"section-header bg-white position-fixed top-0 start-0 end-0 zi-10 w-100\"><div class=\"header-inner\"><div class=\"container\"><div class=\"vstack\"><div class=\"header-inner_title py-3 heading-2 hstack gap-2\">Khai báo đơn hàng <div class=\"header-inner_buttons ms-auto hstack align-items-center justify-content-end gap-2\"><button data-bs-toggle=\"modal\" data-bs-target=\"#modal-cancel\" type=\"button\" class=\"button-reset orange-color\">Hủy bỏ</button></div></div></div></div></div></div>";

        /// <summary>
        /// Note shown above the product cards asking the user to declare liquids, batteries or
        /// sensitive goods.
        /// </summary>
        private const string OrderNote =
            "<div class=\"gray-color fw-normal\">Lưu ý: <br>Vui lòng khai báo nếu là hàng Chất lỏng/ Có Pin/ Hàng nhạy cảm để đảm bảo đơn hàng của bạn được xử lý kịp thời.</div>";

        /// <summary>
        /// Title shown beside the ¥ unit price input on each product card.
        /// </summary>
        private const string PriceTitle =
            "<div class=\"user-form_item__title\"><div class=\"heading-4\">Đơn giá ¥</div></div>";

        /// <summary>
        /// Title shown beside the quantity stepper on each product card.
        /// </summary>
        private const string QuantityTitle =
            "<div class=\"user-form_item__title\"><div class=\"heading-4\">Số lượng</div></div>";

        /// <summary>
        /// Icon button shown beside each product name input; it has no click handler here.
        /// </summary>
        private const string ProductIconButton =
            "<button type=\"submit\" class=\"user-form_item__append button-reset\"><svg xmlns=\"http://www.w3.org/2000/svg\" width=\"24\" height=\"24\" viewBox=\"0 0 24 24\" fill=\"none\"><path fill-rule=\"evenodd\" clip-rule=\"evenodd\" d=\"M2 5.22821C2 4.06466 2.94431 3.13639 4.10669 3.15489L6.61149 3.19469C6.61149 3.19469 7.081 2 8.69815 2C10.3152 2 10.6413 3.12141 10.6413 3.12141H13.3746C14.4095 3.12141 15.2552 3.9606 15.2636 4.99515L15.278 6.80954L16.6824 6.80018C16.9406 6.79842 17.3091 6.93398 17.5042 7.10184L20.6717 9.82694C20.8673 9.99538 21.026 10.3423 21.026 10.6005V20.5688C21.026 20.6303 21.0138 20.6912 20.9903 20.7479C20.9667 20.8047 20.9321 20.8562 20.8885 20.8996C20.845 20.9429 20.7933 20.9772 20.7364 21.0005C20.6795 21.0238 20.6186 21.0356 20.5571 21.0353L8.04778 20.9768C7.97105 20.9764 7.89515 20.9608 7.82445 20.931C7.75374 20.9012 7.68961 20.8577 7.63575 20.8031C7.58188 20.7484 7.53934 20.6837 7.51055 20.6125C7.48176 20.5414 7.4673 20.4653 7.468 20.3886L7.49691 17.1467L3.87245 17.1695C3.62701 17.1714 3.38362 17.1247 3.15633 17.0321C2.92905 16.9394 2.72238 16.8026 2.54828 16.6296C2.37417 16.4566 2.23607 16.2508 2.14196 16.0241C2.04786 15.7974 1.99961 15.5543 2 15.3089V5.22821ZM8.65192 4.94927C9.16908 4.94927 9.58838 4.58241 9.58838 4.12986C9.58838 3.67732 9.16908 3.31046 8.65192 3.31046C8.13476 3.31046 7.71545 3.67732 7.71545 4.12986C7.71545 4.58241 8.13476 4.94927 8.65192 4.94927ZM4.01386 5.28674L4.15351 14.9847C4.15398 15.0156 4.16053 15.046 4.17277 15.0743C4.18501 15.1026 4.20271 15.1282 4.22486 15.1496C4.247 15.1711 4.27316 15.188 4.30183 15.1993C4.33051 15.2106 4.36113 15.2162 4.39196 15.2157L7.19045 15.1808C7.25295 15.18 7.31265 15.1548 7.35677 15.1105C7.4009 15.0663 7.42595 15.0065 7.42656 14.944L7.45348 8.63646C7.45363 8.39171 7.50269 8.14946 7.59778 7.92393C7.69287 7.69841 7.83208 7.49417 8.00721 7.3232C8.18235 7.15223 8.38988 7.01798 8.61763 6.92835C8.84538 6.83871 9.08874 6.79549 9.33342 6.80123L13.0872 6.87615C13.1179 6.87676 13.1483 6.87126 13.1769 6.85998C13.2054 6.8487 13.2313 6.83186 13.2533 6.81044C13.2752 6.78902 13.2927 6.76346 13.3047 6.73523C13.3166 6.707 13.3228 6.67667 13.323 6.64602L13.337 5.29154C13.3373 5.22908 13.3132 5.16899 13.2697 5.12412C13.2263 5.07925 13.167 5.05317 13.1046 5.05146L10.694 4.99562C10.694 4.99562 10.1188 6.24427 8.65508 6.24427C7.19139 6.24427 6.64953 4.94482 6.64953 4.94482L4.2447 5.04315C4.18221 5.04602 4.12326 5.07298 4.08022 5.11838C4.03719 5.16377 4.0134 5.22407 4.01386 5.28663V5.28674ZM16.6176 9.19799C16.4216 9.02978 16.2731 9.10177 16.2859 9.36198L16.371 11.08C16.3839 11.3387 16.6035 11.5494 16.8625 11.5503L18.9014 11.5575C19.1599 11.5585 19.2112 11.4234 19.0147 11.2547L16.6176 9.19799ZM9.59762 8.79823L9.55946 19.1666L18.9683 19.2333V13.4313H15.2003C14.6832 13.4313 14.2617 13.0128 14.2591 12.494L14.2395 8.71594L9.59751 8.79835L9.59762 8.79823Z\" fill=\"#1A8917\"></path></svg></button>";

        /// <summary>
        /// Icon inside the quantity decrease button; PlusIcon below is the matching increase icon.
        /// </summary>
        private const string MinusIcon =
            "<svg xmlns=\"http://www.w3.org/2000/svg\" width=\"16\" height=\"16\" viewBox=\"0 0 16 16\" fill=\"none\"><rect width=\"16\" height=\"16\" rx=\"8\" fill=\"#1A8917\"></rect><path d=\"M4 8L11.6667 8\" stroke=\"white\" stroke-width=\"2\" stroke-linecap=\"round\"></path></svg>";

        private const string PlusIcon =
            "<svg xmlns=\"http://www.w3.org/2000/svg\" width=\"16\" height=\"16\" viewBox=\"0 0 16 16\" fill=\"none\"><rect width=\"16\" height=\"16\" rx=\"8\" fill=\"#1A8917\"></rect><path d=\"M4 8L11.6667 8\" stroke=\"white\" stroke-width=\"2\" stroke-linecap=\"round\"></path><path d=\"M8 4L8 11.6667\" stroke=\"white\" stroke-width=\"2\" stroke-linecap=\"round\"></path></svg>";

        /// <summary>
        /// Icon inside the delete button that every product card except the first shows.
        /// </summary>
        private const string DeleteIcon =
            "<svg xmlns=\"http://www.w3.org/2000/svg\" width=\"20\" height=\"21\" viewBox=\"0 0 20 21\" fill=\"none\"><path d=\"M10 0.75C10.8301 0.749946 11.6288 1.06755 12.2322 1.63767C12.8356 2.20779 13.198 2.98719 13.245 3.816L13.25 4H18.5C18.69 4.00006 18.8729 4.07224 19.0118 4.20197C19.1506 4.3317 19.2351 4.5093 19.248 4.69888C19.261 4.88846 19.2015 5.07589 19.0816 5.2233C18.9617 5.37071 18.7902 5.4671 18.602 5.493L18.5 5.5H17.704L16.424 18.52C16.3599 19.1691 16.0671 19.7743 15.598 20.2275C15.1289 20.6806 14.5139 20.9523 13.863 20.994L13.687 21H6.313C5.66046 21 5.02919 20.7679 4.53201 20.3453C4.03482 19.9227 3.70412 19.337 3.599 18.693L3.576 18.519L2.295 5.5H1.5C1.31876 5.49999 1.14366 5.43436 1.00707 5.31523C0.870481 5.19611 0.781648 5.03155 0.757 4.852L0.75 4.75C0.750008 4.56876 0.815643 4.39366 0.934767 4.25707C1.05389 4.12048 1.21845 4.03165 1.398 4.007L1.5 4H6.75C6.75 3.13805 7.09241 2.3114 7.7019 1.7019C8.3114 1.09241 9.13805 0.75 10 0.75ZM16.197 5.5H3.802L5.069 18.372C5.09705 18.6592 5.22362 18.9279 5.42722 19.1324C5.63082 19.3369 5.89892 19.4647 6.186 19.494L6.313 19.5H13.687C14.287 19.5 14.796 19.075 14.912 18.498L14.932 18.372L16.196 5.5H16.197ZM11.75 8.25C11.9312 8.25001 12.1063 8.31564 12.2429 8.43477C12.3795 8.55389 12.4684 8.71845 12.493 8.898L12.5 9V16C12.4999 16.19 12.4278 16.3729 12.298 16.5118C12.1683 16.6506 11.9907 16.7351 11.8011 16.748C11.6115 16.761 11.4241 16.7015 11.2767 16.5816C11.1293 16.4617 11.0329 16.2902 11.007 16.102L11 16V9C11 8.80109 11.079 8.61032 11.2197 8.46967C11.3603 8.32902 11.5511 8.25 11.75 8.25ZM8.25 8.25C8.43124 8.25001 8.60634 8.31564 8.74293 8.43477C8.87952 8.55389 8.96835 8.71845 8.993 8.898L9 9V16C8.99994 16.19 8.92776 16.3729 8.79803 16.5118C8.6683 16.6506 8.4907 16.7351 8.30112 16.748C8.11154 16.761 7.92411 16.7015 7.7767 16.5816C7.62929 16.4617 7.5329 16.2902 7.507 16.102L7.5 16V9C7.5 8.80109 7.57902 8.61032 7.71967 8.46967C7.86032 8.32902 8.05109 8.25 8.25 8.25ZM10 2.25C9.56081 2.25002 9.13768 2.41517 8.81461 2.71268C8.49154 3.01019 8.29214 3.4183 8.256 3.856L8.25 4H11.75C11.75 3.53587 11.5656 3.09075 11.2374 2.76256C10.9092 2.43437 10.4641 2.25 10 2.25Z\" fill=\"#E9750E\"></path></svg>";

        /// <summary>
        /// Tile shown when a line has no photo; tapping it starts DisplayAction.
        /// </summary>
        private const string UploadIcon =
            "<svg xmlns=\"http://www.w3.org/2000/svg\" width=\"81\" height=\"80\" viewBox=\"0 0 81 80\" fill=\"none\"><path d=\"M38.375 44.8522C38.375 45.2832 38.5462 45.6966 38.851 46.0013C39.1557 46.306 39.569 46.4772 40 46.4772C40.431 46.4772 40.8443 46.306 41.149 46.0013C41.4538 45.6966 41.625 45.2832 41.625 44.8522V33.2205L46.8949 38.4904L49.1926 36.1926L40 27L30.8074 36.1926L33.1051 38.4904L38.375 33.2237V44.8539V44.8522Z\" fill=\"#1A8917\"></path><path d=\"M27 43.25H30.25V49.75H49.75V43.25H53V49.75C53 50.612 52.6576 51.4386 52.0481 52.0481C51.4386 52.6576 50.612 53 49.75 53H30.25C29.388 53 28.5614 52.6576 27.9519 52.0481C27.3424 51.4386 27 50.612 27 49.75V43.25Z\" fill=\"#1A8917\"></path><rect x=\"1\" y=\"1\" width=\"78.8314\" height=\"78\" rx=\"15\" stroke=\"#1A8917\" stroke-width=\"2\" stroke-dasharray=\"4 4\"></rect></svg>";

        /// <summary>
        /// Icon inside the button that clears an uploaded photo.
        /// </summary>
        private const string RemovePhotoIcon =
            "<svg tabindex=\"-1\" width=\"24\" height=\"24\" viewBox=\"0 0 24 24\" xmlns=\"http://www.w3.org/2000/svg\"><path d=\"m19.5 4.5-15 15M4.5 4.5l15 15\"></path></svg>";

        /// <summary>
        /// Icon inside the add-product button placed after the last product card.
        /// </summary>
        private const string AddProductIcon =
            "<svg xmlns=\"http://www.w3.org/2000/svg\" width=\"34\" height=\"34\" viewBox=\"0 0 34 34\" fill=\"none\"><path fill-rule=\"evenodd\" clip-rule=\"evenodd\" d=\"M1.41675 17.0003C1.41675 8.39388 8.39364 1.41699 17.0001 1.41699C25.6065 1.41699 32.5834 8.39388 32.5834 17.0003C32.5834 25.6068 25.6065 32.5837 17.0001 32.5837C8.39364 32.5837 1.41675 25.6068 1.41675 17.0003ZM17.0001 4.25033C9.95845 4.25033 4.25008 9.95869 4.25008 17.0003C4.25008 24.042 9.95845 29.7503 17.0001 29.7503C24.0417 29.7503 29.7501 24.042 29.7501 17.0003C29.7501 9.95869 24.0417 4.25033 17.0001 4.25033ZM17.0001 9.91699C17.7825 9.91699 18.4167 10.5513 18.4167 11.3337V15.5837H22.6667C23.4492 15.5837 24.0834 16.2179 24.0834 17.0003C24.0834 17.7827 23.4492 18.417 22.6667 18.417H18.4167V22.667C18.4167 23.4494 17.7825 24.0837 17.0001 24.0837C16.2177 24.0837 15.5834 23.4494 15.5834 22.667V18.417H11.3334C10.551 18.417 9.91675 17.7827 9.91675 17.0003C9.91675 16.2179 10.551 15.5837 11.3334 15.5837H15.5834V11.3337C15.5834 10.5513 16.2177 9.91699 17.0001 9.91699Z\" fill=\"#1A8917\"></path><path opacity=\"0.3\" fill-rule=\"evenodd\" clip-rule=\"evenodd\" d=\"M4.25 17C4.25 9.95837 9.95837 4.25 17 4.25C24.0416 4.25 29.75 9.95837 29.75 17C29.75 24.0416 24.0416 29.75 17 29.75C9.95837 29.75 4.25 24.0416 4.25 17ZM17 9.91667C17.7824 9.91667 18.4167 10.5509 18.4167 11.3333V15.5833H22.6667C23.4491 15.5833 24.0833 16.2176 24.0833 17C24.0833 17.7824 23.4491 18.4167 22.6667 18.4167H18.4167V22.6667C18.4167 23.4491 17.7824 24.0833 17 24.0833C16.2176 24.0833 15.5833 23.4491 15.5833 22.6667V18.4167H11.3333C10.5509 18.4167 9.91667 17.7824 9.91667 17C9.91667 16.2176 10.5509 15.5833 11.3333 15.5833H15.5833V11.3333C15.5833 10.5509 16.2176 9.91667 17 9.91667Z\" fill=\"white\"></path></svg>";

        /// <summary>
        /// Icons for the six service options, passed to BuildCheckOption in the same order as the
        /// options.
        /// </summary>
        private const string CheckCountIcon =
            "<svg xmlns=\"http://www.w3.org/2000/svg\" width=\"24\" height=\"24\" viewBox=\"0 0 24 24\" fill=\"none\"><g clip-path=\"url(#clip0_2842_13523)\"><path d=\"M16 2H8C5.24 2 3 4.24 3 7V17C3 19.76 5.24 22 8 22H16C18.76 22 21 19.76 21 17V7C21 4.24 18.76 2 16 2ZM8.86 18.63C8.67 18.82 8.42 18.92 8.16 18.92C7.89 18.92 7.64 18.82 7.45 18.63C7.26 18.44 7.15 18.19 7.15 17.92C7.15 17.66 7.26 17.4 7.45 17.21C7.54 17.12 7.65 17.05 7.77 17C8.02 16.9 8.29 16.9 8.54 17C8.6 17.02 8.66 17.05 8.71 17.09C8.77 17.12 8.82 17.17 8.86 17.21C9.05 17.4 9.16 17.66 9.16 17.92C9.16 18.19 9.05 18.44 8.86 18.63ZM7.15 13.92C7.15 13.79 7.18 13.66 7.23 13.54C7.28 13.41 7.35 13.31 7.45 13.21C7.68 12.98 8.03 12.87 8.35 12.94C8.41 12.95 8.48 12.97 8.54 13C8.6 13.02 8.66 13.05 8.71 13.09C8.77 13.12 8.82 13.17 8.86 13.21C8.95 13.31 9.03 13.41 9.08 13.54C9.13 13.66 9.15 13.79 9.15 13.92C9.15 14.19 9.05 14.44 8.86 14.63C8.67 14.82 8.42 14.92 8.16 14.92C8.02 14.92 7.89 14.89 7.77 14.84C7.65 14.79 7.54 14.72 7.45 14.63C7.26 14.44 7.15 14.19 7.15 13.92ZM12.86 18.63C12.77 18.72 12.66 18.79 12.54 18.84C12.42 18.89 12.29 18.92 12.15 18.92C11.89 18.92 11.64 18.82 11.45 18.63C11.26 18.44 11.15 18.19 11.15 17.92C11.15 17.85 11.16 17.79 11.17 17.72C11.19 17.66 11.21 17.6 11.23 17.54C11.26 17.48 11.29 17.42 11.32 17.36C11.36 17.31 11.4 17.26 11.45 17.21C11.54 17.12 11.65 17.05 11.77 17C12.14 16.85 12.58 16.93 12.86 17.21C13.05 17.4 13.15 17.66 13.15 17.92C13.15 18.19 13.05 18.44 12.86 18.63ZM12.86 14.63C12.67 14.82 12.42 14.92 12.15 14.92C11.89 14.92 11.64 14.82 11.45 14.63C11.26 14.44 11.15 14.19 11.15 13.92C11.15 13.66 11.26 13.4 11.45 13.21C11.82 12.84 12.49 12.84 12.86 13.21C12.95 13.31 13.03 13.41 13.08 13.54C13.13 13.66 13.15 13.79 13.15 13.92C13.15 14.19 13.05 14.44 12.86 14.63ZM9 10.46C7.97 10.46 7.12 9.62 7.12 8.58V7.58C7.12 6.55 7.96 5.7 9 5.7H15C16.03 5.7 16.88 6.54 16.88 7.58V8.58C16.88 9.61 16.04 10.46 15 10.46H9ZM16.86 18.63C16.67 18.82 16.42 18.92 16.15 18.92C16.02 18.92 15.89 18.89 15.77 18.84C15.65 18.79 15.54 18.72 15.45 18.63C15.26 18.44 15.16 18.19 15.16 17.92C15.16 17.66 15.26 17.4 15.45 17.21C15.72 16.93 16.17 16.85 16.54 17C16.66 17.05 16.77 17.12 16.86 17.21C17.05 17.4 17.15 17.66 17.15 17.92C17.15 18.19 17.05 18.44 16.86 18.63ZM17.08 14.3C17.03 14.42 16.96 14.53 16.86 14.63C16.67 14.82 16.42 14.92 16.15 14.92C15.89 14.92 15.64 14.82 15.45 14.63C15.26 14.44 15.15 14.19 15.15 13.92C15.15 13.66 15.26 13.4 15.45 13.21C15.82 12.84 16.49 12.84 16.86 13.21C17.05 13.4 17.16 13.66 17.16 13.92C17.16 14.05 17.13 14.18 17.08 14.3Z\" fill=\"#212C28\"></path></g><defs><clipPath id=\"clip0_2842_13523\"><rect width=\"24\" height=\"24\" fill=\"white\"></rect></clipPath></defs></svg>";

        private const string PaperIcon =
            "<svg xmlns=\"http://www.w3.org/2000/svg\" width=\"25\" height=\"24\" viewBox=\"0 0 25 24\" fill=\"none\"><g clip-path=\"url(#clip0_2849_4083)\"><path d=\"M18.1 5.31027L12.45 2.27027C11.85 1.95027 11.14 1.95027 10.54 2.27027L4.89998 5.31027C4.48998 5.54027 4.22998 5.98027 4.22998 6.46027C4.22998 6.95027 4.47998 7.39027 4.89998 7.61027L10.55 10.6503C10.85 10.8103 11.18 10.8903 11.5 10.8903C11.82 10.8903 12.16 10.8103 12.45 10.6503L18.1 7.61027C18.51 7.39027 18.77 6.95027 18.77 6.46027C18.77 5.98027 18.51 5.54027 18.1 5.31027Z\" fill=\"#212C28\"></path><path d=\"M9.62 11.7106L4.37 9.09058C3.96 8.88058 3.5 8.91058 3.11 9.14058C2.73 9.38058 2.5 9.79058 2.5 10.2406V15.2006C2.5 16.0606 2.98 16.8306 3.75 17.2206L9 19.8406C9.18 19.9306 9.38 19.9806 9.58 19.9806C9.81 19.9806 10.05 19.9106 10.26 19.7906C10.64 19.5506 10.87 19.1406 10.87 18.6906V13.7306C10.86 12.8706 10.38 12.1006 9.62 11.7106Z\" fill=\"#212C28\"></path><path d=\"M20.5001 10.2406V12.7006C20.0201 12.5606 19.5101 12.5006 19.0001 12.5006C17.6401 12.5006 16.3101 12.9706 15.2601 13.8106C13.8201 14.9406 13.0001 16.6506 13.0001 18.5006C13.0001 18.9906 13.0601 19.4806 13.1901 19.9506C13.0401 19.9306 12.8901 19.8706 12.7501 19.7806C12.3701 19.5506 12.1401 19.1406 12.1401 18.6906V13.7306C12.1401 12.8706 12.6201 12.1006 13.3801 11.7106L18.6301 9.09058C19.0401 8.88058 19.5001 8.91058 19.8901 9.14058C20.2701 9.38058 20.5001 9.79058 20.5001 10.2406Z\" fill=\"#212C28\"></path><path d=\"M22.48 15.6695C21.66 14.6595 20.41 14.0195 19 14.0195C17.94 14.0195 16.96 14.3895 16.19 15.0095C15.15 15.8295 14.5 17.0995 14.5 18.5195C14.5 19.3595 14.74 20.1595 15.15 20.8395C15.42 21.2895 15.76 21.6795 16.16 21.9995H16.17C16.94 22.6395 17.93 23.0195 19 23.0195C20.14 23.0195 21.17 22.5995 21.96 21.8995C22.31 21.5995 22.61 21.2395 22.85 20.8395C23.26 20.1595 23.5 19.3595 23.5 18.5195C23.5 17.4395 23.12 16.4395 22.48 15.6695ZM21.26 17.9595L18.86 20.1795C18.72 20.3095 18.53 20.3795 18.35 20.3795C18.16 20.3795 17.97 20.3095 17.82 20.1595L16.71 19.0495C16.42 18.7595 16.42 18.2795 16.71 17.9895C17 17.6995 17.48 17.6995 17.77 17.9895L18.37 18.5895L20.24 16.8595C20.54 16.5795 21.02 16.5995 21.3 16.8995C21.59 17.2095 21.57 17.6795 21.26 17.9595Z\" fill=\"#212C28\"></path></g><defs><clipPath id=\"clip0_2849_4083\"><rect width=\"24\" height=\"24\" fill=\"white\" transform=\"translate(0.5)\"></rect></clipPath></defs></svg>";

        private const string WoodenBoxIcon =
            "<svg xmlns=\"http://www.w3.org/2000/svg\" width=\"24\" height=\"24\" viewBox=\"0 0 24 24\" fill=\"none\"><g clip-path=\"url(#clip0_2849_7569)\"><path d=\"M20.2102 7.82043L12.5102 12.2804C12.2002 12.4604 11.8102 12.4604 11.4902 12.2804L3.79021 7.82043C3.24021 7.50043 3.10021 6.75043 3.52021 6.28043C3.81021 5.95043 4.14021 5.68043 4.49021 5.49043L9.91021 2.49043C11.0702 1.84043 12.9502 1.84043 14.1102 2.49043L19.5302 5.49043C19.8802 5.68043 20.2102 5.96043 20.5002 6.28043C20.9002 6.75043 20.7602 7.50043 20.2102 7.82043Z\" fill=\"#212C28\"></path><path d=\"M11.43 14.1399V20.9599C11.43 21.7199 10.66 22.2199 9.97998 21.8899C7.91998 20.8799 4.44998 18.9899 4.44998 18.9899C3.22998 18.2999 2.22998 16.5599 2.22998 15.1299V9.96988C2.22998 9.17988 3.05998 8.67988 3.73998 9.06988L10.93 13.2399C11.23 13.4299 11.43 13.7699 11.43 14.1399Z\" fill=\"#212C28\"></path><path d=\"M12.5698 14.1399V20.9599C12.5698 21.7199 13.3398 22.2199 14.0198 21.8899C16.0798 20.8799 19.5498 18.9899 19.5498 18.9899C20.7698 18.2999 21.7698 16.5599 21.7698 15.1299V9.96988C21.7698 9.17988 20.9398 8.67988 20.2598 9.06988L13.0698 13.2399C12.7698 13.4299 12.5698 13.7699 12.5698 14.1399Z\" fill=\"#212C28\"></path></g><defs><clipPath id=\"clip0_2849_7569\"><rect width=\"24\" height=\"24\" fill=\"white\"></rect></clipPath></defs></svg>";

        private const string AirBubblesIcon =
            "<svg xmlns=\"http://www.w3.org/2000/svg\" width=\"25\" height=\"24\" viewBox=\"0 0 25 24\" fill=\"none\"><g clip-path=\"url(#clip0_2849_11355)\"><path d=\"M16.69 2H8.31C4.67 2 2.5 4.17 2.5 7.81V16.18C2.5 19.83 4.67 22 8.31 22H16.68C20.32 22 22.49 19.83 22.49 16.19V7.81C22.5 4.17 20.33 2 16.69 2ZM10.1 16.2C10.1 17.19 9.29 18 8.3 18C7.31 18 6.5 17.19 6.5 16.2C6.5 15.21 7.31 14.4 8.3 14.4H9.1C9.65 14.4 10.1 14.85 10.1 15.4V16.2ZM10.1 8.6C10.1 9.15 9.65 9.6 9.1 9.6H8.3C7.31 9.6 6.5 8.79 6.5 7.8C6.5 6.81 7.31 6 8.3 6C9.29 6 10.1 6.81 10.1 7.8V8.6ZM14.65 13.25C14.65 13.74 14.25 14.15 13.75 14.15H11.24C10.75 14.15 10.34 13.75 10.34 13.25V10.74C10.34 10.25 10.74 9.84 11.24 9.84H13.75C14.24 9.84 14.65 10.24 14.65 10.74V13.25ZM16.7 18C15.71 18 14.9 17.19 14.9 16.2V15.4C14.9 14.85 15.35 14.4 15.9 14.4H16.7C17.69 14.4 18.5 15.21 18.5 16.2C18.5 17.19 17.69 18 16.7 18ZM16.7 9.6H15.9C15.35 9.6 14.9 9.15 14.9 8.6V7.8C14.9 6.81 15.71 6 16.7 6C17.69 6 18.5 6.81 18.5 7.8C18.5 8.79 17.69 9.6 16.7 9.6Z\" fill=\"#212C28\"></path></g><defs><clipPath id=\"clip0_2849_11355\"><rect width=\"24\" height=\"24\" fill=\"white\" transform=\"translate(0.5)\"></rect></clipPath></defs></svg>";

        private const string InsurranceIcon =
            "<svg xmlns=\"http://www.w3.org/2000/svg\" width=\"24\" height=\"24\" viewBox=\"0 0 24 24\" fill=\"none\"><g clip-path=\"url(#clip0_2849_11319)\"><path d=\"M18.5398 4.11984L13.0398 2.05984C12.4698 1.84984 11.5398 1.84984 10.9698 2.05984L5.4698 4.11984C4.4098 4.51984 3.5498 5.75984 3.5498 6.88984V14.9898C3.5498 15.7998 4.0798 16.8698 4.7298 17.3498L10.2298 21.4598C11.1998 22.1898 12.7898 22.1898 13.7598 21.4598L19.2598 17.3498C19.9098 16.8598 20.4398 15.7998 20.4398 14.9898V6.88984C20.4498 5.75984 19.5898 4.51984 18.5398 4.11984ZM15.4798 9.71984L11.1798 14.0198C11.0298 14.1698 10.8398 14.2398 10.6498 14.2398C10.4598 14.2398 10.2698 14.1698 10.1198 14.0198L8.5198 12.3998C8.2298 12.1098 8.2298 11.6298 8.5198 11.3398C8.8098 11.0498 9.2898 11.0498 9.5798 11.3398L10.6598 12.4198L14.4298 8.64984C14.7198 8.35984 15.1998 8.35984 15.4898 8.64984C15.7798 8.93984 15.7798 9.42984 15.4798 9.71984Z\" fill=\"#212C28\"></path></g><defs><clipPath id=\"clip0_2849_11319\"><rect width=\"24\" height=\"24\" fill=\"white\"></rect></clipPath></defs></svg>";

        private const string OfficialImportIcon =
            "<svg xmlns=\"http://www.w3.org/2000/svg\" width=\"25\" height=\"24\" viewBox=\"0 0 25 24\" fill=\"none\"><g clip-path=\"url(#clip0_2849_13091)\"><path d=\"M7.5 2H6.5C3.5 2 2.5 3.79 2.5 6V7V21C2.5 21.83 3.44 22.3 4.1 21.8L5.81 20.52C6.21 20.22 6.77 20.26 7.13 20.62L8.79 22.29C9.18 22.68 9.82 22.68 10.21 22.29L11.89 20.61C12.24 20.26 12.8 20.22 13.19 20.52L14.9 21.8C15.56 22.29 16.5 21.82 16.5 21V4C16.5 2.9 17.4 2 18.5 2H7.5ZM7.07 8.03C7.62 8.03 8.07 8.48 8.07 9.03C8.07 9.58 7.62 10.03 7.07 10.03C6.52 10.03 6.07 9.58 6.07 9.03C6.07 8.48 6.52 8.03 7.07 8.03ZM11.93 14.08C11.37 14.08 10.93 13.63 10.93 13.08C10.93 12.53 11.38 12.08 11.93 12.08C12.48 12.08 12.93 12.53 12.93 13.08C12.93 13.63 12.48 14.08 11.93 14.08ZM12.76 8.8L7.3 14.26C7.15 14.41 6.96 14.48 6.77 14.48C6.58 14.48 6.39 14.41 6.24 14.26C5.95 13.97 5.95 13.49 6.24 13.2L11.7 7.74C11.99 7.45 12.47 7.45 12.76 7.74C13.05 8.03 13.05 8.51 12.76 8.8Z\" fill=\"#212C28\"></path><path d=\"M18.51 2V3.5C19.17 3.5 19.8 3.77 20.26 4.22C20.74 4.71 21 5.34 21 6V8.42C21 9.16 20.67 9.5 19.92 9.5H18V4.01C18 3.73 18.23 3.5 18.51 3.5V2ZM18.51 2C17.4 2 16.5 2.9 16.5 4.01V11H19.92C21.5 11 22.5 10 22.5 8.42V6C22.5 4.9 22.05 3.9 21.33 3.17C20.6 2.45 19.61 2.01 18.51 2C18.52 2 18.51 2 18.51 2Z\" fill=\"#212C28\"></path></g><defs><clipPath id=\"clip0_2849_13091\"><rect width=\"24\" height=\"24\" fill=\"white\" transform=\"translate(0.5)\"></rect></clipPath></defs></svg>";

        /// <summary>
        /// Standard-shipping icon used for both Hanoi and HCM standard; AirplaneIcon marks HCM
        /// priority.
        /// </summary>
        private const string ShipmentIcon = "<img src=\"/theme/assets/images/shipment.svg\">";

        private const string AirplaneIcon = "<img src=\"/theme/assets/images/airplane.svg\">";

        /// <summary>
        /// Label tied to the footer checkbox through for="checkbox-accept", so clicking the text
        /// toggles the agreement. It includes a link to the service's policy page.
        /// </summary>
        private const string AcceptLabel =
            "<label for=\"checkbox-accept\" class=\"lookup-checkbox_item__label heading-6 pseudo gray-color fw-normal text-wrap\">Tôi đã đọc và đồng ý với điều khoản và <a href=\"https://orderhub.example//chuyen-muc/chinh-sach/chinh-sach-va-quy-dinh\" class=\"primary-color text-decoration-underline fw-normal\">chính sách</a> của dịch vụ</label>";

        /// <summary>
        /// Spinner button shown while SubmitOrder runs; it has no click handler.
        /// </summary>
        private const string LoadingButton =
            "<button type=\"button\" class=\"button-theme button-gradient_green flex-fill w-100 animated-rotate\">Load <svg xmlns=\"http://www.w3.org/2000/svg\" x=\"0px\" y=\"0px\" fill=\"#ffffff\" width=\"18px\" height=\"18px\" viewBox=\"0 0 456.817 456.817\">"
            + "<path d=\"M109.641,324.332c-11.423,0-21.13,3.997-29.125,11.991c-7.992,8.001-11.991,17.706-11.991,29.129 c0,11.424,3.996,21.129,11.991,29.13c7.998,7.994,17.705,11.991,29.125,11.991c11.231,0,20.889-3.997,28.98-11.991 c8.088-7.991,12.132-17.706,12.132-29.13c0-11.423-4.043-21.121-12.132-29.129C130.529,328.336,120.872,324.332,109.641,324.332z\"></path>"
            + "<path d=\"M100.505,237.542c0-12.562-4.471-23.313-13.418-32.267c-8.946-8.946-19.702-13.418-32.264-13.418 c-12.563,0-23.317,4.473-32.264,13.418c-8.945,8.947-13.417,19.701-13.417,32.267c0,12.56,4.471,23.309,13.417,32.258 c8.947,8.949,19.701,13.422,32.264,13.422c12.562,0,23.318-4.473,32.264-13.422C96.034,260.857,100.505,250.102,100.505,237.542z\"></path>"
            + "<path d=\"M365.454,132.48c6.276,0,11.662-2.24,16.129-6.711c4.473-4.475,6.714-9.854,6.714-16.134 c0-6.283-2.241-11.658-6.714-16.13c-4.47-4.475-9.853-6.711-16.129-6.711c-6.283,0-11.663,2.24-16.136,6.711 c-4.47,4.473-6.707,9.847-6.707,16.13s2.237,11.659,6.707,16.134C353.791,130.244,359.171,132.48,365.454,132.48z\"></path>"
            + "<path d=\"M109.644,59.388c-13.897,0-25.745,4.902-35.548,14.703c-9.804,9.801-14.703,21.65-14.703,35.544 c0,13.899,4.899,25.743,14.703,35.548c9.806,9.804,21.654,14.705,35.548,14.705s25.743-4.904,35.544-14.705 c9.801-9.805,14.703-21.652,14.703-35.548c0-13.894-4.902-25.743-14.703-35.544C135.387,64.29,123.538,59.388,109.644,59.388z\"></path>"
            + "<path d=\"M439.684,218.125c-5.328-5.33-11.799-7.992-19.41-7.992c-7.618,0-14.089,2.662-19.417,7.992 c-5.325,5.33-7.987,11.803-7.987,19.421c0,7.61,2.662,14.092,7.987,19.41c5.331,5.332,11.799,7.994,19.417,7.994 c7.611,0,14.086-2.662,19.41-7.994c5.332-5.324,7.991-11.8,7.991-19.41C447.675,229.932,445.02,223.458,439.684,218.125z\"></path>"
            + "<path d=\"M365.454,333.473c-8.761,0-16.279,3.138-22.562,9.421c-6.276,6.276-9.418,13.798-9.418,22.559 c0,8.754,3.142,16.276,9.418,22.56c6.283,6.282,13.802,9.417,22.562,9.417c8.754,0,16.272-3.141,22.555-9.417 c6.283-6.283,9.422-13.802,9.422-22.56c0-8.761-3.139-16.275-9.422-22.559C381.727,336.61,374.208,333.473,365.454,333.473z\"></path>"
            + "<path d=\"M237.547,383.717c-10.088,0-18.702,3.576-25.844,10.715c-7.135,7.139-10.705,15.748-10.705,25.837 s3.566,18.699,10.705,25.837c7.142,7.139,15.752,10.712,25.844,10.712c10.089,0,18.699-3.573,25.838-10.712 c7.139-7.138,10.708-15.748,10.708-25.837s-3.569-18.698-10.708-25.837S247.636,383.717,237.547,383.717z\"></path>"
            + "<path d=\"M237.547,0c-15.225,0-28.174,5.327-38.834,15.986c-10.657,10.66-15.986,23.606-15.986,38.832 c0,15.227,5.327,28.167,15.986,38.828c10.66,10.657,23.606,15.987,38.834,15.987c15.232,0,28.172-5.327,38.828-15.987 c10.656-10.656,15.985-23.601,15.985-38.828c0-15.225-5.329-28.168-15.985-38.832C265.719,5.33,252.779,0,237.547,0z\"></path>"
            + "</svg></button>";

        /// <summary>
        /// Second button of every modal built by BuildModal, closing it through data-bs-dismiss.
        /// </summary>
        private const string CloseModalButton =
            "<button type=\"button\" data-bs-dismiss=\"modal\" class=\"button-theme button-outline_green flex-fill w-50\">Đóng</button>";

        /// <summary>
        /// Icon of the cancel confirmation modal; SuccessIcon below is used by the order success
        /// modal.
        /// </summary>
        private const string WarningIcon =
            "<svg xmlns=\"http://www.w3.org/2000/svg\" width=\"58\" height=\"58\" viewBox=\"0 0 58 58\" fill=\"none\"><path opacity=\"0.4\" d=\"M28.9999 53.1663C42.3468 53.1663 53.1666 42.3466 53.1666 28.9997C53.1666 15.6528 42.3468 4.83301 28.9999 4.83301C15.653 4.83301 4.83325 15.6528 4.83325 28.9997C4.83325 42.3466 15.653 53.1663 28.9999 53.1663Z\" fill=\"#E9750E\"></path><path d=\"M29 33.2288C29.9908 33.2288 30.8125 32.4072 30.8125 31.4163V19.333C30.8125 18.3422 29.9908 17.5205 29 17.5205C28.0092 17.5205 27.1875 18.3422 27.1875 19.333V31.4163C27.1875 32.4072 28.0092 33.2288 29 33.2288Z\" fill=\"#E9750E\"></path><path d=\"M31.2233 37.748C31.1024 37.458 30.9333 37.1921 30.7158 36.9505C30.4741 36.733 30.2083 36.5638 29.9183 36.443C29.3383 36.2013 28.6616 36.2013 28.0816 36.443C27.7916 36.5638 27.5258 36.733 27.2841 36.9505C27.0666 37.1921 26.8974 37.458 26.7766 37.748C26.6558 38.038 26.5833 38.3521 26.5833 38.6663C26.5833 38.9805 26.6558 39.2946 26.7766 39.5846C26.8974 39.8988 27.0666 40.1405 27.2841 40.3821C27.5258 40.5996 27.7916 40.7688 28.0816 40.8896C28.3716 41.0105 28.6858 41.083 28.9999 41.083C29.3141 41.083 29.6283 41.0105 29.9183 40.8896C30.2083 40.7688 30.4741 40.5996 30.7158 40.3821C30.9333 40.1405 31.1024 39.8988 31.2233 39.5846C31.3441 39.2946 31.4166 38.9805 31.4166 38.6663C31.4166 38.3521 31.3441 38.038 31.2233 37.748Z\" fill=\"#E9750E\"></path></svg>";

        private const string SuccessIcon =
            "<svg xmlns=\"http://www.w3.org/2000/svg\" width=\"58\" height=\"58\" viewBox=\"0 0 58 58\" fill=\"none\"><path opacity=\"0.4\" d=\"M39.247 8.82031H18.7537C12.7845 8.82031 7.95117 13.6778 7.95117 19.6228V42.3636C7.95117 48.3086 12.8087 53.1661 18.7537 53.1661H39.2228C45.192 53.1661 50.0253 48.3086 50.0253 42.3636V19.6228C50.0495 13.6536 45.192 8.82031 39.247 8.82031Z\" fill=\"#1A8917\"></path><path d=\"M34.6797 4.83398H23.3214C20.8081 4.83398 18.7539 6.86398 18.7539 9.37732V11.649C18.7539 14.1623 20.7839 16.1923 23.2972 16.1923H34.6797C37.1931 16.1923 39.2231 14.1623 39.2231 11.649V9.37732C39.2472 6.86398 37.1931 4.83398 34.6797 4.83398Z\" fill=\"#1A8917\"></path><path d=\"M26.1248 40.9634C25.6657 40.9634 25.2065 40.7942 24.844 40.4317L21.219 36.8067C20.5182 36.1059 20.5182 34.9459 21.219 34.245C21.9198 33.5442 23.0798 33.5442 23.7807 34.245L26.1248 36.5892L34.5107 28.2034C35.2115 27.5025 36.3715 27.5025 37.0723 28.2034C37.7732 28.9042 37.7732 30.0642 37.0723 30.765L27.4057 40.4317C27.0673 40.7942 26.584 40.9634 26.1248 40.9634Z\" fill=\"#1A8917\"></path></svg>";
    }
}
