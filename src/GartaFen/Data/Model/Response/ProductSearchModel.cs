/*
 * Models a product search result: RootSearch holds a Detail flag, an optional Items list of
 * ItemResponseModel hits, an optional single DetailResponseModel in Product and a WebEcommerceEnum
 * value. The Sku and Value classes describe product variants in two layouts, one listing
 * properties and SKU rows, the other listing props with per-value prices and a SKU info map.
 */
using System.Collections.Generic;

namespace GartaFen.Data.Model.Response
{
    public class RootSearch
    {
        public bool Detail { get; set; }
        public List<ItemResponseModel>? Items { get; set; }
        public DetailResponseModel? Product { get; set; }
        public GartaFen.Const.Enum.WebEcommerceEnum Web { get; set; }
    }
    public class ItemResponseModel
    {
        public string ID { get; set; }
        public string Title { get; set; }
        public decimal PriceCN { get; set; }
        public string? ImageModel { get; set; }
        public string CompanyName { get; set; }
        public string Web { get; set; }
        public string Link { get; set; }
        public string ShopID { get; set; }
        public string LocationSale { get; set; }
    }

    public class SkuBigType
    {
        public string? pid { get; set; }
        public string? prop_name { get; set; }
        public List<ValueDetailTaobao>? values { get; set; }
    }
    public class ValueDetailTaobao
    {
        public string? name { get; set; }
        /// <summary>
        /// imageUrl is typed object, so whatever is stored must be cast or checked before use as
        /// text.
        /// </summary>
        public object imageUrl { get; set; }
        public bool Acctive { get; set; }
    }

    public class SkuProduct
    {
        public string skuid { get; set; }
        public string sale_price { get; set; }
        public string origin_price { get; set; }
        public int stock { get; set; }
        /// <summary>
        /// props_ids and props_names are single strings rather than lists.
        /// </summary>
        public string props_ids { get; set; }
        public string props_names { get; set; }
    }

    public class SkuProp
    {
        public string prop { get; set; }
        public List<Value> value { get; set; }
    }
    public class Value
    {
        public string? imageUrl { get; set; }
        public string name { get; set; }
        public int Qty { get; set; }
        /// <summary>
        /// Acctive is spelled this way in both ValueDetailTaobao and Value; code that sets it must
        /// use this spelling.
        /// </summary>
        public bool Acctive { get; set; }
        public decimal price_origin { get; set; }
        public decimal price_promotion { get; set; }
    }

    public class SkuInfoMapDetail
    {
        /// <summary>
        /// canBookCount and saleCount are strings while discountPrice and price are decimals.
        /// </summary>
        public string canBookCount { get; set; }
        public decimal discountPrice { get; set; }
        public decimal price { get; set; }
        public string promotionSku { get; set; }
        public string saleCount { get; set; }
        public string skuId { get; set; }
        public string specAttrs { get; set; }
        public string specId { get; set; }
    }
}
