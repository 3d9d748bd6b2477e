/*
 * Holds the state of a Blazor component as private fields: boolean flags, a nullable payment-type
 * enum, two tab indexes, two decimal totals and two integers, each starting at false, null or
 * zero.
 */
using GartaFen.Const.AppData;
using GartaFen.Const.Enum;
using GartaFen.Extension;
using GartaFen.JsInterop;
using GartaFen.Models;
using GartaFen.Services;
using Helper.Services.Common;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Web;
using Newtonsoft.Json;
using ReportParam = GartaFen.Models.ReportParam;
using ReportParamCollection = GartaFen.Models.ReportParamCollection;
using Request_AddOrder = GartaFen.Models.Request_AddOrder;
using Request_Pay = GartaFen.Models.Request_Pay;
using Response_AccountDt = GartaFen.Models.Response_AccountDt;
using Response_ExchangeRate = GartaFen.Models.Response_ExchangeRate;
using Response_Header_CheckFee = GartaFen.Models.Response_Header_CheckFee;
using Response_OrderList_CheckFee = GartaFen.Models.Response_OrderList_CheckFee;
using Response_Pay = GartaFen.Models.Response_Pay;
using Response_PrepareCreateOrder = GartaFen.Models.Response_PrepareCreateOrder;
using Response_WareHouses = GartaFen.Models.Response_WareHouses;

namespace GartaFen.Pages.CheckFee;

public partial class ListCheck : ComponentBase
{
    private bool show =false;
    /// <summary>
    /// Nullable, so it stays null until assigned, which a plain enum field could not express, since
    /// that would default to the enum's zero member.
    /// </summary>
    ExchangeRateTypePaymentEnum? TypePayment;
    private int tab_active_child_one = 0, tab_active_child_two = 0;
    /// <summary>
    /// Decimal keeps sums exact in base ten, so 0.1m + 0.2m equals exactly 0.3m, which double would
    /// not give.
    /// </summary>
    private decimal TotalAmount = 0;
    private decimal TotalVND = 0;
    private bool showTQ = false;
    private bool showVN = false;
    /// <summary>
    /// Int fields default to 0 anyway, so these initializers only make the starting value explicit.
    /// </summary>
    private int KhoTQ = 0;
    private int KhoVN = 0;
    
}
