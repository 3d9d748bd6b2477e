/*
 * Gathers integer counters for a user dashboard, one per named category, together with a
 * ChartWallet list of name-value pairs for a chart.
 */
using System.Collections.Generic;

namespace GartaFen.Data.Model.Response
{
    public class DashboardUserModel
    {
        public int DangGiaoDich { get; set; }
        public int CanXacNhan { get; set; }
        public int ChoNhapKhoTrungQuoc { get; set; }
        public int DangVeVietNam { get; set; }
        public int TrongKhoVietNam { get; set; }
        public int DaNhanHang { get; set; }
        public int KhieuNai { get; set; }
        public int CongNo { get; set; }
        public int HoanThanh { get; set; }
        public int MHH { get; set; }
        public int TTH { get; set; }
        public int VCH { get; set; }
        public int NKChinhNgach { get; set; }
        public int GuiHangTQ { get; set; }
        /// <summary>
        /// The list is not initialised, so it stays null unless filled; Value in each entry is an
        /// int, so fractional amounts cannot be carried.
        /// </summary>
        public List<ChartWallet> ChartWallet { get; set; }
    }

    public class ChartWallet
    {
        public string Name { get; set; }
        public int Value { get; set; }
    }
}
