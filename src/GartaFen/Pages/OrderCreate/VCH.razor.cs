/*
 * Builds a page where a user enters one or more shipping orders, each holding product lines,
 * service flags, a destination store, an optional photo and an order category, and then submits
 * them together. On first render it loads two JavaScript modules, fetches the stock list and seeds
 * one default order. The helper methods edit the shared `ods` list, finding an order by its `Id`
 * or taking it directly. `SubmitOrder` checks prices and store choice, sends the list through
 * `IServices`, and on success replaces it with a fresh default order. `DisplayAction` captures or
 * picks an image and hands it to `UploadFileAsync`, which sets the order's `Photo` URL.
 */
using GartaFen.Const.Enum;
using GartaFen.Data;
using GartaFen.Data.Model;
using GartaFen.Data.Model.Request;
using GartaFen.Data.Model.Response;
using GartaFen.Shared;
using EnumsNET;
using Microsoft.AspNetCore.Components;
using Microsoft.JSInterop;
using System.Linq;
using System.Net.Http.Headers;
using Microsoft.Maui.Controls;

namespace GartaFen.Pages.OrderCreate
{
    [Layout(typeof(LayoutNonHeadNonFooter))]
    [Route("/tao-don-vch")]
    public partial class VCH
    {
        [Inject] private IJSRuntime JS { get; set; }
        [Inject] NavigationManager NavigationManager { get; set; }
        [Inject] IServices api { get; set; }
        /// <summary>
        /// Both references are replaced with loaded modules on first render; `tt` supplies
        /// `openModal`, so the submit path depends on that render having finished.
        /// </summary>
        Lazy<IJSObjectReference> file = new();
        Lazy<IJSObjectReference> tt = new();
        /// <summary>
        /// Holds every order on the page; the methods look orders up by `Id`, so ids must stay
        /// unique within the list.
        /// </summary>
        List<OrderWebOtherModel> ods = new List<OrderWebOtherModel>();
        UserModel aclog = new();
        private bool isLoading = true;
        string Content { get; set; } = "";
        /// <summary>
        /// Both counters only ever increase, including across a successful submit that resets
        /// `ods`, so order and product ids are never reused while the page is alive.
        /// </summary>
        private int od_index = 0;
        private int pro_Id = 0;
        /// <summary>
        /// Filled on first render with only the stock entries whose `CountryID` is 1.
        /// </summary>
        List<StoreModel> stocks = new();

        private bool button_loading = false;
        private bool checkbox;


        /// <summary>
        /// Runs its setup only on the first render, since JS interop is not available before the
        /// component has rendered.
        /// </summary>
        protected override async Task OnAfterRenderAsync(bool firstRender)
        {
            if (firstRender)
            {
                file = new(await JS.InvokeAsync<IJSObjectReference>("import", "/theme/assets/js/app.js"));
                tt = new(await JS.InvokeAsync<IJSObjectReference>("import", "/dev.js"));
                await file.Value.InvokeVoidAsync("handleFormEditUser");
                OrderWebOtherModel od = new OrderWebOtherModel();
                List<ItemWebOtherModel> prs = new List<ItemWebOtherModel>();
                var result = await api.Get_StockList();
                stocks = result.Where(n => n.CountryID == 1).ToList();
                // Pre-increment makes the first order's id 1.
                od.Id = ++od_index;
                // Presets the destination from the logged-in user's store. A `StoreID` of 1
                // becomes "1" and selects HNTC; 2 becomes "2" and selects SGTC instead. A
                // `StoreID` of 0 or less leaves `StockEndID` empty, so all three flags are
                // cleared.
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
                ItemWebOtherModel p = new ItemWebOtherModel();
                p.ID = ++pro_Id;
                p.Quantity = 1;
                prs.Add(p);
                od.Products = prs;
                od.OrderCategory = OrderCategoryEnum.PhoThong;
                ods.Add(od);
                // Needed because the seeded order is added after rendering has already happened,
                // and this override does not re-render on its own.
                StateHasChanged();
            }
        }

