/*
 * Lays out the full detail of one order: totals, exchange rates, each service fee with its on/off
 * flag, customer and destination stock contact, staff IDs and attached images. ImageWithNoteModel,
 * declared alongside, links a photo and note to an order by OrderID or OrderTTHID and carries an
 * STT number.
 */
using GartaFen.Const.Enum;
using System.Collections.Generic;

namespace GartaFen.Data.Model.Response
{
    public class OrderDHHDetailModel
    {
        public int ID { get; set; }
        public OrderEnum OrderType { get; set; }
        public string VMTID { get; set; }
        public int Status { get; set; }
        /// <summary>
        /// StatusString starts as the text "0" rather than null, so callers reading it before
        /// assignment see zero.
        /// </summary>
        public string StatusString { get; set; } = "0";
        public string Code { get; set; }
        public decimal TotalWeight { get; set; }
        public decimal FeeTransport { get; set; }
        public decimal TotalService { get; set; }
        public decimal TotalProductCN { get; set; }
        public decimal TotalProduct { get; set; }
        public decimal TotalOrder { get; set; }
        public int Quantity { get; set; }
        public int StockStartID { get; set; }
        public int StockEndID { get; set; }
        public ShipTypeEnum TypeShipID { get; set; }
        public decimal ExchangeRate { get; set; }
        public decimal ExchangeRateTransport { get; set; }
        public decimal FeeShipCN { get; set; }
        public decimal FeeShip { get; set; }
        public decimal FeeBuy { get; set; }
        public decimal FeeCheckCount { get; set; }
        /// <summary>
        /// Each service pairs a bool flag with a decimal fee; the two are separate properties, so
        /// nothing here keeps them in step.
        /// </summary>
        public bool isCheckCount { get; set; }
        public bool isWoodenBox { get; set; }
        public decimal FeeWoodenBox { get; set; }
        public bool isPaper { get; set; }
        public decimal FeePaper { get; set; }
        public bool isAirBubbles { get; set; }
        public decimal FeeAirBubbles { get; set; }
        public bool isInsurrance { get; set; }
        public decimal FeeInsurrance { get; set; }
        public decimal FeeOtherCN { get; set; }
        public decimal FeeOther { get; set; }
        public decimal FeeImport { get; set; }
        public decimal TaxImport { get; set; }
        public decimal CheckQuanlity { get; set; }
        public decimal ChungNhanHopQuy { get; set; }
        public string CusID { get; set; }
        public string Customer { get; set; }
        public string Phone { get; set; }
        public string Address { get; set; }
        /// <summary>
        /// The three ToStock fields start as empty text and TotalPriceBuyCN as "0", never null, so
        /// they can be read without a null check.
        /// </summary>
        public string ToStockName { get; set; } = "";
        public string ToStockPhone { get; set; } = "";
        public string ToStockAddress { get; set; } = "";
        public string TotalPriceBuyCN { get; set; } = "0";
        public decimal PaidOrder { get; set; }
        public int CreateByUID { get; set; }
        public int StaffSaler { get; set; }
        public int StaffOrder { get; set; }
        /// <summary>
        /// ListImages starts as an empty list, so callers can add images or loop without a null
        /// check.
        /// </summary>
        public List<ImageWithNoteModel> ListImages { get; set; } = new List<ImageWithNoteModel>();
        public decimal FeeVoucher { get; set; }
    }

    public class ImageWithNoteModel
    {
        public int OrderID { get; set; }
        public int OrderTTHID { get; set; }
        public string Note { get; set; }
        public string Photo { get; set; }
        public int STT { get; set; }
    }
}
