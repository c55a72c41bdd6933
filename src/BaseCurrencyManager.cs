/*
 * Abstract base for exchange-rate sources. It stores the settings given at construction for
 * subclasses to read. Each subclass fetches rates for an optional base currency and returns them
 * as a list.
 */
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using ZALBETRO.Core.CurrencyManager.Models;

namespace ZALBETRO.Core.CurrencyManager
{
    public abstract class BaseCurrencyManager
    {
        protected BaseCurrencyManager(CurrencyManagerSettings currencyManagerSettings)
        {
            CurrencyManagerSettings = currencyManagerSettings;
        }

        protected CurrencyManagerSettings CurrencyManagerSettings { get; }

        public abstract Task<List<ExchangeRateModel>> GetExchangeRates(string baseCurrency = null, CancellationToken cancellationToken = default);
    }
}
