/*
 * Backs a routed lookup page whose numeric route segment picks a tab: exchange-rate check,
 * shipping-fee estimate, tracking lookup, payment email list and a warehouse address builder.
 * OnParametersSet and ChangeTab reset the order options and load whatever the chosen tab needs;
 * handlers then call IServices and set the fields the markup reads. Exchange-rate and fee results
 * are appended to JSON lists kept in SecureStorage and shown newest first. Every error modal goes
 * through the JS module that is imported on first render and held in tt, so those handlers rely on
 * that render having finished.
 */
using GartaFen.Const.Enum;
using GartaFen.Data;
using GartaFen.Data.Model;
using GartaFen.Data.Model.Request;
using GartaFen.Data.Model.Response;
using GartaFen.Shared;
using Microsoft.AspNetCore.Components;
using Microsoft.JSInterop;
using Microsoft.Maui.Storage;
using Newtonsoft.Json;

namespace GartaFen.Pages.CheckFee
{
    [Layout(typeof(LayoutNonHeadNonFooter))]
    [Route("/tra-cuu/{tab}")]
    public partial class ListCheck : ComponentBase
    {
        [Inject]
        private IJSRuntime JS { get; set; }
        [Parameter]
        public string tab { get; set; }
        [Inject]
        private IServices api { get; set; }
        public ScreenCheckFeeEnum tab_active { get; set; }