        void Redirect(string Url)
        {
            NavigationManager.NavigateTo(Url);
        }
        /// <summary>
        /// Appends one more order, starting with a single product of quantity 1 and the same store
        /// presets as the first order.
        /// </summary>
        void Add_OrderVCH()
        {
            OrderWebOtherModel od = new OrderWebOtherModel();
            List<ItemWebOtherModel> prs = new List<ItemWebOtherModel>();
            ItemWebOtherModel p = new ItemWebOtherModel();
            p.ID = ++pro_Id;
            p.Quantity = 1;
            prs.Add(p);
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
            od.Products = prs;
            od.OrderCategory = OrderCategoryEnum.PhoThong;
            ods.Add(od);
        }
        /// <summary>
        /// Adds a blank product with quantity 1 to the given order's existing list, taking its id
        /// from the shared `pro_Id` counter.
        /// </summary>
        void Add_Product(OrderWebOtherModel od)
        {
            List<ItemWebOtherModel> prs = od.Products;
            ItemWebOtherModel p = new ItemWebOtherModel();
            p.ID = ++pro_Id;
            p.Quantity = 1;
            prs.Add(p);
            od.Products = prs;
        }


        /// <summary>
        /// Flips the one flag that matches `service`; a value matching none of the listed cases
        /// changes nothing but still re-renders.
        /// </summary>
        void CheckService(int od_id, ServiceEnum service)
        {
            OrderWebOtherModel od = ods.Where(n => n.Id == od_id).FirstOrDefault();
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
        /// Choice 1 maps to store "1" with standard shipping. Choices 2 and 3 both map to store "2"
        /// and differ only in `ShipID`, standard or priority, and in which flag is set. Any other
        /// `vc` leaves the order unchanged.
        /// </summary>
        void UpdateStoreEnd(int od_id, int vc)
        {
            OrderWebOtherModel od = ods.Where(n => n.Id == od_id).FirstOrDefault();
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
        /// Moves the quantity up or down by one. Stepping down from 0 gives -1, which is reset to
        /// 1.
        /// </summary>
        void Quanlity(ItemWebOtherModel pro, bool add)
        {
            if (add)
            {
                pro.Quantity = pro.Quantity + 1;
            }
            else
            {
                pro.Quantity = pro.Quantity - 1;
            }
            if (pro.Quantity < 0)
            {
                pro.Quantity = 1;
            }
            StateHasChanged();
        }

        /// <summary>
        /// Clears the photo URL that `UploadFileAsync` stored on the order with this id.
        /// </summary>
        async Task RemoveQrCode(int ItemId)
        {
            var item = ods.Where(n => n.Id == ItemId).FirstOrDefault();
            item.Photo = string.Empty;
            StateHasChanged();
        }

        void Show(OrderWebOtherModel od)
        {
            od.Show = !od.Show;
            StateHasChanged();
        }

        /// <summary>
        /// Sets the category. The two toggles of `Show`, here and in `Show`, cancel out, so the net
        /// effect is the new category plus a re-render.
        /// </summary>
        void OrderCategory(OrderWebOtherModel od, OrderCategoryEnum t)
        {
            od.OrderCategory = t;
            od.Show = !od.Show;
            Show(od);
        }

        /// <summary>
        /// Validates the orders, then submits them and shows a success or failure modal. The
        /// loading flag is set and rendered first so the button reflects the pending call.
        /// </summary>
        async Task SubmitOrder()
        {
            button_loading = true;
            StateHasChanged();
            try
            {
                // Nothing is validated or sent unless at least one order has a non-empty `Code`;
                // otherwise only the loading flag is reset.
                var models = ods.Where(n => !string.IsNullOrEmpty(n.Code)).ToList();
                if (models.Count > 0)
                {
                    bool Ok = true;
                    int zero = 0;
                    // An order with count checking or insurance must have no product whose
                    // `PriceCN` is 0; otherwise the price message is chosen.
                    foreach (var item in ods.Where(n=> n.CheckCount || n.Insurrance).ToList())
                    {
                        if (item.CheckCount  || item.Insurrance)
                        {
                            if (item.Products.Where(n => n.PriceCN == 0).Count() > 0)
                            {
                                Ok = false;
                                zero = 1;
                                break;
                            }
                        }
                    }
                    // This loop runs even after the price check fails, so a store failure found
                    // here replaces `zero` with 2 and its message wins.
                    foreach (var item in ods)
                    {
                        // Rejects an order with no store chosen: with all three flags false, (true
                        // == ... ) gives `true != false`, so it fails. With only HNTC true, `false
                        // != false` is false, so it passes.
                        if ((item.HNTC == item.SGTC) != item.SGUT)
                        {
                            Ok = false;
                            zero = 2;
                            break;
                        }
                    }
                    if (Ok)
                    {
                        var kq = Newtonsoft.Json.JsonConvert.SerializeObject(ods);
                        // The whole `ods` list is sent, not just the orders with a code.
                        if (await api.Add_Order_Shiping(ods))
                        {
                            checkbox = false;
                            // After a successful send the form starts over with one default order
                            // built the same way as on first render.
                            ods = new List<OrderWebOtherModel>();
                            OrderWebOtherModel od = new OrderWebOtherModel();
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
                            ItemWebOtherModel p = new ItemWebOtherModel();
                            p.ID = ++pro_Id;
                            p.Quantity = 1;
                            prs.Add(p);
                            od.Products = prs;
                            od.OrderCategory = OrderCategoryEnum.PhoThong;
                            ods.Add(od);
                            Content = "Tạo đơn hàng thành công";
                            await tt.Value.InvokeVoidAsync("openModal", "modal-order-success");
                        }
                        else
                        {
                            // A `false` result from the service shows the generic retry message in
                            // the failure modal.
                            Content = "Không thành công, vui lòng thử lại";
                            await tt.Value.InvokeVoidAsync("openModal", "modal-fail");

                        }
                    }
                    else
                    {
                        // `zero` 1 asks for quantity and unit price; any other failure asks the
                        // user to choose a receiving store.
                        if (zero == 1)
                        {
                            Content = "Vui lòng nhập SỐ LƯỢNG và ĐƠN GIÁ";
                        }
                        else
                        {
                            Content = "Vui lòng chọn KHO nhận hàng";
                        }
                        await tt.Value.InvokeVoidAsync("openModal", "modal-fail");

                    }
                }


                button_loading = false;
            }
            catch (Exception ex)
            {
                var kq = ex;
                // Any exception from validation, the service call or interop ends in the same
                // generic failure modal. The loading flag is then cleared below.
                Content = "Không thành công, vui lòng thử lại";
                await tt.Value.InvokeVoidAsync("openModal", "modal-fail");
            }
            button_loading = false;
            StateHasChanged();
        }

        /// <summary>
        /// Re-renders in both cases and navigates to "/danh-sach-don-hang/2" only when `viewod` is
        /// true.
        /// </summary>
        async Task SuccessOrder(bool viewod)
        {
            if (viewod)
                NavigationManager.NavigateTo("/danh-sach-don-hang/" + 2);
            StateHasChanged();
        }
        /// <summary>
        /// Holds a data URI built from the last chosen image, usable as an image preview.
        /// </summary>
        private string _view = string.Empty;

        string fileName = string.Empty;
        #region display action

        /// <summary>
        /// Shows a native action sheet with two choices. The chosen image is read fully into
        /// memory, and that data is then used for the name, the upload stream and the base64
        /// preview. Any exception here is swallowed, so a cancelled or failed pick has no visible
        /// effect.
        /// </summary>
        async Task DisplayAction(int ItemId)
        {
            string action = await
            Application.Current.MainPage.DisplayActionSheet("Hình Ảnh", "OK", null, "Chụp hình", "Chọn hình");

            try
            {
                // Only tries the camera when the device reports that capture is supported;
                // otherwise nothing happens.
                if (action == "Chụp hình")
                {
                    if (MediaPicker.Default.IsCaptureSupported)
                    {
                        FileResult photo = await MediaPicker.Default.CapturePhotoAsync();
                        if (photo is not null)
                        {
                            var localFilePath = Path.Combine(FileSystem.CacheDirectory, photo.FileName);
                            byte[] imageBytes;
                            var stream = await photo.OpenReadAsync();
                            using (var memoryStream = new MemoryStream())
                            {
                                stream.CopyTo(memoryStream);
                                imageBytes = memoryStream.ToArray();
                            }
                            // `fileName` and `fileStream` must be set before `UploadFileAsync`
                            // runs, because it reads both fields rather than taking parameters.
                            fileName = photo.FileName;
                            fileStream= new MemoryStream(imageBytes);
                            _imageBase64Data = Convert.ToBase64String(imageBytes);
                            _view = string.Format("data:image/png;base64,{0}", _imageBase64Data);
                            // Started without awaiting, so the picker returns right away and
                            // `Photo` is set later when the upload response arrives.
                            UploadFileAsync(ItemId);
                            StateHasChanged();
                            return;
                        }
                    }
                }
                else if (action == "Chọn hình")
                {
                    // Picking from the gallery needs no capability check, unlike capture.
                    FileResult photo = await MediaPicker.Default.PickPhotoAsync();
                    if (photo is not null)
                    {
                        // This file path is where the file is temporarily cached on disk
                        var localFilePath = Path.Combine(FileSystem.CacheDirectory, photo.FileName);
                        byte[] imageBytes;
                        var stream2 = await photo.OpenReadAsync();
                        using (var memoryStream = new MemoryStream())
                        {
                            stream2.CopyTo(memoryStream);
                            imageBytes =  memoryStream.ToArray();
                        }
                        fileName = photo.FileName;
                        fileStream = new MemoryStream(imageBytes);
                        _imageBase64Data = Convert.ToBase64String(imageBytes);
                        _view = string.Format("data:image/png;base64,{0}", _imageBase64Data);
                        UploadFileAsync(ItemId);
                        StateHasChanged();
                    }
                }
            }
            catch
            {
            }
        }
        #endregion

        #region Upload File

        /// <summary>
        /// Posts the last chosen image for the order with this id and stores the returned location
        /// on it. It relies on the shared `fileStream` and `fileName` fields, so it should be
        /// called only after `DisplayAction` has set them.
        /// </summary>
        async Task UploadFileAsync(int ItemId)
        {
            var item = ods.Where(n => n.Id == ItemId).FirstOrDefault();

            MultipartFormDataContent content = new MultipartFormDataContent();
            content.Headers.ContentDisposition = new ContentDispositionHeaderValue("form-data");
            HttpClient client = new HttpClient();
            // The image is sent as the multipart field "image", using the picked file's name and
            // the stream's full length.
            content.Add(new StreamContent(fileStream, (int)fileStream.Length), "image", fileName);
            client.BaseAddress = new Uri(SessionApp.BaseUrl);
            // The base address is expected to end with a slash, since the path is appended
            // directly after it.
            var ur = $"{client.BaseAddress}api/admin/outsite-saves";
            HttpResponseMessage message = await client.PostAsync(ur, content);
            // A non-success status leaves the order's `Photo` unchanged, and nothing is shown to
            // the user.
            if (message.IsSuccessStatusCode)
            {
                var kq = await message.Content.ReadAsStringAsync();
                // The response body is treated as a path relative to the base address, and the two
                // are joined into the full photo URL.
                item.Photo = $"{client.BaseAddress}{kq}";
                StateHasChanged();
            }
        }
        #endregion

        /// <summary>
        /// Base64 text of the last chosen image, which `_view` wraps into a data URI.
        /// </summary>
        string? _imageBase64Data = null;
        /// <summary>
        /// A memory stream over the last chosen image bytes. Each pick replaces it, and it is read
        /// by the next upload.
        /// </summary>
        Stream fileStream;
    }
}
