/*
 * Wraps a remote HTTP API for the app. Each public method creates its own HttpClient and points it
 * at SessionApp.BaseUrl, usually through SetHttpClient, which also adds the bearer token held in
 * SessionApp.aclog. It then sends one request: a GET whose arguments become a query string, or a
 * POST whose model becomes a JSON body. Only a 200 response is turned into a typed result. Any
 * other status, and any exception, becomes a fallback value such as false, 0, "", an empty list or
 * page, or a new empty model. The token is read from the static session on every call, so it must
 * be stored, for example through SetRequestHeaders, before authenticated methods are used.
 */
using GartaFen.Const.Enum;
using GartaFen.Data.Model;
using GartaFen.Data.Model.Paging;
using GartaFen.Data.Model.Request;
using GartaFen.Data.Model.Response;
using Microsoft.AspNetCore.WebUtilities;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading.Tasks;
using System.Net.Http.Json;


namespace GartaFen.Data
{
    /// <summary>
    /// Services declares no fields of its own. Every method reads the base URL and token from the
    /// static SessionApp when it runs, so a token stored through SetRequestHeaders affects the next
    /// call without rebuilding this object, and any two instances behave the same.
    /// </summary>
    public class Services : IServices
    {
        /// <summary>
        /// Posts the device-token model as a JSON body to save-device-token-mobile and returns the
        /// bool the server sends on 200. Any other status, or a network or parse exception, yields
        /// false, so callers cannot tell a server refusal from a failed call.
        /// </summary>
        public async Task<bool> PushDeveceToken(DeviceTokenMobileModel model)
        {
            try
            {
                // The client exists only for this call and is disposed when the using block ends,
                // so headers added here never reach any other request.
                using (var _httpClient = new HttpClient())
                {
                    // This must run before the request. Without a base address the relative path
                    // cannot be sent: HttpClient throws InvalidOperationException, which the catch
                    // below turns into false.
                    SetHttpClient(_httpClient);
                    var dataAsString = "/api/user/save-device-token-mobile";
                    HttpResponseMessage result = await _httpClient.PostAsJsonAsync(dataAsString, model);
                    // Only exactly 200 counts as success; a 201, a 204 or any error status all end
                    // in false.
                    if (result.StatusCode == System.Net.HttpStatusCode.OK)
                    {
                        // ReadAsAsync<bool> expects a JSON true or false in the body; a body that
                        // cannot be read as a bool throws and lands in the catch, which also
                        // returns false.
                        return result.Content.ReadAsAsync<bool>().Result;
                    }
                    return false;
                }
            }
            catch (Exception ex)
            {
                // The exception is discarded, so a timeout, DNS failure or bad body all surface to
                // the caller only as false.
                return false;
            }
        }
        #region Common 

        public async Task<bool> RefreshToken()
        {
            var tokenNow = false;

            using (var _httpClient = new HttpClient())
            {

            }
            return tokenNow;
        }

        /// <summary>
        /// Sends the whole list as one JSON array in a single POST to add-order-payment, so the
        /// server accepts or rejects the batch as a unit. An empty list is still sent, as [], and
        /// the server's reply decides the result.
        /// </summary>
        public async Task<bool> Add_Order_Payment(List<OrderPaymentModel> od)
        {
            try
            {
                using (var _httpClient = new HttpClient())
                {
                    SetHttpClient(_httpClient);
                    var dataAsString = "/api/user/add-order-payment";

                    // The path starts with a slash, so it resolves against the scheme and host of
                    // BaseAddress and replaces any path segment the base URL might contain.
                    HttpResponseMessage result = await _httpClient.PostAsJsonAsync(dataAsString, od);
                    if (result.StatusCode == System.Net.HttpStatusCode.OK)
                    {
                        return result.Content.ReadAsAsync<bool>().Result;
                    }
                    return false;
                }
            }
            catch (Exception ex)
            {
                return false;
            }
        }

        /// <summary>
        /// Posts the list as one JSON array to the add-order-shiping route and follows the same
        /// rule: the server's bool on 200, false on any other status or on an exception.
        /// </summary>
        public async Task<bool> Add_Order_Shiping(List<OrderWebOtherModel> od)
        {
            try
            {
                using (var _httpClient = new HttpClient())
                {
                    SetHttpClient(_httpClient);
                    var dataAsString = "/api/user/add-order-shiping";

                    HttpResponseMessage result = await _httpClient.PostAsJsonAsync(dataAsString, od);
                    if (result.StatusCode == System.Net.HttpStatusCode.OK)
                    {
                        return result.Content.ReadAsAsync<bool>().Result;
                    }
                    return false;
                }
            }
            catch (Exception ex)
            {
                return false;
            }
        }

        /// <summary>
        /// Posts a single CartModel to add-order-detail-from-cart. The whole cart travels as one
        /// JSON object, and the result is the server's bool on 200 or false otherwise.
        /// </summary>
        public async Task<bool> Add_Order_Temp(CartModel od)
        {
            try
            {
                using (var _httpClient = new HttpClient())
                {
                    SetHttpClient(_httpClient);
                    var dataAsString = "/api/user/add-order-detail-from-cart";

                    HttpResponseMessage result = await _httpClient.PostAsJsonAsync(dataAsString, od);
                    if (result.StatusCode == System.Net.HttpStatusCode.OK)
                    {
                        return result.Content.ReadAsAsync<bool>().Result;
                    }
                    return false;
                }
            }
            catch (Exception ex)
            {
                return false;
            }
        }

        /// <summary>
        /// Posts one OrderWebOtherModel to add-order-web-other. Add_Order_Shiping takes a list of
        /// the same model type but sends it to a different route.
        /// </summary>
        public async Task<bool> Add_Order_Web_Other(OrderWebOtherModel od)
        {
            try
            {
                using (var _httpClient = new HttpClient())
                {
                    SetHttpClient(_httpClient);
                    var dataAsString = "/api/user/add-order-web-other";

                    HttpResponseMessage result = await _httpClient.PostAsJsonAsync(dataAsString, od);
                    if (result.StatusCode == System.Net.HttpStatusCode.OK)
                    {
                        return result.Content.ReadAsAsync<bool>().Result;
                    }
                    return false;
                }
            }
            catch (Exception ex)
            {
                return false;
            }
        }

        /// <summary>
        /// Posts the wallet request model to request-withdraw-from-wallet. A true result is only
        /// the server's 200 answer; every other status and every exception give false.
        /// </summary>
        public async Task<bool> Add_Request_Wallet(RequestWalletModel rq)
        {
            try
            {
                using (var _httpClient = new HttpClient())
                {
                    SetHttpClient(_httpClient);
                    var dataAsString = "/api/user/request-withdraw-from-wallet";

                    HttpResponseMessage result = await _httpClient.PostAsJsonAsync(dataAsString, rq);
                    if (result.StatusCode == System.Net.HttpStatusCode.OK)
                    {
                        return result.Content.ReadAsAsync<bool>().Result;
                    }
                    return false;
                }
            }
            catch (Exception ex)
            {
                return false;
            }
        }

        /// <summary>
        /// Takes the same RequestWalletModel type as Add_Request_Wallet but posts it to
        /// cancel-request-wallet. The method sends the model as given and adds no identifier of its
        /// own.
        /// </summary>
        public async Task<bool> Cancel_Request(RequestWalletModel rq)
        {
            try
            {
                using (var _httpClient = new HttpClient())
                {
                    SetHttpClient(_httpClient);
                    var dataAsString = "/api/user/cancel-request-wallet";

                    HttpResponseMessage result = await _httpClient.PostAsJsonAsync(dataAsString, rq);
                    if (result.StatusCode == System.Net.HttpStatusCode.OK)
                    {
                        return result.Content.ReadAsAsync<bool>().Result;
                    }
                    return false;
                }
            }
            catch (Exception ex)
            {
                return false;
            }
        }

        /// <summary>
        /// Removes a saved bank entry through a GET, not a DELETE, with the id in the query string.
        /// For example, a bankid of 12 produces the path /api/user/delete-bank?bankid=12. The
        /// result is the server's bool on 200, else false.
        /// </summary>
        public async Task<bool> Delete_BankUser(int bankid)
        {
            try
            {
                using (var _httpClient = new HttpClient())
                {
                    SetHttpClient(_httpClient);

                    // AddQueryString URL-encodes each key and value and appends them after a
                    // question mark, so ids and free text need no manual escaping.
                    var pardams = new Dictionary<string, string>()
                    {
                        {"bankid", bankid.ToString()},
                    };
                    var dataAsString = QueryHelpers.AddQueryString("/api/user/delete-bank", pardams);
                    HttpResponseMessage result = await _httpClient.GetAsync(dataAsString);
                    if (result.StatusCode == System.Net.HttpStatusCode.OK)
                    {
                        return result.Content.ReadAsAsync<bool>().Result;
                    }
                    return false;
                }
            }
            catch (Exception ex)
            {
                return false;
            }
        }