        /// <summary>
        /// Message text for the failure modal; each validation path sets it just before opening
        /// "modal-fail".
        /// </summary>
        private string Content = "";
        /// <summary>
        /// Starts as a Lazy with no factory and is replaced on first render by one wrapping the
        /// already imported module, so later calls to tt.Value return that module.
        /// </summary>
        private Lazy<IJSObjectReference> tt = new Lazy<IJSObjectReference>();
        /// <summary>
        /// Loaded once on first render; FeeShip reads ShortName from it to build the route label of
        /// a saved result.
        /// </summary>
        private List<StoreModel> stocks = new List<StoreModel>();
        /// <summary>
        /// Request sent to api.CheckFeeShip; SelectStock, ShipType and CheckService fill it in step
        /// with the user's choices.
        /// </summary>
        private CheckFeeShipModel CheckFeeShip = new CheckFeeShipModel();
        /// <summary>
        /// Stored exchange-rate history, always re-sorted newest first by CreateDate after each
        /// load.
        /// </summary>
        private List<HistoryCheckExchangeRateModel> HistoryCheckExchangeRateModel = new List<HistoryCheckExchangeRateModel>();
        private List<FeeShipModel> FeeShipModel = new List<FeeShipModel>();
        private List<TrackingCodeModel> trackings = new List<TrackingCodeModel>();
        private string CodeTracking = "";
        private List<EmailPaymentModel> mails = new List<EmailPaymentModel>();
        private bool show = false;
        /// <summary>
        /// Null means no payment type is chosen, and CheckExchangeRate then shows an error instead
        /// of calling the API.
        /// </summary>
        private ExchangeRateTypePaymentEnum? TypePayment = null;
        private int tab_active_child_one = 0;
        private int tab_active_child_two = 0;
        /// <summary>
        /// TotalAmount is the input amount; TotalVND is set to TotalAmount times the returned rate.
        /// </summary>
        private decimal TotalAmount = 0, TotalVND = 0;
        private bool isLoading { get; set; }
        private bool showTQ = false, showVN = false;
        /// <summary>
        /// Selected warehouse IDs; 0 means none, and CheckAddress needs both above 0 on its GiaLai
        /// path.
        /// </summary>
        private int KhoTQ = 0, KhoVN = 0;
        /// <summary>
        /// Service flags and ship type used to build the receiver code in CheckAddress; recreated
        /// on every tab change, so options reset.
        /// </summary>
        private OrderWebOtherModel od = new OrderWebOtherModel();
        /// <summary>
        /// HTML fragment produced by CheckAddress with the receiver code, address and phone.
        /// </summary>
        private string RsCheck = "";
        /// <summary>
        /// JS interop is only usable after rendering, so the module import waits for the first
        /// render; StateHasChanged is needed because changes made here do not trigger a render on
        /// their own.
        /// </summary>
        protected async override Task OnAfterRenderAsync(bool firstRender)
        {
            if (firstRender)
            {
                IJSObjectReference js = await JS.InvokeAsync<IJSObjectReference>("import", "/dev.js");
                tt = new Lazy<IJSObjectReference>(js);
                var st = await api.Get_StockList();
                od.ShipID = ShipTypeEnum.TieuChuan;
                CheckFeeShip.ShipID = ShipTypeEnum.TieuChuan;
                stocks = st;
                StateHasChanged();
            }
        }
        /// <summary>
        /// Runs on each parameter change, including navigation between tab routes that reuses this
        /// component. Being async void, the framework does not await it, so the data loaded after
        /// an await appears only through the StateHasChanged at the end.
        /// </summary>
        protected async override void OnParametersSet()
        {
            // The route segment is parsed as the enum's number, e.g. "2" becomes value 2; a
            // non-numeric segment throws FormatException.
            tab_active = (ScreenCheckFeeEnum)int.Parse(tab);
            od = new OrderWebOtherModel();
            od.ShipID = ShipTypeEnum.TieuChuan;
            CheckFeeShip.ShipID = ShipTypeEnum.TieuChuan;
            showTQ = false;
            showVN = false;
            KhoTQ = 0;
            KhoVN = 0;
            // Shows the stored exchange-rate history when that tab opens; an empty or missing key
            // leaves the current list as it was.
            if (tab_active == ScreenCheckFeeEnum.TC_TiGia)
            {
                string rs = "";
                rs = await SecureStorage.GetAsync("HistoryCheckExchangeRate");
                if (!string.IsNullOrEmpty(rs))
                {
                    HistoryCheckExchangeRateModel = JsonConvert.DeserializeObject<List<HistoryCheckExchangeRateModel>>(rs).ToList();
                    HistoryCheckExchangeRateModel = HistoryCheckExchangeRateModel.ToList().OrderByDescending(n => n.CreateDate).ToList();
                }
            }
            // The email branch is an else-if of the fee tab only, which works because each tab
            // value matches one branch at most.
            if (tab_active == ScreenCheckFeeEnum.TC_CuocVC)
            {
                string rs = "";
                rs = await SecureStorage.GetAsync("FeeShipModel");
                if (!string.IsNullOrEmpty(rs))
                {
                    FeeShipModel = JsonConvert.DeserializeObject<List<FeeShipModel>>(rs).ToList();
                    FeeShipModel = FeeShipModel.ToList().OrderByDescending(n => n.CreateDate).ToList();
                }
            }
            else if (tab_active == ScreenCheckFeeEnum.TC_Email)
            {
                await Get_Email();
            }
            StateHasChanged();
        }
        /// <summary>
        /// Same reset and loading as OnParametersSet for an in-page tab switch, except that
        /// CheckFeeShip.ShipID keeps its current value.
        /// </summary>
        private async Task ChangeTab(ScreenCheckFeeEnum tabs)
        {
            tab_active = tabs;
            od = new OrderWebOtherModel();
            od.ShipID = ShipTypeEnum.TieuChuan;
            showTQ = false;
            showVN = false;
            KhoTQ = 0;
            KhoVN = 0;
            if (tab_active == ScreenCheckFeeEnum.TC_TiGia)
            {
                string rs = "";
                rs = await SecureStorage.GetAsync("HistoryCheckExchangeRate");
                if (!string.IsNullOrEmpty(rs))
                {
                    HistoryCheckExchangeRateModel = JsonConvert.DeserializeObject<List<HistoryCheckExchangeRateModel>>(rs).ToList();
                    HistoryCheckExchangeRateModel = HistoryCheckExchangeRateModel.ToList().OrderByDescending(n => n.CreateDate).ToList();
                }
            }
            if (tab_active == ScreenCheckFeeEnum.TC_CuocVC)
            {
                string rs = "";
                rs = await SecureStorage.GetAsync("FeeShipModel");
                if (!string.IsNullOrEmpty(rs))
                {
                    FeeShipModel = JsonConvert.DeserializeObject<List<FeeShipModel>>(rs).ToList();
                    FeeShipModel = FeeShipModel.ToList().OrderByDescending(n => n.CreateDate).ToList();
                }
            }
            else if (tab_active == ScreenCheckFeeEnum.TC_Email)
            {
                await Get_Email();
            }
            StateHasChanged();
        }
        /// <summary>
        /// The child tab indexes only select what the markup shows; nothing else in the class reads
        /// them.
        /// </summary>
        private void ChangeTabChildOne(int Staus)
        {
            tab_active_child_one = Staus;
            StateHasChanged();
        }
        private void ChangeTabChildTwo(int Staus)
        {
            tab_active_child_two = Staus;
            StateHasChanged();
        }
        /// <summary>
        /// isLoading is raised and rendered before the awaits so the page can show progress during
        /// the call.
        /// </summary>
        private async Task CheckExchangeRate()
        {
            isLoading = true;
            StateHasChanged();
            try
            {
                if (TypePayment is null)
                {
                    Content = "Vui lòng chọn loại thanh toán";
                    await tt.Value.InvokeVoidAsync("openModal", "modal-fail");
                }
                else
                {
                    // The returned rate multiplies the input; e.g. 100 at a rate of 3500 gives
                    // TotalVND 350000.
                    var ex = await api.Ti_Gia(2, TotalAmount, TypePayment.Value);
                    TotalVND = TotalAmount * ex;
                    // Each check becomes a history entry holding the amount, rate, result and
                    // local time.
                    HistoryCheckExchangeRateModel n = new HistoryCheckExchangeRateModel();
                    n.CN = TotalAmount;
                    n.ExChangeRate = ex;
                    n.VND = TotalVND;
                    n.CreateDate = DateTime.Now;
                    string s = null;
                    List<HistoryCheckExchangeRateModel> list = new List<HistoryCheckExchangeRateModel>();
                    // The stored list is read, the key removed, the new entry appended and the
                    // whole list written back, so entries accumulate across checks.
                    s = await SecureStorage.GetAsync("HistoryCheckExchangeRate");
                    if (!string.IsNullOrEmpty(s))
                    {
                        SecureStorage.Remove("HistoryCheckExchangeRate");
                        list = JsonConvert.DeserializeObject<List<HistoryCheckExchangeRateModel>>(s).ToList();
                    }
                    list.Add(n);
                    string rs = JsonConvert.SerializeObject(list);
                    await SecureStorage.SetAsync("HistoryCheckExchangeRate", rs);
                    // Reading back from storage keeps the shown list equal to what was saved,
                    // sorted newest first.
                    s = await SecureStorage.GetAsync("HistoryCheckExchangeRate");
                    if (!string.IsNullOrEmpty(s))
                    {
                        HistoryCheckExchangeRateModel = JsonConvert.DeserializeObject<List<HistoryCheckExchangeRateModel>>(s).ToList();
                        HistoryCheckExchangeRateModel = HistoryCheckExchangeRateModel.ToList().OrderByDescending(n => n.CreateDate).ToList();
                    }
                }
            }
            catch (Exception ex)
            {
            }
            // Any exception inside the try is caught and dropped, so this line still runs and
            // loading ends.
            isLoading = false;
        }
        /// <summary>
        /// Replaces the tracking list with the API result for CodeTracking; on failure the previous
        /// list stays.
        /// </summary>
        private async Task Tracking()
        {
            isLoading = true;
            StateHasChanged();
            try
            {
                trackings = await api.TrackingCode(CodeTracking);
            }
            catch (Exception ex)
            {
            }
            isLoading = false;
        }
        /// <summary>
        /// Also called from tab loading when the email tab opens; the inner StateHasChanged shows
        /// the mails before isLoading is cleared.
        /// </summary>
        public async Task Get_Email()
        {
            isLoading = true;
            StateHasChanged();
            try
            {
                mails = await api.Get_Email_PaymentELVINEX();
                StateHasChanged();
            }
            catch (Exception ex)
            {
            }
            isLoading = false;
        }
        /// <summary>
        /// Flips the show flag the markup reads.
        /// </summary>
        private void Show()
        {
            show = !show;
            StateHasChanged();
        }
        /// <summary>
        /// 0 clears the choice; any other number is cast to the enum, e.g. 1 becomes its value 1.
        /// </summary>
        private void ChangeTypePayment(int t)
        {
            if (t != 0)
            {
                TypePayment = (ExchangeRateTypePaymentEnum)t;
            }
            else
            {
                TypePayment = null;
            }
            StateHasChanged();
        }
        /// <summary>
        /// Toggles one warehouse dropdown; true means the TQ list, false the VN list.
        /// </summary>
        private void ShowStock(bool TQ)
        {
            if (TQ) { showTQ = !showTQ; } else { showVN = !showVN; }
            StateHasChanged();
        }
        /// <summary>
        /// Keeps the address-builder IDs and the fee request in step: TQ sets the start stock, VN
        /// the end stock.
        /// </summary>
        private void SelectStock(bool TQ, int Id)
        {
            if (TQ) { KhoTQ = Id; CheckFeeShip.StockStartID = Id; } else { KhoVN = Id; CheckFeeShip.StockEndID = Id; }
            StateHasChanged();
        }
        /// <summary>
        /// Each call flips the same flag on both od and CheckFeeShip, so the two stay matched while
        /// they start matched.
        /// </summary>
        private void CheckService(ServiceEnum service)
        {

            if (service == ServiceEnum.CheckCount)
            {
                od.CheckCount = !od.CheckCount;
                CheckFeeShip.CheckCount = !CheckFeeShip.CheckCount;
            }
            if (service == ServiceEnum.Paper)
            {
                od.Paper = !od.Paper;
                CheckFeeShip.Paper = !CheckFeeShip.Paper;
            }
            if (service == ServiceEnum.WoodenBox)
            {
                od.WoodenBox = !od.WoodenBox;
                CheckFeeShip.WoodenBox = !CheckFeeShip.WoodenBox;
            }
            if (service == ServiceEnum.AirBubbles)
            {
                od.AirBubbles = !od.AirBubbles;
                CheckFeeShip.AirBubbles = !CheckFeeShip.AirBubbles;
            }
            if (service == ServiceEnum.Insurrance)
            {
                od.Insurrance = !od.Insurrance;
                CheckFeeShip.Insurrance = !CheckFeeShip.Insurrance;
            }
            if (service == ServiceEnum.OfficialImport)
            {
                od.OfficialImport = !od.OfficialImport;
                CheckFeeShip.OfficialImport = !CheckFeeShip.OfficialImport;
            }
            StateHasChanged();
        }
        /// <summary>
        /// Sets the ship type on both objects; in CheckAddress it changes the SG suffix.
        /// </summary>
        private void ShipType(ShipTypeEnum ship)
        {
            od.ShipID = ship;
            CheckFeeShip.ShipID = ship;
            StateHasChanged();
        }
        /// <summary>
        /// Builds a receiver code from the selected services and the user name, then fills RsCheck
        /// with the shipping address text.
        /// </summary>
        private async Task CheckAddress()
        {
            // On the GiaLai path both warehouses must be picked; the stock list is fetched again
            // rather than read from stocks.
            if (KhoTQ > 0 && KhoVN > 0 && SessionApp.aclog.GiaLai)
            {
                try
                {
                    isLoading = true;
                    var st = await api.Get_StockList();
                    var StockTQ = st.Where(n => n.ID == KhoTQ).FirstOrDefault();
                    if (StockTQ != null)
                    {
                        // A null AddressDetail falls back to Address so the later Replace has a
                        // string to work on.
                        if (StockTQ.AddressDetail == null)
                        {
                            StockTQ.AddressDetail = StockTQ.Address;
                        }
                    }
                    var StockVN = st.Where(n => n.ID == KhoVN).FirstOrDefault();
                    if (StockVN != null)
                    {
                        if (StockVN.AddressDetail == null)
                        {
                            StockVN.AddressDetail = StockVN.Address;
                        }
                    }
                    // HN codes add one letter per chosen service, W, K, N, O for Insurrance,
                    // CheckCount, Paper, WoodenBox, then ShortName and user name; e.g. insurance
                    // and paper for user abc give "WNHNabc".
                    string code = "";
                    if (StockVN.ShortName == "HN")
                    {
                        if (od.Insurrance) { code += "W"; }
                        if (od.CheckCount) { code += "K"; }
                        if (od.Paper) { code += "N"; }
                        if (od.WoodenBox) { code += "O"; }
                        if (od.AirBubbles) { code += ""; }
                        if (od.OfficialImport) { code += ""; }
                        code += StockVN.ShortName + SessionApp.aclog.UserName;
                    }
                    // SG uses the same letters, then "SG" plus user name for TieuChuan or "BAY"
                    // plus user name for UuTien; any other ship type adds no suffix.
                    if (StockVN.ShortName == "SG")
                    {
                        if (od.Insurrance) { code += "W"; }
                        if (od.CheckCount) { code += "K"; }
                        if (od.Paper) { code += "N"; }
                        if (od.WoodenBox) { code += "O"; }
                        if (od.AirBubbles) { code += ""; }
                        if (od.OfficialImport) { code += ""; }
                        if (od.ShipID == ShipTypeEnum.TieuChuan)
                        {
                            code += StockVN.ShortName + SessionApp.aclog.UserName;
                        }
                        if (od.ShipID == ShipTypeEnum.UuTien)
                        {
                            code += "BAY" + SessionApp.aclog.UserName;
                        }
                    }
                    // The placeholder is replaced in the TQ detail, while the HTML appends the
                    // code to the plain TQ Address.
                    StockTQ.AddressDetail = StockTQ.AddressDetail.Replace("{code}", code);
                    RsCheck = $@"<p><strong>收货人: </strong>{code}</p>
                        <p><strong>地址: </strong>{StockTQ.Address}{code}</p>
                        <p><strong>手机号: </strong>{StockTQ.Phone}</p>";
                }
                catch (Exception ex)
                {
                }
                isLoading = false;
            }
            else
            {
                // Without GiaLai the selected warehouses are ignored and the fixed IDs 1 and 2 are
                // looked up instead.
                if (SessionApp.aclog.GiaLai)
                {
                    Content = "Vui lòng chọn kho Trung Quốc và kho Việt Nam";
                    await tt.Value.InvokeVoidAsync("openModal", "modal-fail");
                }
                else
                {
                    isLoading = true;
                    var st = await api.Get_StockList();
                    var StockTQ = st.Where(n => n.ID == 1).FirstOrDefault();
                    if (StockTQ != null)
                    {
                        if (StockTQ.AddressDetail == null)
                        {
                            StockTQ.AddressDetail = StockTQ.Address;
                        }
                    }
                    var StockVN = st.Where(n => n.ID == 2).FirstOrDefault();
                    if (StockVN != null)
                    {
                        if (StockVN.AddressDetail == null)
                        {
                            StockVN.AddressDetail = StockVN.Address;
                        }
                    }
                    // Here services become comma-terminated tags before the suffix; e.g. insurance
                    // and check count for HN user abc give "BH,KD,HNabc".
                    string code = "";
                    if (StockVN.ShortName == "HN")
                    {
                        if (od.Insurrance) { code += "BH,"; }
                        if (od.CheckCount) { code += "KD,"; }
                        if (od.Paper) { code += "BG,"; }
                        if (od.WoodenBox) { code += "ĐG,"; }
                        if (od.AirBubbles) { code += ""; }
                        if (od.OfficialImport) { code += ""; }
                        code += StockVN.ShortName + SessionApp.aclog.UserName;
                    }
                    if (StockVN.ShortName == "SG")
                    {
                        if (od.Insurrance) { code += "BH,"; }
                        if (od.CheckCount) { code += "KD,"; }
                        if (od.Paper) { code += "BG,"; }
                        if (od.WoodenBox) { code += "ĐG,"; }
                        if (od.AirBubbles) { code += ""; }
                        if (od.OfficialImport) { code += ""; }
                        if (od.ShipID == ShipTypeEnum.TieuChuan)
                        {
                            code += StockVN.ShortName + SessionApp.aclog.UserName;
                        }
                        if (od.ShipID == ShipTypeEnum.UuTien)
                        {
                            code += "BAY" + SessionApp.aclog.UserName;
                        }
                    }
                    // The VN detail gets the code in place of "{code}" and the HTML shows the VN
                    // address, that detail and phone.
                    StockVN.AddressDetail = StockVN.AddressDetail.Replace("{code}", code);
                    RsCheck = $@"<p><strong>Thông tin: </strong> {code}</p>
                    <p><strong>Địa chỉ: </strong> {StockVN.Address}</p>
                    <p><strong>Chi Tiết: </strong> {StockVN.AddressDetail}</p>                    
                    <p><strong>Sđt: </strong> {StockVN.Phone}</p>";
                    isLoading = false;
                }
            }
        }
        /// <summary>
        /// Checks run in order, stocks, then weight, then all three dimensions, and the first one
        /// that fails sets the message and opens the modal.
        /// </summary>
        private async Task FeeShip()
        {
            if (CheckFeeShip.StockStartID > 0 && CheckFeeShip.StockEndID > 0)
            {
                if (CheckFeeShip.WeightDeclare > 0)
                {
                    if (CheckFeeShip.Longs > 0 && CheckFeeShip.Width > 0 && CheckFeeShip.Height > 0)
                    {
                        isLoading = true;
                        var rs = await api.CheckFeeShip(CheckFeeShip);
                        // Only a positive total is saved to history; a zero result changes nothing
                        // on screen.
                        if (rs.TotalAmount > 0)
                        {
                            List<FeeShipModel> list = new List<FeeShipModel>();
                            string s = await SecureStorage.GetAsync("FeeShipModel");
                            if (!string.IsNullOrEmpty(s))
                            {
                                SecureStorage.Remove("FeeShipModel");
                                list = JsonConvert.DeserializeObject<List<FeeShipModel>>(s).ToList();
                            }
                            rs.CreateDate = DateTime.Now;
                            rs.ShipID = CheckFeeShip.ShipID;
                            // The route label joins the start and end ShortName with " - ", looked
                            // up in the stocks list loaded on first render.
                            rs.Routing = stocks.Where(n => n.ID == CheckFeeShip.StockStartID).FirstOrDefault().ShortName + " - " + stocks.Where(n => n.ID == CheckFeeShip.StockEndID).FirstOrDefault().ShortName;
                            list.Add(rs);
                            string s1 = JsonConvert.SerializeObject(list);
                            await SecureStorage.SetAsync("FeeShipModel", s1);
                            // As with exchange rates, the list is read back from storage and
                            // sorted newest first for display.
                            s = await SecureStorage.GetAsync("FeeShipModel");
                            if (!string.IsNullOrEmpty(s))
                            {
                                FeeShipModel = JsonConvert.DeserializeObject<List<FeeShipModel>>(s).ToList();
                                FeeShipModel = FeeShipModel.ToList().OrderByDescending(n => n.CreateDate).ToList();
                            }
                        }
                    }
                    else
                    {
                        Content = "Vui lòng nhập kích thước kiện hàng";
                        await tt.Value.InvokeVoidAsync("openModal", "modal-fail");
                    }
                }
                else
                {
                    Content = "Vui lòng nhập cân nặng kiện hàng";
                    await tt.Value.InvokeVoidAsync("openModal", "modal-fail");
                }
            }
            else
            {
                Content = "Vui lòng chọn kho Trung Quốc và kho Việt Nam";
                await tt.Value.InvokeVoidAsync("openModal", "modal-fail");
            }
            // Reached on every path, including the validation failures that never set isLoading.
            isLoading = false;
        }
    }
}
