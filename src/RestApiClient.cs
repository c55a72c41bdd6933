/*
 * Sends GET requests and deserializes the JSON body into the requested type. The constructor flag
 * chooses whether a non-success status code throws or yields the default value.
 */
using System.Net.Http;
using System.Net.Http.Json;
using System.Threading;
using System.Threading.Tasks;

namespace ZALBETRO.Core.Connectors.RestApiClient
{
    public class RestApiClient
    {
        /// <summary>
        /// Static, so every instance shares one client and its connections.
        /// </summary>
        private static readonly HttpClient HttpClient = new HttpClient();
        private readonly bool _throwOnError;

        public RestApiClient(bool throwOnError)
        {
            _throwOnError = throwOnError;
        }

        public async Task<T> GetAsync<T>(string url, CancellationToken cancellationToken = default)
        {
            using var response = await HttpClient.GetAsync(url, cancellationToken);
            if (!response.IsSuccessStatusCode && !_throwOnError)
            {
                // The default is null for reference types.
                return default;
            }

            // Reached only on success or when throwing is enabled; failure raises
            // HttpRequestException.
            response.EnsureSuccessStatusCode();
            return await response.Content.ReadFromJsonAsync<T>(cancellationToken);
        }
    }
}