        /// <summary>
        /// Deletes one cart line through a GET. The id goes under the key TempID, so a temp_id of 7
        /// yields /api/user/delete-cart-temp?TempID=7. The result is false for any non-200 status
        /// or exception.
        /// </summary>
        public async Task<bool> Delete_Cart(int temp_id)
        {
            try
            {
                using (var _httpClient = new HttpClient())
                {
                    SetHttpClient(_httpClient);

                    var pardams = new Dictionary<string, string>()
                    {
                        {"TempID", temp_id.ToString()},
                    };
                    var dataAsString = QueryHelpers.AddQueryString("/api/user/delete-cart-temp", pardams);
                    HttpResponseMessage result = await _httpClient.GetAsync(dataAsString);
                    if (result.StatusCode == System.Net.HttpStatusCode.OK)
                    {
                        return result.Content.ReadAsAsync<bool>().Result;
                    }
                    return false;
                }
            }
            catch (Exception ex)
            {
                return false;
            }
        }

        /// <summary>
        /// Fetches the signed-in user's profile; the server identifies the user only by the bearer
        /// token. On failure it returns a new UserModel instead of null, so callers must inspect
        /// its fields to notice that nothing was loaded.
        /// </summary>
        public async Task<UserModel> Get_Account()
        {
            try
            {
                using (var _httpClient = new HttpClient())
                {
                    SetHttpClient(_httpClient);

                    // An empty dictionary leaves the path unchanged, so the request goes to
                    // get-account-info with no query string at all.
                    var pardams = new Dictionary<string, string>()
                    {
                    };
                    var dataAsString = QueryHelpers.AddQueryString("/api/user/get-account-info", pardams);
                    HttpResponseMessage result = await _httpClient.GetAsync(dataAsString);
                    // Both a 401 and any other non-200 status reach the empty UserModel returned
                    // below.
                    if (result.StatusCode != System.Net.HttpStatusCode.Unauthorized)
                    {
                        if (result.StatusCode == System.Net.HttpStatusCode.OK)
                        {
                            return result.Content.ReadAsAsync<UserModel>().Result;
                        }
                    }
                    return new UserModel();
                }
            }
            catch (Exception ex)
            {
                return new UserModel();
            }
        }

        /// <summary>
        /// Lists the bank accounts linked to the current user. There are no query arguments, so the
        /// token alone selects the user. The result is an empty list on any failure, never null.
        /// </summary>
        public async Task<List<AccountBankModel>> Get_AccountBank()
        {
            try
            {
                using (var _httpClient = new HttpClient())
                {
                    SetHttpClient(_httpClient);

                    var pardams = new Dictionary<string, string>()
                    {
                    };
                    var dataAsString = QueryHelpers.AddQueryString("/api/user/get-account-bank", pardams);
                    HttpResponseMessage result = await _httpClient.GetAsync(dataAsString);
                    if (result.StatusCode == System.Net.HttpStatusCode.OK)
                    {
                        return result.Content.ReadAsAsync<List<AccountBankModel>>().Result;
                    }
                    return new List<AccountBankModel>();
                }
            }
            catch (Exception ex)
            {
                return new List<AccountBankModel>();
            }
        }

        /// <summary>
        /// Looks up a user by the given ID, sent under the key ID. A non-200 status, including 401,
        /// or an exception yields an empty UserModel.
        /// </summary>
        public async Task<UserModel> Get_Account_ByID(string ID)
        {
            try
            {
                using (var _httpClient = new HttpClient())
                {
                    SetHttpClient(_httpClient);

                    var pardams = new Dictionary<string, string>()
                    {
                        { "ID", ID }
                    };
                    var dataAsString = QueryHelpers.AddQueryString("/api/user/get-account-info-byid", pardams);
                    HttpResponseMessage result = await _httpClient.GetAsync(dataAsString);
                    if (result.StatusCode != System.Net.HttpStatusCode.Unauthorized)
                    {
                        if (result.StatusCode == System.Net.HttpStatusCode.OK)
                        {
                            return result.Content.ReadAsAsync<UserModel>().Result;
                        }
                    }
                    return new UserModel();
                }
            }
            catch (Exception ex)
            {
                return new UserModel();
            }
        }

        /// <summary>
        /// Reads the bank list from an /api/other/ route. SetHttpClient still adds the bearer
        /// header whenever the session holds a user, so this request is not anonymous when a user
        /// is signed in.
        /// </summary>
        public async Task<List<BankModel>> Get_BankList()
        {
            try
            {
                using (var _httpClient = new HttpClient())
                {
                    SetHttpClient(_httpClient);

                    var pardams = new Dictionary<string, string>()
                    {
                    };
                    var dataAsString = QueryHelpers.AddQueryString("/api/other/bank-list", pardams);
                    HttpResponseMessage result = await _httpClient.GetAsync(dataAsString);
                    if (result.StatusCode == System.Net.HttpStatusCode.OK)
                    {
                        return result.Content.ReadAsAsync<List<BankModel>>().Result;
                    }
                    return new List<BankModel>();
                }
            }
            catch (Exception ex)
            {
                return new List<BankModel>();
            }
        }

        /// <summary>
        /// Builds its client inline instead of calling SetHttpClient. Because the header line sits
        /// outside SetHttpClient's own catch, a null SessionApp.aclog throws NullReferenceException
        /// before any request is sent. The outer catch then returns an empty list.
        /// </summary>
        public async Task<List<OrderTempModel>> Get_Cart()
        {
            try
            {
                using (var _httpClient = new HttpClient())
                {
                    // The base address is set before the header so that an invalid BaseUrl throws
                    // first and also ends in the empty list.
                    _httpClient.BaseAddress = new Uri(Data.Model.SessionApp.BaseUrl);
                    var pardams = new Dictionary<string, string>()
                    {
                    };
                    var dataAsString = QueryHelpers.AddQueryString("/api/user/get-cart", pardams);

                    // DefaultRequestHeaders apply to every request this client sends; here there
                    // is exactly one, the GET below.
                    _httpClient.DefaultRequestHeaders.Add("Authorization", "Bearer " + Data.Model.SessionApp.aclog.AccessToken);
                    HttpResponseMessage result = await _httpClient.GetAsync(dataAsString);
                    if (result.StatusCode != System.Net.HttpStatusCode.Unauthorized)
                    {
                        if (result.StatusCode == System.Net.HttpStatusCode.OK)
                        {
                            return result.Content.ReadAsAsync<List<OrderTempModel>>().Result;
                        }
                    }
                    return new List<OrderTempModel>();
                }
            }
            catch (Exception ex)
            {
                return new List<OrderTempModel>();
            }
        }

        /// <summary>
        /// Posts the chart filter model to get-chart-wallet and returns the list of points on 200.
        /// Like Get_Cart, it sets the base address and header itself, so a null session user ends
        /// in the catch with an empty list and no request.
        /// </summary>
        public async Task<List<ChartWallet>> Get_ChartWallet(ChartWalletUserModel model)
        {
            try
            {
                using (var _httpClient = new HttpClient())
                {
                    _httpClient.BaseAddress = new Uri(Data.Model.SessionApp.BaseUrl);
                    _httpClient.DefaultRequestHeaders.Add("Authorization", "Bearer " + Data.Model.SessionApp.aclog.AccessToken);

                    HttpResponseMessage response = _httpClient.PostAsJsonAsync("/api/user/get-chart-wallet", model).Result;
                    if (response.StatusCode != System.Net.HttpStatusCode.Unauthorized)
                    {
                        if (response.StatusCode == System.Net.HttpStatusCode.OK)
                        {
                            return response.Content.ReadAsAsync<List<ChartWallet>>().Result;
                        }
                    }
                    return new List<ChartWallet>();
                }
            }
            catch (Exception ex)
            {
                return new List<ChartWallet>();
            }
        }

        /// <summary>
        /// Loads the dashboard summary for the token's user. A 401, any other non-200 status or an
        /// exception each return a new DashboardUserModel, so a failed load looks like an empty
        /// dashboard.
        /// </summary>
        public async Task<DashboardUserModel> Get_Dashboard()
        {
            try
            {
                using (var _httpClient = new HttpClient())
                {
                    SetHttpClient(_httpClient);

                    var pardams = new Dictionary<string, string>()
                    {
                    };
                    var dataAsString = QueryHelpers.AddQueryString("/api/user/get-dashboard", pardams);
                    HttpResponseMessage result = await _httpClient.GetAsync(dataAsString);
                    if (result.StatusCode != System.Net.HttpStatusCode.Unauthorized)
                    {
                        if (result.StatusCode == System.Net.HttpStatusCode.OK)
                        {
                            return result.Content.ReadAsAsync<DashboardUserModel>().Result;
                        }
                    }
                    return new DashboardUserModel();
                }
            }
            catch (Exception ex)
            {
                return new DashboardUserModel();
            }
        }

