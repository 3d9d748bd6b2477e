using System.Globalization;

namespace GartaFen.Const
{
    public static class Extensions
    {
        public static int ToInt(this string value, int defaultValue = 0)
        {
            return int.TryParse(value, NumberStyles.Integer, CultureInfo.InvariantCulture, out var result) ? result : defaultValue;
        }

        public static decimal ToDecimal(this string value, decimal defaultValue = 0)
        {
            return decimal.TryParse(value, NumberStyles.Number, CultureInfo.InvariantCulture, out var result) ? result : defaultValue;
        }
    }
}
