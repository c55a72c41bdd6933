/*
 * Fetches the latest exchange rates from a REST service and returns them as a list of
 * ExchangeRateModel. Settings reach the base class once, at construction. GetExchangeRates builds
 * a query URL from those settings, deserializes the reply into the nested response type, and maps
 * each rate entry to a model.
 */
using Microsoft.Extensions.Options;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using ZALBETRO.Core.Connectors.RestApiClient;
using ZALBETRO.Core.CurrencyManager.Models;

namespace ZALBETRO.Core.CurrencyManager.OpenExRates
{
    public class CurrencyManagerOpenExchangeRatesOrg : BaseCurrencyManager
    {
        /// <summary>
        /// Passes the options value current at construction time; this constructor does not pass on
        /// later option changes.
        /// </summary>
        public CurrencyManagerOpenExchangeRatesOrg(IOptionsMonitor<CurrencyManagerSettings> applicationCustomSettings) : base(applicationCustomSettings.CurrentValue)
        {
        }

        public override async Task<List<ExchangeRateModel>> GetExchangeRates(string baseCurrency = null, CancellationToken cancellationToken = default)
        {
            // Only null falls back to the configured base currency; an empty string is sent as is.
            if (baseCurrency == null)
            {
                baseCurrency = CurrencyManagerSettings.BaseCurrency;
            }

            string url = $"{CurrencyManagerSettings.ServiceBaseUri}/{CurrencyManagerSettings.LatestExchangeRatesEndpoint}" +
                         $"?app_id={CurrencyManagerSettings.AccessToken}" +
                         $"&base={baseCurrency}";

            var rawData = await new RestApiClient(false).GetAsync<OpenExchangeRatesLatestResponse>(url, cancellationToken: cancellationToken);

            // Yields null when the reply or its Rates is null; otherwise yields one model per
            // dictionary entry, with the key as the currency name.
            return rawData?.Rates?.Select(x => new ExchangeRateModel
            {
                CurrencyShortName = x.Key,
                Rate = x.Value
            }).ToList();
        }

        /// <summary>
        /// Deserialization target whose Rates keys become CurrencyShortName values.
        /// </summary>
        class OpenExchangeRatesLatestResponse
        {
            public long Timestamp { get; set; }
            public string Base { get; set; }
            public Dictionary<string, decimal> Rates { get; set; }
        }
    }
}