        /// <summary>
        /// Reads a list of payment e-mail entries from the email-payment-elvinex route. It sends no
        /// arguments and returns an empty list on any failure.
        /// </summary>
        public async Task<List<EmailPaymentModel>> Get_Email_PaymentELVINEX()
        {
            try
            {
                using (var _httpClient = new HttpClient())
                {
                    SetHttpClient(_httpClient);

                    var pardams = new Dictionary<string, string>()
                    {
                    };
                    var dataAsString = QueryHelpers.AddQueryString("/api/other/email-payment-elvinex", pardams);
                    HttpResponseMessage result = await _httpClient.GetAsync(dataAsString);
                    if (result.StatusCode == System.Net.HttpStatusCode.OK)
                    {
                        return result.Content.ReadAsAsync<List<EmailPaymentModel>>().Result;
                    }
                    return new List<EmailPaymentModel>();
                }
            }
            catch (Exception ex)
            {
                return new List<EmailPaymentModel>();
            }
        }

        /// <summary>
        /// Pages through notifications. PageNumber and TypeNoti are always sent; the three text
        /// filters are added only when non-empty. For example, PageNumber 2 with KeySearch "abc"
        /// and both dates empty sends only PageNumber, TypeNoti and KeySearch=abc.
        /// </summary>
        public async Task<PageList<NotificationResponseModel>> Get_Notification(NotificationSearchModel Search)
        {
            try
            {
                using (var _httpClient = new HttpClient())
                {
                    SetHttpClient(_httpClient);

                    var pardams = new Dictionary<string, string>()
                    {
                        { "PageNumber", Search.PageNumber.ToString()},
                        { "TypeNoti", Search.TypeNoti.ToString()},
                    };
                    // Null or empty filters are left out, not sent as empty values, so the server
                    // sees them as absent rather than as blank matches.
                    if (!string.IsNullOrEmpty(Search.KeySearch))
                    {
                        pardams.Add("KeySearch", Search.KeySearch);
                    }
                    if (!string.IsNullOrEmpty(Search.DateFrom))
                    {
                        pardams.Add("DateFrom", Search.DateFrom);
                    }
                    if (!string.IsNullOrEmpty(Search.DateTo))
                    {
                        pardams.Add("DateTo", Search.DateTo);
                    }

                    // This route is under get-dashboard-notification, not get-notification-slide;
                    // Get_Notification_Slide returns a flat list from the other route.
                    var dataAsString = QueryHelpers.AddQueryString("/api/user/get-dashboard-notification", pardams);
                    HttpResponseMessage result = await _httpClient.GetAsync(dataAsString);
                    if (result.StatusCode == System.Net.HttpStatusCode.OK)
                    {
                        return result.Content.ReadAsAsync<PageList<NotificationResponseModel>>().Result;
                    }
                    // On failure the caller gets an empty PageList, not null, so paging code can
                    // read it without a null check.
                    return new PageList<NotificationResponseModel>();
                }
            }
            catch (Exception ex)
            {
                return new PageList<NotificationResponseModel>();
            }
        }

        /// <summary>
        /// Pages through orders from get-order. PageNumber is always sent; KeySearch, DateFrom,
        /// DateTo and StatusOrder are sent only when non-empty. For example, PageNumber 1 with
        /// StatusOrder "3" and nothing else produces a query of just PageNumber=1 and
        /// StatusOrder=3.
        /// </summary>
        public async Task<PageList<OrderDHHModel>> Get_OrderExtension(SearchOrderUserModel SearchOrderUser)
        {
            try
            {
                using (var _httpClient = new HttpClient())
                {
                    SetHttpClient(_httpClient);

                    var pardams = new Dictionary<string, string>()
                    {
                        { "PageNumber", SearchOrderUser.PageNumber.ToString()},
                    };
                    if (!string.IsNullOrEmpty(SearchOrderUser.KeySearch))
                    {
                        pardams.Add("KeySearch", SearchOrderUser.KeySearch);
                    }
                    if (!string.IsNullOrEmpty(SearchOrderUser.DateFrom))
                    {
                        pardams.Add("DateFrom", SearchOrderUser.DateFrom);
                    }
                    if (!string.IsNullOrEmpty(SearchOrderUser.DateTo))
                    {
                        pardams.Add("DateTo", SearchOrderUser.DateTo);
                    }
                    if (!string.IsNullOrEmpty(SearchOrderUser.StatusOrder))
                    {
                        pardams.Add("StatusOrder", SearchOrderUser.StatusOrder);
                    }

                    var dataAsString = QueryHelpers.AddQueryString("/api/user/get-order", pardams);
                    HttpResponseMessage result = await _httpClient.GetAsync(dataAsString);
                    if (result.StatusCode == System.Net.HttpStatusCode.OK)
                    {
                        return result.Content.ReadAsAsync<PageList<OrderDHHModel>>().Result;
                    }
                    return new PageList<OrderDHHModel>();
                }
            }
            catch (Exception ex)
            {
                return new PageList<OrderDHHModel>();
            }
        }

        /// <summary>
        /// Loads one order's header from an admin route. Calling ToString on a null order_id throws
        /// NullReferenceException before any request; the catch turns that into a new empty
        /// OrderDHHDetailModel.
        /// </summary>
        public async Task<OrderDHHDetailModel> Get_Order_Detail(string order_id)
        {
            try
            {
                using (var _httpClient = new HttpClient())
                {
                    SetHttpClient(_httpClient);

                    var pardams = new Dictionary<string, string>()
                    {
                        {"order_id", order_id.ToString()}
                    };
                    var dataAsString = QueryHelpers.AddQueryString("/api/admin/order-detail-info", pardams);
                    HttpResponseMessage result = await _httpClient.GetAsync(dataAsString);
                    if (result.StatusCode == System.Net.HttpStatusCode.OK)
                    {
                        return result.Content.ReadAsAsync<OrderDHHDetailModel>().Result;
                    }
                    return new OrderDHHDetailModel();
                }
            }
            catch (Exception ex)
            {
                return new OrderDHHDetailModel();
            }
        }

        /// <summary>
        /// Loads the product lines of an order. OrderType is cast to int, so the enum's numeric
        /// value travels, and an enum member with value 2 is sent as OrderType=2. UIDAction comes
        /// from the session user, so a null SessionApp.aclog throws here and the method returns an
        /// empty list without sending anything.
        /// </summary>
        public async Task<List<OrderDHHDetailProductModel>> Get_Order_Detail_Product(SubmitPaymentModel od)
        {
            try
            {
                using (var _httpClient = new HttpClient())
                {
                    SetHttpClient(_httpClient);

                    var pardams = new Dictionary<string, string>()
                    {
                        {"OrderID", od.OrderID.ToString()},
                        {"OrderType", ((int)od.OrderType).ToString()},
                        {"UIDAction" , Data.Model.SessionApp.aclog.UserID.ToString()},
                    };
                    var dataAsString = QueryHelpers.AddQueryString("/api/admin/order-detail-product", pardams);
                    HttpResponseMessage result = await _httpClient.GetAsync(dataAsString);
                    if (result.StatusCode == System.Net.HttpStatusCode.OK)
                    {
                        return result.Content.ReadAsAsync<List<OrderDHHDetailProductModel>>().Result;
                    }
                    return new List<OrderDHHDetailProductModel>();
                }
            }
            catch (Exception ex)
            {
                return new List<OrderDHHDetailProductModel>();
            }
        }

        /// <summary>
        /// Reads the bill codes of an order from order-detail-get-code-bill. Unlike the
        /// neighbouring methods, order_id is passed as it is, without ToString, and the result is
        /// an empty list on any failure.
        /// </summary>
        public async Task<List<OrderDHHBillOfLadingCodeModel>> Get_List_BillCode(string order_id)
        {
            try
            {
                using (var _httpClient = new HttpClient())
                {
                    SetHttpClient(_httpClient);

                    var pardams = new Dictionary<string, string>()
                    {
                        {"order_id", order_id}
                    };
                    var dataAsString = QueryHelpers.AddQueryString("/api/admin/order-detail-get-code-bill", pardams);
                    HttpResponseMessage result = await _httpClient.GetAsync(dataAsString);
                    if (result.StatusCode == System.Net.HttpStatusCode.OK)
                    {
                        return result.Content.ReadAsAsync<List<OrderDHHBillOfLadingCodeModel>>().Result;
                    }
                    return new List<OrderDHHBillOfLadingCodeModel>();
                }
            }
            catch (Exception ex)
            {
                return new List<OrderDHHBillOfLadingCodeModel>();
            }
        }

