/*
 * Describes a company profile made of contact, tax, working-hours and social fields, plus a list
 * of TruSoModel entries, each giving its own name, address and phone.
 */
using System.Collections.Generic;

namespace GartaFen.Data.Model.Response
{
    public class EvveVikModel
    {
        public string TenCongTy { get; set; }
        public string GhiChu { get; set; }
        public string MaSoThue { get; set; }
        public string DiaChi { get; set; }
        public string SoDienThoai { get; set; }
        public string GioLamViec { get; set; }
        public string Facebook { get; set; }
        public string Instagram { get; set; }
        public string Youtube { get; set; }
        public string TikTok { get; set; }
        /// <summary>
        /// TruSo has no initializer, so it is null until assigned; check it before iterating.
        /// </summary>
        public List<TruSoModel> TruSo { get; set; }
    }
    public class TruSoModel
    {
        public string TenTruSo { get; set; }
        public string DiaChi { get; set; }
        public string SoDienThoai { get; set; }
    }
}
