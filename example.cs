/*
 * Builds a dependency-injection container whose currency settings come from the command line,
 * resolves the currency manager and prints the exchange rates it returns. The first argument is
 * the service address and the second the access token. An optional third argument picks the base
 * currency.
 */
#:project src
#:package Microsoft.Extensions.DependencyInjection@10.0.0
#:property PublishAot=false
using Microsoft.Extensions.DependencyInjection;
using System;
using System.Linq;
using ZALBETRO.Core.CurrencyManager;
using ZALBETRO.Core.CurrencyManager.OpenExRates;

// With no third argument, null is passed as the base currency.
var rates = await new ServiceCollection()
    .Configure<CurrencyManagerSettings>(settings =>
    {
        settings.ServiceBaseUri = args[0];
        settings.LatestExchangeRatesEndpoint = "latest.json";
        settings.AccessToken = args[1];
        settings.BaseCurrency = "USD";
    })
    .AddSingleton<BaseCurrencyManager, CurrencyManagerOpenExchangeRatesOrg>()
    .BuildServiceProvider()
    .GetRequiredService<BaseCurrencyManager>()
    .GetExchangeRates(args.Length > 2 ? args[2] : null);

// Each rate prints on its own line as code then value, such as "EUR 0.8".
Console.WriteLine(rates == null ? "No rates." : string.Join("\n", rates.Select(rate => $"{rate.CurrencyShortName} {rate.Rate}")));