        /// <summary>
        /// Reads an order's status history. The type_order enum is sent as its integer value, so
        /// renumbering OrderEnum changes what the server receives.
        /// </summary>
        public async Task<List<OrderDHHStatusModel>> Get_Time_Line(string order_id, OrderEnum type_order)
        {
            try
            {
                using (var _httpClient = new HttpClient())
                {
                    SetHttpClient(_httpClient);

                    // Both keys are always present; ToString on a null order_id throws before the
                    // request and leads to the empty list in the catch.
                    var pardams = new Dictionary<string, string>()
                    {
                        {"order_id", order_id.ToString()},
                        {"type_order", ((int)type_order).ToString()}
                    };
                    var dataAsString = QueryHelpers.AddQueryString("/api/admin/order-time-line", pardams);
                    HttpResponseMessage result = await _httpClient.GetAsync(dataAsString);
                    if (result.StatusCode == System.Net.HttpStatusCode.OK)
                    {
                        return result.Content.ReadAsAsync<List<OrderDHHStatusModel>>().Result;
                    }
                    return new List<OrderDHHStatusModel>();
                }
            }
            catch (Exception ex)
            {
                return new List<OrderDHHStatusModel>();
            }
        }


        /// <summary>
        /// Posts a note model to the admin insert-note route. Get_List_Note reads the notes from a
        /// different route. The result is the server's bool on 200, else false.
        /// </summary>
        public async Task<bool> Insert_Note(OrderDHHChatModel note)
        {
            try
            {
                using (var _httpClient = new HttpClient())
                {
                    SetHttpClient(_httpClient);

                    var dataAsString = "/api/admin/order-detail-insert-note";

                    HttpResponseMessage result = await _httpClient.PostAsJsonAsync(dataAsString, note);
                    if (result.StatusCode == System.Net.HttpStatusCode.OK)
                    {
                        return result.Content.ReadAsAsync<bool>().Result;
                    }
                    return false;
                }
            }
            catch (Exception ex)
            {
                return false;
            }
        }


        /// <summary>
        /// Fetches the notes of an order. All three arguments are strings that are always sent; if
        /// any of them is null, its ToString call throws and the method returns an empty list.
        /// </summary>
        public async Task<List<OrderDHHChatModel>> Get_List_Note(string order_id, string type, string type_order)
        {
            try
            {
                using (var _httpClient = new HttpClient())
                {
                    SetHttpClient(_httpClient);

                    var pardams = new Dictionary<string, string>()
                    {
                        {"order_id", order_id.ToString()},
                        {"type", type.ToString()},
                        {"type_order", type_order.ToString()},
                    };
                    var dataAsString = QueryHelpers.AddQueryString("/api/admin/order-detail-note", pardams);
                    HttpResponseMessage result = await _httpClient.GetAsync(dataAsString);
                    if (result.StatusCode == System.Net.HttpStatusCode.OK)
                    {
                        return result.Content.ReadAsAsync<List<OrderDHHChatModel>>().Result;
                    }
                    return new List<OrderDHHChatModel>();
                }
            }
            catch (Exception ex)
            {
                return new List<OrderDHHChatModel>();
            }
        }

        /// <summary>
        /// Pages through payment orders with the same four optional filters as Get_OrderExtension,
        /// sent to get-order-payment. Empty filters are omitted, and any failure yields an empty
        /// PageList.
        /// </summary>
        public async Task<PageList<OrderTTHModel>> Get_OrderPayment(SearchOrderUserModel SearchOrderUser)
        {
            try
            {
                using (var _httpClient = new HttpClient())
                {
                    SetHttpClient(_httpClient);

                    var pardams = new Dictionary<string, string>()
                    {
                        { "PageNumber", SearchOrderUser.PageNumber.ToString()},
                    };
                    if (!string.IsNullOrEmpty(SearchOrderUser.KeySearch))
                    {
                        pardams.Add("KeySearch", SearchOrderUser.KeySearch);
                    }
                    if (!string.IsNullOrEmpty(SearchOrderUser.DateFrom))
                    {
                        pardams.Add("DateFrom", SearchOrderUser.DateFrom);
                    }
                    if (!string.IsNullOrEmpty(SearchOrderUser.DateTo))
                    {
                        pardams.Add("DateTo", SearchOrderUser.DateTo);
                    }
                    if (!string.IsNullOrEmpty(SearchOrderUser.StatusOrder))
                    {
                        pardams.Add("StatusOrder", SearchOrderUser.StatusOrder);
                    }

                    var dataAsString = QueryHelpers.AddQueryString("/api/user/get-order-payment", pardams);
                    HttpResponseMessage result = await _httpClient.GetAsync(dataAsString);
                    if (result.StatusCode == System.Net.HttpStatusCode.OK)
                    {
                        return result.Content.ReadAsAsync<PageList<OrderTTHModel>>().Result;
                    }
                    return new PageList<OrderTTHModel>();
                }
            }
            catch (Exception ex)
            {
                return new PageList<OrderTTHModel>();
            }
        }
        /// <summary>
        /// Lists the detail lines of one payment order. Note that the query key is OrderIDTTH,
        /// which differs from the parameter's name; the key is what the server receives, so it must
        /// not be renamed to match the parameter.
        /// </summary>
        public async Task<List<OrderPaymentDetailModel>> Get_OrderPayment_Detail(string OrderTTHID)
        {
            try
            {
                using (var _httpClient = new HttpClient())
                {
                    SetHttpClient(_httpClient);

                    var pardams = new Dictionary<string, string>()
                    {
                        { "OrderIDTTH", OrderTTHID },
                    };
                    var dataAsString = QueryHelpers.AddQueryString("/api/user/get-order-payment-detail", pardams);

                    HttpResponseMessage result = await _httpClient.GetAsync(dataAsString);
                    if (result.StatusCode == System.Net.HttpStatusCode.OK)
                    {
                        return result.Content.ReadAsAsync<List<OrderPaymentDetailModel>>().Result;
                    }
                    return new List<OrderPaymentDetailModel>();
                }
            }
            catch (Exception ex)
            {
                return new List<OrderPaymentDetailModel>();
            }
        }

        /// <summary>
        /// Loads one payment order's header from the admin order-tth-info route. The id is sent
        /// under order_id, the same key the order-detail routes use.
        /// </summary>
        public async Task<OrderTTHModel> Get_Order_Payment_Info(string OrderTTHID)
        {
            try
            {
                using (var _httpClient = new HttpClient())
                {
                    SetHttpClient(_httpClient);

                    var pardams = new Dictionary<string, string>()
                    {
                        { "order_id", OrderTTHID },
                    };
                    var dataAsString = QueryHelpers.AddQueryString("/api/admin/order-tth-info", pardams);

                    HttpResponseMessage result = await _httpClient.GetAsync(dataAsString);
                    if (result.StatusCode == System.Net.HttpStatusCode.OK)
                    {
                        return result.Content.ReadAsAsync<OrderTTHModel>().Result;
                    }
                    return new OrderTTHModel();
                }
            }
            catch (Exception ex)
            {
                return new OrderTTHModel();
            }
        }


        /// <summary>
        /// Pages through shipping orders. It takes the same filters as Get_OrderExtension plus
        /// StockStartID and StockEndID, each sent only when non-empty. For example, PageNumber 1
        /// with StockStartID "1" and StockEndID "3" and nothing else sends exactly those three
        /// keys.
        /// </summary>
        public async Task<PageList<OrderTransportModel>> Get_OrderShip(SearchOrderUserModel SearchOrderUser)
        {
            try
            {
                using (var _httpClient = new HttpClient())
                {
                    SetHttpClient(_httpClient);

                    var pardams = new Dictionary<string, string>()
                    {
                        { "PageNumber", SearchOrderUser.PageNumber.ToString()},
                    };

                    if (!string.IsNullOrEmpty(SearchOrderUser.KeySearch))
                    {
                        pardams.Add("KeySearch", SearchOrderUser.KeySearch);
                    }
                    if (!string.IsNullOrEmpty(SearchOrderUser.DateFrom))
                    {
                        pardams.Add("DateFrom", SearchOrderUser.DateFrom);
                    }
                    if (!string.IsNullOrEmpty(SearchOrderUser.DateTo))
                    {
                        pardams.Add("DateTo", SearchOrderUser.DateTo);
                    }
                    if (!string.IsNullOrEmpty(SearchOrderUser.StatusOrder))
                    {
                        pardams.Add("StatusOrder", SearchOrderUser.StatusOrder);
                    }
                    if (!string.IsNullOrEmpty(SearchOrderUser.StockStartID))
                    {
                        pardams.Add("StockStartID", SearchOrderUser.StockStartID);
                    }
                    if (!string.IsNullOrEmpty(SearchOrderUser.StockEndID))
                    {
                        pardams.Add("StockEndID", SearchOrderUser.StockEndID);
                    }

                    var dataAsString = QueryHelpers.AddQueryString("/api/user/get-order-ship", pardams);
                    HttpResponseMessage result = await _httpClient.GetAsync(dataAsString);
                    if (result.StatusCode == System.Net.HttpStatusCode.OK)
                    {
                        return result.Content.ReadAsAsync<PageList<OrderTransportModel>>().Result;
                    }
                    return new PageList<OrderTransportModel>();
                }
            }
            catch (Exception ex)
            {
                return new PageList<OrderTransportModel>();
            }
        }

