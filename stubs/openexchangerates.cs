// Stand-in for the openexchangerates.org API, which can't be reached here.
#:sdk Microsoft.NET.Sdk.Web
#:property PublishAot=false
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using System.Collections.Generic;
using System.Linq;

// Only three fixed rates, unlike the real service's full list.
var usdRates = new Dictionary<string, decimal> { ["USD"] = 1m, ["EUR"] = 0.8m, ["GBP"] = 0.5m };
var app = WebApplication.Create(args);
app.MapGet("/api/latest.json", (string app_id, string @base) =>
    string.IsNullOrEmpty(app_id) ? Results.Unauthorized()
    : !usdRates.TryGetValue(@base, out var baseRate) ? Results.BadRequest()
    : Results.Ok(new { rates = usdRates.ToDictionary(x => x.Key, x => x.Value / baseRate) }));
app.Run();
