/*
 * Declares the asynchronous service contract that the app's screens program against. It covers
 * account and session calls, bank and wallet requests, several kinds of orders, address lookups,
 * notifications and product search. Every member returns a Task, so callers await each call. Many
 * calls report their outcome only as a bool. List queries return either a plain List or a PageList
 * driven by a search model. The interface holds no state, so any required order of calls is set by
 * the implementing class.
 */
using GartaFen.Const.Enum;
using GartaFen.Data.Model.Paging;
using GartaFen.Data.Model.Request;
using GartaFen.Data.Model.Response;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace GartaFen.Data
{
    /// <summary>
    /// The members have no default bodies, so a member added here must be implemented by every
    /// implementing class.
    /// </summary>
    public interface IServices
    {
        #region Firebase Cloud Messing
        /// <summary>
        /// Takes a whole model rather than a bare token string, and reports the result only as a
        /// bool.
        /// </summary>
        Task<bool> PushDeveceToken(DeviceTokenMobileModel model);
        #endregion

        #region Account
        Task<bool> RefreshToken();
        /// <summary>
        /// Returns a UserModel rather than a bool, so the contract leaves it to the implementation
        /// whether a failed login comes back as a value or as an exception.
        /// </summary>
        Task<UserModel> Login(string Username, string Password);
        /// <summary>
        /// Unlike the other account calls, this returns an enum value, which lets callers tell
        /// apart more outcomes than success or failure.
        /// </summary>
        Task<RegisterStatusEnum> Register(UserModel register);
        Task<bool> ForgotPassword(string Username);
        Task<bool> ChangePassword(VerifyChangePasswordModel model);
        /// <summary>
        /// The only member that accepts a raw token string.
        /// </summary>
        Task<bool> SetRequestHeaders(string token);
        /// <summary>
        /// Takes no argument, unlike Get_Account_ByID, so which account it returns depends on
        /// context held by the implementation.
        /// </summary>
        Task<UserModel> Get_Account();
        Task<UserModel> Get_Account_ByID(string ID);
        Task<bool> Update_Account(UserModel aclog);
        /// <summary>
        /// The paged form of notifications; Get_Notification_Slide below returns a plain List and
        /// takes no search model.
        /// </summary>
        Task<PageList<NotificationResponseModel>> Get_Notification(NotificationSearchModel Search);
        #endregion
        #region dashboard
        Task<DashboardUserModel> Get_Dashboard();
        Task<List<ChartWallet>> Get_ChartWallet(ChartWalletUserModel model);
        #endregion
        #region Bank
        Task<List<BankModel>> Get_BankList();
        Task<bool> Insert_BankUser(int bankid, string number, string name);
        /// <summary>
        /// Deletes by bank id alone, while Insert_BankUser also needs the account number and name.
        /// </summary>
        Task<bool> Delete_BankUser(int bankid);
        Task<List<AccountBankModel>> Get_AccountBank();
        Task<bool> Save_Voucher(int voucherid);
        #endregion
        #region Request

        Task<bool> Add_Request_Wallet(RequestWalletModel rq);
        Task<List<RequestWalletModel>> Get_Request_Wallet();
        Task<bool> Cancel_Request(RequestWalletModel rq);
        #endregion
        #region Transaction Wallet
        Task<PageList<TransactionHistoryModel>> Get_Transaction_Wallet(SearchTransactionModel Transaction);
        #endregion
        #region Order TMDT
        Task<bool> Add_Order_Payment(List<OrderPaymentModel> od);
        Task<bool> Add_Order_Web_Other(OrderWebOtherModel od);
        Task<bool> Add_Order_Shiping(List<OrderWebOtherModel> od);
        Task<bool> Add_Order_Temp(CartModel od);
        /// <summary>
        /// TypeID defaults to ExchangeRateTypePaymentEnum.UyQuyen, so callers who omit it get that
        /// rate type; Type is a plain int rather than an enum.
        /// </summary>
        Task<decimal> Ti_Gia(int Type, decimal Amount, ExchangeRateTypePaymentEnum TypeID = ExchangeRateTypePaymentEnum.UyQuyen);
        Task<decimal> Get_PercentDeposit();

        Task<List<StoreModel>> Get_StockList();
        #endregion Order TMDT
        #region Order Thanh Toan Hộ

        /// <summary>
        /// Get Order thanh toán hộ
        /// </summary>
        Task<PageList<OrderTTHModel>> Get_OrderPayment(SearchOrderUserModel SearchOrderUser);
        /// <summary>
        /// Takes the order id as an int, while the detail and info calls below take the same kind
        /// of id as a string.
        /// </summary>
        Task<OrderPaymentModel> Get_OrderPaymentByID(int OrderTTHID);
        Task<List<OrderPaymentDetailModel>> Get_OrderPayment_Detail(string OrderTTHID);
        Task<OrderTTHModel> Get_Order_Payment_Info(string OrderTTHID);
        #endregion Order Thanh Toán Hộ
        #region Order Shipping
        Task<PageList<OrderTransportModel>> Get_OrderShip(SearchOrderUserModel SearchOrderUser);

        /// <summary>
        /// Get danh sách Order Ship Hàng TQ - Order vận chuyển hàng
        /// </summary>
        Task<PageList<OrderVCHModel>> Get_OrderShipChina(SearchOrderUserModel SearchOrderUser);

        /// <summary>
        /// Get danh sách Order Giỏ hàng - Order tạm
        /// </summary>
        Task<List<OrderTempModel>> Get_Cart();

        /// <summary>
        /// Delete Order Giỏ hàng
        /// </summary>
        Task<bool> Delete_Cart(int temp_id);
        #endregion Order Shipping
        #region  Order Extension
        Task<PageList<OrderDHHModel>> Get_OrderExtension(SearchOrderUserModel SearchOrderUser);
        Task<OrderDHHDetailModel> Get_Order_Detail(string order_id);
        Task<List<OrderDHHDetailProductModel>> Get_Order_Detail_Product(SubmitPaymentModel od);
        Task<List<OrderDHHBillOfLadingCodeModel>> Get_List_BillCode(string order_id);
        Task<bool> Insert_Note(OrderDHHChatModel note);
        /// <summary>
        /// All three filters are strings here, whereas Get_Time_Line takes its order type as
        /// OrderEnum.
        /// </summary>
        Task<List<OrderDHHChatModel>> Get_List_Note(string order_id, string type, string type_order);
        Task<List<OrderDHHStatusModel>> Get_Time_Line(string order_id, OrderEnum type_order);
        #endregion
        #region Info and utils
        Task<List<CityModel>> Get_City();
        /// <summary>
        /// Ward and street lookups both take a district id, so both sit one level below this call
        /// in the city, district, ward chain.
        /// </summary>
        Task<List<DistrictModel>> Get_District(int CityID);
        Task<List<WardModel>> Get_Ward(int DistrictID);
        Task<List<StreetModel>> Get_Street(int DistrictID);
        Task<List<EmailPaymentModel>> Get_Email_PaymentELVINEX();
        Task<bool> Update_Status_OrderTTH(UpdateOrderTTHModel model);
        #endregion

        Task<List<NotificationResponseModel>> Get_Notification_Slide();
        Task<List<TrackingCodeModel>> TrackingCode(string code);
        Task<List<AccountBankEvveVikModel>> Get_AccountBankEvveVik();
        Task<bool> PaymentOrder(SubmitPaymentModel model);
        /// <summary>
        /// Count is passed as a string, not as an int.
        /// </summary>
        Task<List<PageContentModel>> Get_NewTop(string Count, string CategoryID);
        Task<bool> ReadAllNotify();
        Task<bool> Cancel_Confirm_Order(CancelOrderModel od);
        Task<bool> Send_Feedback_Order(List<OrderDHHDetailProductModel> pr);
        Task<EvveVikModel> Get_Info_EvveVik();
        Task<FeeShipModel> CheckFeeShip(CheckFeeShipModel model);
        Task<bool> DeleteAccount();
        Task<RootSearch> SearchProduction(SearchRequestModel model);
        Task<RootDetail> ProductionDetail(ProductDetailRequestModel model);
        /// <summary>
        /// Takes a list of cart lines in one call, whereas Add_Order_Temp above takes a single
        /// CartModel.
        /// </summary>
        Task<bool> AddCart(List<DetailTempCartModel> model);

        /// <summary>
        /// Returns a string rather than a bool, and takes the amount as an int, unlike the decimal
        /// amounts used by Ti_Gia.
        /// </summary>
        Task<string> Request9Pay(int amount);
    }
}