        /// <summary>
        /// Lists the current user's wallet requests. There are no arguments, so the token alone
        /// selects the user. Failures return an empty list.
        /// </summary>
        public async Task<List<RequestWalletModel>> Get_Request_Wallet()
        {
            try
            {
                using (var _httpClient = new HttpClient())
                {
                    SetHttpClient(_httpClient);

                    var pardams = new Dictionary<string, string>()
                    {
                    };
                    var dataAsString = QueryHelpers.AddQueryString("/api/user/get-request-wallet", pardams);
                    HttpResponseMessage result = await _httpClient.GetAsync(dataAsString);
                    if (result.StatusCode == System.Net.HttpStatusCode.OK)
                    {
                        return result.Content.ReadAsAsync<List<RequestWalletModel>>().Result;
                    }
                    return new List<RequestWalletModel>();
                }
            }
            catch (Exception ex)
            {
                return new List<RequestWalletModel>();
            }
        }

        /// <summary>
        /// Reads the list of stores from stock-store. Its entries can supply the StockStartID and
        /// StockEndID values that Get_OrderShip takes as strings.
        /// </summary>
        public async Task<List<StoreModel>> Get_StockList()
        {
            try
            {
                using (var _httpClient = new HttpClient())
                {
                    SetHttpClient(_httpClient);
                    var pardams = new Dictionary<string, string>()
                    {
                    };
                    var dataAsString = QueryHelpers.AddQueryString("/api/other/stock-store", pardams);
                    HttpResponseMessage result = await _httpClient.GetAsync(dataAsString);
                    if (result.StatusCode == System.Net.HttpStatusCode.OK)
                    {
                        return result.Content.ReadAsAsync<List<StoreModel>>().Result;
                    }
                    return new List<StoreModel>();
                }
            }
            catch (Exception ex)
            {
                return new List<StoreModel>();
            }
        }

        /// <summary>
        /// Pages through wallet transactions. Both keys are always sent, with Type cast to int; for
        /// example, page 3 of an enum member whose value is 1 sends PageNumber=3 and Type=1.
        /// </summary>
        public async Task<PageList<TransactionHistoryModel>> Get_Transaction_Wallet(SearchTransactionModel Transaction)
        {
            try
            {
                using (var _httpClient = new HttpClient())
                {
                    SetHttpClient(_httpClient);

                    var pardams = new Dictionary<string, string>()
                    {
                        { "PageNumber", Transaction.PageNumber.ToString()},
                        { "Type", ((int)Transaction.Type).ToString()},
                    };
                    var dataAsString = QueryHelpers.AddQueryString("/api/user/get-transaction-wallet", pardams);
                    HttpResponseMessage result = await _httpClient.GetAsync(dataAsString);
                    if (result.StatusCode == System.Net.HttpStatusCode.OK)
                    {
                        return result.Content.ReadAsAsync<PageList<TransactionHistoryModel>>().Result;
                    }
                    return new PageList<TransactionHistoryModel>();
                }
            }
            catch (Exception ex)
            {
                return new PageList<TransactionHistoryModel>();
            }
        }

        /// <summary>
        /// Links a bank account through a GET. The bank id, account number and holder name all
        /// travel in the query string, and AddQueryString escapes spaces and non-ASCII characters
        /// in them. The result is the server's bool on 200, else false.
        /// </summary>
        public async Task<bool> Insert_BankUser(int bankid, string number, string name)
        {
            try
            {
                using (var _httpClient = new HttpClient())
                {
                    SetHttpClient(_httpClient);

                    var pardams = new Dictionary<string, string>()
                    {
                        {"bankid", bankid.ToString()},
                        { "number", number},
                        { "name", name},
                    };
                    var dataAsString = QueryHelpers.AddQueryString("/api/user/add-bank", pardams);
                    HttpResponseMessage result = await _httpClient.GetAsync(dataAsString);
                    if (result.StatusCode == System.Net.HttpStatusCode.OK)
                    {
                        return result.Content.ReadAsAsync<bool>().Result;
                    }
                    return false;
                }
            }
            catch (Exception ex)
            {
                return false;
            }
        }

        /// <summary>
        /// Signs in with a user name and password sent as query parameters, plus a fixed From value
        /// of AppMobile. It does not call SetHttpClient, so no bearer header is sent and sign-in
        /// works before any token exists. It returns the parsed UserModel on 200 and an empty one
        /// otherwise.
        /// </summary>
        public async Task<UserModel> Login(string Username, string Password)
        {
            try
            {
                using (var _httpClient = new HttpClient())
                {
                    // If BaseUrl is null or not an absolute URI, the Uri constructor throws and
                    // the catch returns an empty UserModel.
                    _httpClient.BaseAddress = new Uri(Data.Model.SessionApp.BaseUrl);

                    var pardams = new Dictionary<string, string>()
                    {
                        {"UserName" , Username },
                        {"Password" , Password },
                        {"From" , "AppMobile" },
                    };
                    var url = QueryHelpers.AddQueryString("/api/elvinex/login", pardams);
                    HttpResponseMessage response = await _httpClient.GetAsync(url);
                    if (response.StatusCode == System.Net.HttpStatusCode.OK)
                    {
                        var result = await _httpClient.GetFromJsonAsync<UserModel>(url);
                        _httpClient.DefaultRequestHeaders.Authorization =
                           new System.Net.Http.Headers.AuthenticationHeaderValue("Bearer", result.TokenJwt);
                        return result;
                    }
                    return new UserModel();
                }
            }
            catch (Exception ex)
            {
                return new UserModel();
            }
        }

        /// <summary>
        /// Asks the exchange-rate route to convert Amount and returns the resulting decimal. TypeID
        /// defaults to UyQuyen when omitted. A failure returns 0, so a real zero result cannot be
        /// told apart from a failed call.
        /// </summary>
        public async Task<decimal> Ti_Gia(int Type, decimal Amount, ExchangeRateTypePaymentEnum TypeID = ExchangeRateTypePaymentEnum.UyQuyen)
        {
            try
            {
                using (var _httpClient = new HttpClient())
                {
                    SetHttpClient(_httpClient);
                    // Note that TypeID.ToString() sends the enum member's name, for example
                    // UyQuyen for the default, whereas other methods here cast enums to int before
                    // sending them.
                    var pardams = new Dictionary<string, string>()
                    {
                        {"Type" , Type.ToString() },
                        {"Amount" , Amount.ToString() },
                        {"TypeId" , TypeID.ToString() },
                    };
                    var url = QueryHelpers.AddQueryString("/api/other/exchange-rate", pardams);
                    HttpResponseMessage response = await _httpClient.GetAsync(url);
                    if (response.StatusCode == System.Net.HttpStatusCode.OK)
                    {
                        return response.Content.ReadAsAsync<decimal>().Result;
                    }
                    return 0;
                }
            }
            catch (Exception ex)
            {
                return 0;
            }
        }

        /// <summary>
        /// Looks up tracking entries for a code, sent under the key Code. The code is URL-encoded
        /// in the query, and the method returns an empty list on any failure.
        /// </summary>
        public async Task<List<TrackingCodeModel>> TrackingCode(string code)
        {
            try
            {
                using (var _httpClient = new HttpClient())
                {
                    SetHttpClient(_httpClient);
                    var pardams = new Dictionary<string, string>()
                    {
                        {"Code" , code},
                    };
                    var url = QueryHelpers.AddQueryString("/api/other/tracking", pardams);
                    HttpResponseMessage response = await _httpClient.GetAsync(url);
                    if (response.StatusCode == System.Net.HttpStatusCode.OK)
                    {
                        return response.Content.ReadAsAsync<List<TrackingCodeModel>>().Result;
                    }
                    return new List<TrackingCodeModel>();
                }
            }
            catch (Exception ex)
            {
                return new List<TrackingCodeModel>();
            }
        }

