/*
 * Records one shipping fee: a decimal weight fee, an integer total and rate, a creation time,
 * route text and a ShipTypeEnum value.
 */
using GartaFen.Const.Enum;
using System;

namespace GartaFen.Data.Model.Response
{
    public class FeeShipModel
    {
        public decimal WeightFee { get; set; }
        public int TotalAmount { get; set; }
        public int ExchangeRate { get; set; }
        public DateTime CreateDate { get; set; }
        public string Routing { get; set; }
        public ShipTypeEnum ShipID { get; set; }
    }
}
