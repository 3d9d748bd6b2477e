// Stand-in for the backend's lookups: the warehouses (seed/stocks.json), the exchange rate of
// a payment type, the shipping fee of a parcel from its weight and size (seed/fees.json) and
// the tracking steps of a VCH parcel.
using GartaFen.Const.Enum;
using GartaFen.Data.Model.Request;
using GartaFen.Data.Model.Response;

namespace Stubs.Api
{
    public class Fees
    {
        public decimal VolumeDivisor { get; set; }
        // Price of a kilo by destination warehouse (short name) and ship type (name).
        public Dictionary<string, Dictionary<string, decimal>> PerKilo { get; set; }
        // Price of each service (ServiceEnum name) per parcel.
        public Dictionary<string, decimal> Services { get; set; }
    }

    public partial class Store
    {
        public List<StoreModel> Stocks => stocks ??= Seed<List<StoreModel>>("stocks");
        List<StoreModel> stocks;
        public Fees Fees => fees ??= Seed<Fees>("fees");
        Fees fees;

        // The fee of a parcel: the larger of declared and volumetric weight, times the price of
        // a kilo to that warehouse by that ship type, plus the chosen services.
        public FeeShipModel FeeShip(CheckFeeShipModel model)
        {
            var end = Stocks.FirstOrDefault(s => s.ID == model.StockEndID);
            if (end == null || !Fees.PerKilo.TryGetValue(end.ShortName, out var byShip)
                || !byShip.TryGetValue(model.ShipID.ToString(), out var perKilo))
            {
                return new FeeShipModel();
            }
            var weight = Math.Max(model.WeightDeclare, model.Longs * model.Width * model.Height / Fees.VolumeDivisor);
            weight = Math.Ceiling(weight * 10) / 10;
            var services = new (bool on, ServiceEnum service)[]
            {
                (model.CheckCount, ServiceEnum.CheckCount), (model.Paper, ServiceEnum.Paper),
                (model.WoodenBox, ServiceEnum.WoodenBox), (model.AirBubbles, ServiceEnum.AirBubbles),
                (model.Insurrance, ServiceEnum.Insurrance), (model.OfficialImport, ServiceEnum.OfficialImport),
            }.Where(s => s.on).Sum(s => Fees.Services[s.service.ToString()]);
            return new FeeShipModel
            {
                WeightFee = weight,
                ExchangeRate = (int)perKilo,
                TotalAmount = (int)Math.Round(weight * perKilo + services),
                ShipID = model.ShipID,
            };
        }
    }

    public static class Lookups
    {
        public static void MapLookups(this WebApplication app)
        {
            var store = app.Services.GetRequiredService<Store>();

            app.MapGet("/api/other/stock-store", () => { lock (store) return store.Stocks; });

            // The rate in VND of a yuan for the payment type named in TypeId.
            app.MapGet("/api/other/exchange-rate", (string TypeId) =>
            {
                lock (store) return store.Rates.Payment.TryGetValue(TypeId ?? "", out var rate) ? rate : store.Rates.ExchangeRate;
            });

            app.MapPost("/api/other/check-fee-ship", (CheckFeeShipModel model) => { lock (store) return store.FeeShip(model); });

            // The steps of the VCH parcel whose tracking code is asked.
            app.MapGet("/api/other/tracking", (string Code) =>
            {
                lock (store)
                {
                    var order = store.Orders.FirstOrDefault(o => o.Type == OrderEnum.VCH && o.Parcel != null
                        && string.Equals(o.Parcel.CodeBill, Code?.Trim(), StringComparison.OrdinalIgnoreCase));
                    return order == null ? new List<TrackingCodeModel>() : order.TimeLine.Select(t => new TrackingCodeModel
                    {
                        StatusID = t.StatusID,
                        Time = t.UpdateDate ?? order.CreatedDate,
                        Status = t.Title,
                    }).ToList();
                }
            });
        }
    }
}