        /// <summary>
        /// Reads the bank account list from get-bank-account-evvevik. It sends no arguments and
        /// returns an empty list when the status is not 200 or an exception occurs.
        /// </summary>
        public async Task<List<AccountBankEvveVikModel>> Get_AccountBankEvveVik()
        {
            try
            {
                using (var _httpClient = new HttpClient())
                {
                    SetHttpClient(_httpClient);
                    var pardams = new Dictionary<string, string>()
                    {
                    };
                    var dataAsString = QueryHelpers.AddQueryString("/api/other/get-bank-account-evvevik", pardams);
                    HttpResponseMessage result = await _httpClient.GetAsync(dataAsString);
                    if (result.StatusCode == System.Net.HttpStatusCode.OK)
                    {
                        return result.Content.ReadAsAsync<List<AccountBankEvveVikModel>>().Result;
                    }
                    return new List<AccountBankEvveVikModel>();
                }
            }
            catch (Exception ex)
            {
                return new List<AccountBankEvveVikModel>();
            }
        }

        /// <summary>
        /// Reads a single EvveVikModel from the evvevik route and returns a new empty one on
        /// failure, so callers must check its fields to detect a failed load.
        /// </summary>
        public async Task<EvveVikModel> Get_Info_EvveVik()
        {
            try
            {
                using (var _httpClient = new HttpClient())
                {
                    SetHttpClient(_httpClient);

                    var pardams = new Dictionary<string, string>()
                    {
                    };
                    var dataAsString = QueryHelpers.AddQueryString("/api/other/evvevik", pardams);
                    HttpResponseMessage result = await _httpClient.GetAsync(dataAsString);
                    if (result.StatusCode == System.Net.HttpStatusCode.OK)
                    {
                        return result.Content.ReadAsAsync<EvveVikModel>().Result;
                    }
                    return new EvveVikModel();
                }
            }
            catch (Exception ex)
            {
                return new EvveVikModel();
            }
        }

        /// <summary>
        /// Posts the full UserModel to update-profile, so every field in the passed model is sent,
        /// not only the changed ones. The result is the server's bool on 200, else false.
        /// </summary>
        public async Task<bool> Update_Account(UserModel aclog)
        {
            try
            {
                using (var _httpClient = new HttpClient())
                {
                    SetHttpClient(_httpClient);

                    var dataAsString = "/api/user/update-profile";

                    HttpResponseMessage result = await _httpClient.PostAsJsonAsync(dataAsString, aclog);
                    if (result.StatusCode == System.Net.HttpStatusCode.OK)
                    {
                        return result.Content.ReadAsAsync<bool>().Result;
                    }
                    return false;
                }
            }
            catch (Exception ex)
            {
                return false;
            }
        }
        #endregion


        #region Common Private

        /// <summary>
        /// Prepares a fresh client: it sets the base address from the session and adds a bearer
        /// Authorization header built from the session token. Callers ignore the return value and
        /// rely on this mutation. If reading aclog.AccessToken throws because aclog is null, the
        /// catch returns the client with a base address but no header, so the call is sent
        /// unauthenticated instead of failing here.
        /// </summary>
        HttpClient SetHttpClient(HttpClient _httpClient)
        {
            try
            {
                // If BaseUrl itself is invalid, this line throws, the catch repeats the same
                // assignment and throws again, and the exception reaches the caller's own try
                // block, which returns its fallback.
                _httpClient.BaseAddress = new Uri(Data.Model.SessionApp.BaseUrl);
                // The header value is "Bearer " joined with the stored token; on a fresh client,
                // Add leaves exactly one Authorization header.
                _httpClient.DefaultRequestHeaders.Add("Authorization", "Bearer " + Data.Model.SessionApp.aclog.AccessToken);

                return _httpClient;
            }
            catch (Exception ex)
            {
                // Setting BaseAddress a second time is allowed because no request has been sent
                // yet on this client.
                _httpClient.BaseAddress = new Uri(Data.Model.SessionApp.BaseUrl);
                return _httpClient;
            }

        }

        /// <summary>
        /// Posts the payment model to the admin order-payment-order route. The same
        /// SubmitPaymentModel type also drives Get_Order_Detail_Product. The result is the server's
        /// bool on 200, else false.
        /// </summary>
        public async Task<bool> PaymentOrder(SubmitPaymentModel model)
        {
            try
            {
                using (var _httpClient = new HttpClient())
                {
                    SetHttpClient(_httpClient);

                    var dataAsString = "/api/admin/order-payment-order";

                    HttpResponseMessage result = await _httpClient.PostAsJsonAsync(dataAsString, model);
                    if (result.StatusCode == System.Net.HttpStatusCode.OK)
                    {
                        return result.Content.ReadAsAsync<bool>().Result;
                    }
                    return false;
                }
            }
            catch (Exception ex)
            {
                return false;
            }
        }

        /// <summary>
        /// Fetches the top posts. Count and CategoryID are strings, sent as given under those keys.
        /// The route has no user, other or admin segment, but it still carries the bearer header
        /// when the session holds a user.
        /// </summary>
        public async Task<List<PageContentModel>> Get_NewTop(string Count, string CategoryID)
        {
            try
            {
                using (var _httpClient = new HttpClient())
                {
                    SetHttpClient(_httpClient);

                    var pardams = new Dictionary<string, string>()
                    {
                        {"Count", Count},
                        {"CategoryID", CategoryID},
                    };
                    var dataAsString = QueryHelpers.AddQueryString("/api/outsite-get-blog-top", pardams);
                    HttpResponseMessage result = await _httpClient.GetAsync(dataAsString);
                    if (result.StatusCode == System.Net.HttpStatusCode.OK)
                    {
                        return result.Content.ReadAsAsync<List<PageContentModel>>().Result;
                    }
                    return new List<PageContentModel>();
                }
            }
            catch (Exception ex)
            {
                return new List<PageContentModel>();
            }
        }
        /// <summary>
        /// Calls read-all-notification through a GET with no arguments, so the token alone decides
        /// whose notifications are marked. An exception yields false.
        /// </summary>
        public async Task<bool> ReadAllNotify()
        {
            try
            {
                using (var _httpClient = new HttpClient())
                {
                    SetHttpClient(_httpClient);
                    var pardams = new Dictionary<string, string>()
                    {
                    };
                    var dataAsString = QueryHelpers.AddQueryString("/api/admin/account/read-all-notification", pardams);
                    HttpResponseMessage result = await _httpClient.GetAsync(dataAsString);
                    if (result.StatusCode == System.Net.HttpStatusCode.OK)
                    {
                        return result.Content.ReadAsAsync<bool>().Result;
                    }
                    return true;
                }
            }
            catch (Exception ex)
            {
                return false;
            }
        }

        /// <summary>
        /// Posts the update model to confirm-order-tth and returns the server's bool on 200. Any
        /// other status or an exception yields false.
        /// </summary>
        public async Task<bool> Update_Status_OrderTTH(UpdateOrderTTHModel model)
        {
            try
            {
                using (var _httpClient = new HttpClient())
                {
                    SetHttpClient(_httpClient);

                    var dataAsString = "/api/user/confirm-order-tth";

                    HttpResponseMessage result = await _httpClient.PostAsJsonAsync(dataAsString, model);
                    if (result.StatusCode == System.Net.HttpStatusCode.OK)
                    {
                        return result.Content.ReadAsAsync<bool>().Result;
                    }
                    return false;
                }
            }
            catch (Exception ex)
            {
                return false;
            }
        }


        /// <summary>
        /// Confirms or cancels an order depending on the model's isConfirm flag: true posts to
        /// order-confirm-order, false to order-cancel-order. Both branches send the same body and
        /// handle the result the same way.
        /// </summary>
        public async Task<bool> Cancel_Confirm_Order(CancelOrderModel od)
        {
            try
            {
                using (var _httpClient = new HttpClient())
                {
                    SetHttpClient(_httpClient);

                    if (od.isConfirm)
                    {
                        var dataAsString = "/api/admin/order-confirm-order";
                        HttpResponseMessage result = await _httpClient.PostAsJsonAsync(dataAsString, od);
                        if (result.StatusCode == System.Net.HttpStatusCode.OK)
                        {
                            return result.Content.ReadAsAsync<bool>().Result;
                        }
                        return false;
                    }
                    else
                    {
                        var dataAsString = "/api/admin/order-cancel-order";
                        HttpResponseMessage result = await _httpClient.PostAsJsonAsync(dataAsString, od);
                        if (result.StatusCode == System.Net.HttpStatusCode.OK)
                        {
                            return result.Content.ReadAsAsync<bool>().Result;
                        }
                        return false;
                    }
                }
            }
            catch (Exception ex)
            {
                return false;
            }
        }


