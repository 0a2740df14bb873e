using System.Net;
using System.Net.Http;
using System.Text.Json;
using System.Threading;
using WinIdentityInspector.Breaches.Model;

namespace WinIdentityInspector.Breaches;

/// <summary>
/// Looks up the breaches of one address: against the locally cached HIBP breach list, or with
/// the legacy backend setting, per address at the HIBP API.
/// </summary>
public class Client
{
    private static readonly HttpClient Http = new();

    // Every AccountControl has its own Client and all start at once, so the cache is checked and
    // refreshed by one lookup at a time and breaches.json is never downloaded and written twice.
    private static readonly SemaphoreSlim CacheLock = new(1, 1);

    private readonly BreachCache cache = new();
    private readonly LocalBreachChecker checker = new();

    public async Task<Breach[]> GetBreaches(string account)
    {
        if (BreachConfig.UseLegacyBackend)
        {
            using var response = await SendAsync($"breachedaccount/{Uri.EscapeDataString(account)}?truncateResponse=false");
            // 404 is HIBP's answer for an address in no breach.
            if (response.StatusCode == HttpStatusCode.NotFound)
                return Array.Empty<Breach>();
            return (await ReadBreachesAsync(response)).Select(Breach.FromHibpBreach).ToArray();
        }

        // Off the UI thread, since IsCacheValid blocks on an async read.
        var breaches = await Task.Run(LoadCurrentBreachesAsync);
        return await checker.FindBreachDetailsForEmailAsync(account, breaches);
    }

    private async Task<HibpBreach[]> LoadCurrentBreachesAsync()
    {
        await CacheLock.WaitAsync();
        try
        {
            if (!cache.IsCacheValid(BreachConfig.CacheMaxAge))
            {
                using var response = await SendAsync("breaches");
                await cache.SaveBreachesAsync(await ReadBreachesAsync(response));
            }
            return await cache.LoadBreachesAsync();
        }
        finally
        {
            CacheLock.Release();
        }
    }

    private static Task<HttpResponseMessage> SendAsync(string path)
    {
        var request = new HttpRequestMessage(HttpMethod.Get, $"{BreachConfig.ApiBaseUrl}/{path}");
        request.Headers.TryAddWithoutValidation("User-Agent", BreachConfig.UserAgent);
        if (BreachConfig.HasApiKey)
            request.Headers.Add("hibp-api-key", BreachConfig.ApiKey);
        return Http.SendAsync(request);
    }

    private static async Task<HibpBreach[]> ReadBreachesAsync(HttpResponseMessage response)
    {
        response.EnsureSuccessStatusCode();
        var json = await response.Content.ReadAsStringAsync();
        return JsonSerializer.Deserialize<HibpBreach[]>(json) ?? Array.Empty<HibpBreach>();
    }
}
