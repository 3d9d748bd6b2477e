/*
 * Describes one tracked shipment code with its customer, order, bag, size and weight, import and
 * export times, and per-service flags. Weights and dimensions are strings while Total is a double
 * and FeeTransport a decimal, so numeric work needs parsing or conversion between types.
 */
using GartaFen.Const.Enum;
using System;

namespace GartaFen.Data.Model.Response
{
    public class OrderDHHBillOfLadingCodeModel
    {
        public int ID { get; set; }
        public OrderEnum OrderType { get; set; }
        public ShipTypeEnum ShipType { get; set; }
        public string StockEnd { get; set; }
        public int StockEndID { get; set; }
        /// <summary>
        /// VMTIDReplace sits beside VMTID as a second text value; nothing here links the two.
        /// </summary>
        public string VMTID { get; set; }
        public string VMTIDReplace { get; set; }
        public int UID { get; set; }
        public string FullName { get; set; }
        public string Username { get; set; }
        public string Phone { get; set; }
        /// <summary>
        /// isCustomerEmpty is a separate flag; UID and the name fields still default to 0 and null
        /// on their own.
        /// </summary>
        public bool isCustomerEmpty { get; set; }
        public int OrderID { get; set; }
        public string CodeBill { get; set; }
        public string WeightDeclare { get; set; }
        public string WeightConvert { get; set; }
        public string WeightFee { get; set; }
        public int Status { get; set; }
        public string Note { get; set; }
        public bool isHide { get; set; }
        public string Longs { get; set; }
        public string Width { get; set; }
        public string Height { get; set; }
        public int BagID { get; set; }
        public string BagCode { get; set; }
        /// <summary>
        /// Export and Import are nullable, so null means that time has not been set.
        /// </summary>
        public DateTime? Export { get; set; }
        public DateTime? Import { get; set; }
        public double Total { get; set; }
        public bool isCheckCount { get; set; }
        public bool isWoodenBox { get; set; }
        public bool isPaper { get; set; }
        public bool isAirBubbles { get; set; }
        public bool isInsurrance { get; set; }
        public bool isWarning { get; set; }
        public decimal FeeTransport { get; set; }
        public bool isUnknown { get; set; }
        public bool isExportPrint { get; set; }
        public OrderCategoryEnum OrderCategory { get; set; }
        public bool UpdateDone { get; set; }
        public string Photo { get; set; }
    }
}