        /// <summary>
        /// Posts the product list to order-send-feed-back in one request, as a JSON array. The
        /// result is false for any non-200 status or exception.
        /// </summary>
        public async Task<bool> Send_Feedback_Order(List<OrderDHHDetailProductModel> pr)
        {
            try
            {
                using (var _httpClient = new HttpClient())
                {
                    SetHttpClient(_httpClient);

                    var dataAsString = "/api/admin/order-send-feed-back";

                    HttpResponseMessage result = await _httpClient.PostAsJsonAsync(dataAsString, pr);
                    if (result.StatusCode == System.Net.HttpStatusCode.OK)
                    {
                        return result.Content.ReadAsAsync<bool>().Result;
                    }
                    return false;
                }
            }
            catch (Exception ex)
            {
                return false;
            }
        }

        /// <summary>
        /// Posts the registration model and returns the RegisterStatusEnum value from the 200 body.
        /// It goes through SetHttpClient, so a session without a user reaches the catch there and
        /// registers without a header. Any failure returns KhongThanhCong.
        /// </summary>
        public async Task<RegisterStatusEnum> Register(UserModel register)
        {
            try
            {
                using (var _httpClient = new HttpClient())
                {
                    SetHttpClient(_httpClient);
                    var dataAsString = "/api/elvinex/register";
                    HttpResponseMessage result = await _httpClient.PostAsJsonAsync(dataAsString, register);
                    if (result.StatusCode == System.Net.HttpStatusCode.OK)
                    {
                        return result.Content.ReadAsAsync<RegisterStatusEnum>().Result;
                    }
                    return RegisterStatusEnum.KhongThanhCong;
                }
            }
            catch (Exception ex)
            {
                return RegisterStatusEnum.KhongThanhCong;
            }
        }

        /// <summary>
        /// Sends the user name as a query parameter to forgot-password and returns the server's
        /// bool on 200; an exception yields false.
        /// </summary>
        public async Task<bool> ForgotPassword(string Username)
        {
            try
            {
                using (var _httpClient = new HttpClient())
                {
                    SetHttpClient(_httpClient);
                    var pardams = new Dictionary<string, string>()
                    {
                        {"UserName" , Username },
                    };
                    var url = QueryHelpers.AddQueryString("/api/elvinex/forgot-password", pardams);
                    HttpResponseMessage result = await _httpClient.GetAsync(url);
                    if (result.StatusCode == System.Net.HttpStatusCode.OK)
                    {
                        return result.Content.ReadAsAsync<bool>().Result;
                    }
                    return true;
                }
            }
            catch (Exception ex)
            {
                return false;
            }
        }

        /// <summary>
        /// Posts the change-password model to change-password and returns the server's bool on 200,
        /// or false on any other status or an exception.
        /// </summary>
        public async Task<bool> ChangePassword(VerifyChangePasswordModel model)
        {
            try
            {
                using (var _httpClient = new HttpClient())
                {
                    SetHttpClient(_httpClient);
                    string data = "/api/elvinex/change-password";
                    HttpResponseMessage response = await _httpClient.PostAsJsonAsync(data, model);
                    if (response.StatusCode == System.Net.HttpStatusCode.OK)
                    {
                        await response.Content.ReadAsStringAsync();
                        return response.Content.ReadAsAsync<bool>().Result;
                    }
                    return false;
                }
            }
            catch (Exception ex)
            {
                return false;
            }
        }




        /// <summary>
        /// Posts the fee check model and returns the FeeShipModel from the server. On failure it
        /// returns a new empty FeeShipModel, so callers must not read its values as a real fee.
        /// </summary>
        public async Task<FeeShipModel> CheckFeeShip(CheckFeeShipModel model)
        {
            try
            {
                using (var _httpClient = new HttpClient())
                {
                    SetHttpClient(_httpClient);
                    var dataAsString = "/api/other/check-fee-ship";
                    HttpResponseMessage result = await _httpClient.PostAsJsonAsync(dataAsString, model);
                    if (result.StatusCode == System.Net.HttpStatusCode.OK)
                    {
                        return result.Content.ReadAsAsync<FeeShipModel>().Result;
                    }
                    return new FeeShipModel();
                }
            }
            catch (Exception ex)
            {
                return new FeeShipModel();
            }
        }

        /// <summary>
        /// Calls delete-account through a GET with no arguments, so the only thing naming the
        /// account is the bearer token added by SetHttpClient. The result is the server's bool on
        /// 200, else false.
        /// </summary>
        public async Task<bool> DeleteAccount()
        {
            try
            {
                using (var _httpClient = new HttpClient())
                {
                    SetHttpClient(_httpClient);
                    var pardams = new Dictionary<string, string>()
                    {
                    };
                    var dataAsString = QueryHelpers.AddQueryString("/api/user/delete-account", pardams);
                    HttpResponseMessage result = await _httpClient.GetAsync(dataAsString);
                    if (result.StatusCode == System.Net.HttpStatusCode.OK)
                    {
                        return result.Content.ReadAsAsync<bool>().Result;
                    }
                    return false;
                }
            }
            catch (Exception ex)
            {
                return false;
            }
        }

        /// <summary>
        /// Posts the search request to search-product-one-bound and returns the parsed RootSearch
        /// on 200. Any failure yields a new empty RootSearch rather than null.
        /// </summary>
        public async Task<RootSearch> SearchProduction(SearchRequestModel model)
        {
            try
            {
                using (var _httpClient = new HttpClient())
                {
                    SetHttpClient(_httpClient);

                    var url = "/api/admin/ecommerce/search-product-one-bound";
                    HttpResponseMessage result = await _httpClient.PostAsJsonAsync(url, model);
                    if (result.StatusCode == System.Net.HttpStatusCode.OK)
                    {
                        return result.Content.ReadAsAsync<RootSearch>().Result;
                    }
                    return new RootSearch();
                }
            }
            catch (Exception ex)
            {
                return new RootSearch();
            }
        }

        /// <summary>
        /// Posts the product request to detail-product-one-bound and returns the parsed RootDetail,
        /// or a new empty one on any failure.
        /// </summary>
        public async Task<RootDetail> ProductionDetail(ProductDetailRequestModel model)
        {
            try
            {
                using (var _httpClient = new HttpClient())
                {
                    SetHttpClient(_httpClient);

                    var url = "/api/admin/ecommerce/detail-product-one-bound";
                    HttpResponseMessage result = await _httpClient.PostAsJsonAsync(url, model);
                    if (result.StatusCode == System.Net.HttpStatusCode.OK)
                    {
                        return result.Content.ReadAsAsync<RootDetail>().Result;
                    }
                    return new RootDetail();
                }
            }
            catch (Exception ex)
            {
                return new RootDetail();
            }
        }

        /// <summary>
        /// Posts the list of cart lines to add-order-from-mobile as one JSON array. The result is
        /// the server's bool on 200, else false.
        /// </summary>
        public async Task<bool> AddCart(List<DetailTempCartModel> model)
        {
            try
            {
                using (var _httpClient = new HttpClient())
                {
                    SetHttpClient(_httpClient);

                    var url = "/api/user/add-order-from-mobile";
                    HttpResponseMessage result = await _httpClient.PostAsJsonAsync(url, model);
                    if (result.StatusCode == System.Net.HttpStatusCode.OK)
                    {
                        return result.Content.ReadAsAsync<bool>().Result;
                    }
                    return false;
                }
            }
            catch (Exception ex)
            {
                return false;
            }
        }

        /// <summary>
        /// Posts the amount as a bare JSON number, so 50000 is sent as the body 50000, to
        /// request-add-money-viet-qr. It returns the response text as it is, without JSON parsing,
        /// and returns "" on any failure.
        /// </summary>
        public async Task<string> Request9Pay(int amount)
        {
            try
            {
                using (var _httpClient = new HttpClient())
                {
                    SetHttpClient(_httpClient);

                    var url = "/api/user/request-add-money-viet-qr";
                    HttpResponseMessage result = await _httpClient.PostAsJsonAsync(url, amount);
                    if (result.StatusCode == System.Net.HttpStatusCode.OK)
                    {
                        return result.Content.ReadAsStringAsync().Result;
                    }
                    return "";
                }
            }
            catch (Exception ex)
            {
                return "";
            }
        }
        /// <summary>
        /// Makes no HTTP call; it only stores the token in the session that every other method
        /// reads. It creates the session user first when none exists, so later SetHttpClient calls
        /// find aclog. It returns whether the token is non-empty, but a null or empty token is
        /// still stored over the previous one.
        /// </summary>
        public async Task<bool> SetRequestHeaders(string token)
        {
            if (Data.Model.SessionApp.aclog == null)
            {
                Data.Model.SessionApp.aclog = new Data.Model.SessionApp.User();
            }
            Data.Model.SessionApp.aclog.AccessToken = token;
            return !string.IsNullOrEmpty(token);
        }

