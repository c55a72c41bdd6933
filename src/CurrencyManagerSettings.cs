/*
 * Mutable bag of strings configuring the service address, endpoint, token and default base
 * currency.
 */
namespace ZALBETRO.Core.CurrencyManager
{
    public class CurrencyManagerSettings
    {
        public string BaseCurrency { get; set; }
        public string ServiceBaseUri { get; set; }
        public string LatestExchangeRatesEndpoint { get; set; }
        public string AccessToken { get; set; }
    }
}
