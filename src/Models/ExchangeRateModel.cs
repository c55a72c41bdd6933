/*
 * One currency's short name paired with its rate as a decimal.
 */
namespace ZALBETRO.Core.CurrencyManager.Models
{
    public class ExchangeRateModel
    {
        public string CurrencyShortName { get; set; }
        public decimal Rate { get; set; }
    }
}