        /// <summary>
        /// Saves a voucher through a GET, with the id under the key VoucherID; a voucherid of 5
        /// yields /api/user/save-voucher?VoucherID=5. The result is the server's bool on 200, else
        /// false.
        /// </summary>
        public async Task<bool> Save_Voucher(int voucherid)
        {
            try
            {
                using (var _httpClient = new HttpClient())
                {
                    SetHttpClient(_httpClient);
                    var pardams = new Dictionary<string, string>()
                    {
                        {"VoucherID", voucherid.ToString()},
                    };
                    var dataAsString = QueryHelpers.AddQueryString("/api/user/save-voucher", pardams);
                    HttpResponseMessage result = await _httpClient.GetAsync(dataAsString);
                    if (result.StatusCode == System.Net.HttpStatusCode.OK)
                    {
                        return result.Content.ReadAsAsync<bool>().Result;
                    }
                    return false;
                }
            }
            catch (Exception ex)
            {
                return false;
            }
        }

        /// <summary>
        /// Reads the deposit percentage as a decimal from percent-deposit. A failure returns 0,
        /// which callers cannot tell apart from a real zero percentage.
        /// </summary>
        public async Task<decimal> Get_PercentDeposit()
        {
            try
            {
                using (var _httpClient = new HttpClient())
                {
                    SetHttpClient(_httpClient);
                    var pardams = new Dictionary<string, string>()
                    {
                    };
                    var dataAsString = QueryHelpers.AddQueryString("/api/other/percent-deposit", pardams);
                    HttpResponseMessage result = await _httpClient.GetAsync(dataAsString);
                    if (result.StatusCode == System.Net.HttpStatusCode.OK)
                    {
                        return result.Content.ReadAsAsync<decimal>().Result;
                    }
                    return 0;
                }
            }
            catch (Exception ex)
            {
                return 0;
            }
        }

        /// <summary>
        /// Fetches one payment order by its integer id, sent under the key OrderTTHID to
        /// get-order-payment-by-id. It returns a new empty OrderPaymentModel on failure.
        /// </summary>
        public async Task<OrderPaymentModel> Get_OrderPaymentByID(int OrderTTHID)
        {
            try
            {
                using (var _httpClient = new HttpClient())
                {
                    SetHttpClient(_httpClient);
                    var pardams = new Dictionary<string, string>()
                    {
                        {"OrderTTHID", OrderTTHID.ToString()},
                    };
                    var dataAsString = QueryHelpers.AddQueryString("/api/user/get-order-payment-by-id", pardams);
                    HttpResponseMessage result = await _httpClient.GetAsync(dataAsString);
                    if (result.StatusCode == System.Net.HttpStatusCode.OK)
                    {
                        return result.Content.ReadAsAsync<OrderPaymentModel>().Result;
                    }
                    return new OrderPaymentModel();
                }
            }
            catch (Exception ex)
            {
                return new OrderPaymentModel();
            }
        }

        /// <summary>
        /// Pages through China shipping orders, sending only PageNumber and a non-empty KeySearch.
        /// Any date, status or stock filters set on the model are not sent.
        /// </summary>
        public async Task<PageList<OrderVCHModel>> Get_OrderShipChina(SearchOrderUserModel SearchOrderUser)
        {
            try
            {
                using (var _httpClient = new HttpClient())
                {
                    SetHttpClient(_httpClient);

                    var pardams = new Dictionary<string, string>()
                    {
                        { "PageNumber", SearchOrderUser.PageNumber.ToString()},
                    };
                    if (!string.IsNullOrEmpty(SearchOrderUser.KeySearch))
                    {
                        pardams.Add("KeySearch", SearchOrderUser.KeySearch);
                    }
                    var dataAsString = QueryHelpers.AddQueryString("/api/user/get-order-ship-china", pardams);
                    HttpResponseMessage result = await _httpClient.GetAsync(dataAsString);
                    if (result.StatusCode == System.Net.HttpStatusCode.OK)
                    {
                        return result.Content.ReadAsAsync<PageList<OrderVCHModel>>().Result;
                    }
                    return new PageList<OrderVCHModel>();
                }
            }
            catch (Exception ex)
            {
                return new PageList<OrderVCHModel>();
            }
        }

        /// <summary>
        /// Reads the city list. Its ids feed Get_District, whose ids in turn feed Get_Ward and
        /// Get_Street. Failures return an empty list.
        /// </summary>
        public async Task<List<CityModel>> Get_City()
        {
            try
            {
                using (var _httpClient = new HttpClient())
                {
                    SetHttpClient(_httpClient);
                    var pardams = new Dictionary<string, string>()
                    {
                    };
                    var dataAsString = QueryHelpers.AddQueryString("/api/other/city", pardams);
                    HttpResponseMessage result = await _httpClient.GetAsync(dataAsString);
                    if (result.StatusCode == System.Net.HttpStatusCode.OK)
                    {
                        return result.Content.ReadAsAsync<List<CityModel>>().Result;
                    }
                    return new List<CityModel>();
                }
            }
            catch (Exception ex)
            {
                return new List<CityModel>();
            }
        }

        /// <summary>
        /// Lists the districts of a city; a CityID of 5 yields /api/other/district?CityID=5.
        /// Failures return an empty list.
        /// </summary>
        public async Task<List<DistrictModel>> Get_District(int CityID)
        {
            try
            {
                using (var _httpClient = new HttpClient())
                {
                    SetHttpClient(_httpClient);
                    var pardams = new Dictionary<string, string>()
                    {
                        {"CityID", CityID.ToString()},
                    };
                    var dataAsString = QueryHelpers.AddQueryString("/api/other/district", pardams);
                    HttpResponseMessage result = await _httpClient.GetAsync(dataAsString);
                    if (result.StatusCode == System.Net.HttpStatusCode.OK)
                    {
                        return result.Content.ReadAsAsync<List<DistrictModel>>().Result;
                    }
                    return new List<DistrictModel>();
                }
            }
            catch (Exception ex)
            {
                return new List<DistrictModel>();
            }
        }

        /// <summary>
        /// Lists the wards of a district, sent under the key DistrictID to the ward route. Failures
        /// return an empty list.
        /// </summary>
        public async Task<List<WardModel>> Get_Ward(int DistrictID)
        {
            try
            {
                using (var _httpClient = new HttpClient())
                {
                    SetHttpClient(_httpClient);
                    var pardams = new Dictionary<string, string>()
                    {
                        {"DistrictID", DistrictID.ToString()},
                    };
                    var dataAsString = QueryHelpers.AddQueryString("/api/other/ward", pardams);
                    HttpResponseMessage result = await _httpClient.GetAsync(dataAsString);
                    if (result.StatusCode == System.Net.HttpStatusCode.OK)
                    {
                        return result.Content.ReadAsAsync<List<WardModel>>().Result;
                    }
                    return new List<WardModel>();
                }
            }
            catch (Exception ex)
            {
                return new List<WardModel>();
            }
        }

        /// <summary>
        /// Takes the same DistrictID key as Get_Ward but calls the street route, so both lists are
        /// selected by district rather than by ward.
        /// </summary>
        public async Task<List<StreetModel>> Get_Street(int DistrictID)
        {
            try
            {
                using (var _httpClient = new HttpClient())
                {
                    SetHttpClient(_httpClient);
                    var pardams = new Dictionary<string, string>()
                    {
                        {"DistrictID", DistrictID.ToString()},
                    };
                    var dataAsString = QueryHelpers.AddQueryString("/api/other/street", pardams);
                    HttpResponseMessage result = await _httpClient.GetAsync(dataAsString);
                    if (result.StatusCode == System.Net.HttpStatusCode.OK)
                    {
                        return result.Content.ReadAsAsync<List<StreetModel>>().Result;
                    }
                    return new List<StreetModel>();
                }
            }
            catch (Exception ex)
            {
                return new List<StreetModel>();
            }
        }

        /// <summary>
        /// Returns the notifications for the slide view as a flat list, not a PageList, with no
        /// filters or page number. Failures return an empty list.
        /// </summary>
        public async Task<List<NotificationResponseModel>> Get_Notification_Slide()
        {
            try
            {
                using (var _httpClient = new HttpClient())
                {
                    SetHttpClient(_httpClient);
                    var pardams = new Dictionary<string, string>()
                    {
                    };
                    var dataAsString = QueryHelpers.AddQueryString("/api/user/get-notification-slide", pardams);
                    HttpResponseMessage result = await _httpClient.GetAsync(dataAsString);
                    if (result.StatusCode == System.Net.HttpStatusCode.OK)
                    {
                        return result.Content.ReadAsAsync<List<NotificationResponseModel>>().Result;
                    }
                    return new List<NotificationResponseModel>();
                }
            }
            catch (Exception ex)
            {
                return new List<NotificationResponseModel>();
            }
        }
        #endregion
    }
}
