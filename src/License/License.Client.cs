/*
 * Calls a licence web API over HTTP to check the application, validate a licence key, or claim a
 * key for a hardware id. Each call builds its address through GetUrl from a base address, the
 * application key and a path. GetLicenseAsync and Claim share one HttpClient, which Dispose
 * releases, while CheckApplication sends through its own client.
 */
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading.Tasks;
using Newtonsoft.Json;

namespace WinIdentityInspector.License;

public class Client : ILicenseClient, IDisposable
{
    public readonly string ApplicationKey;
    private readonly HttpClient client = new HttpClient();

    public bool IsDebug;

    public Client(string applicationKey)
    {
        ApplicationKey = applicationKey;
    }

    /// <summary>
    /// The base address is chosen on every call: the built-in address, then the LicenseApiUrl
    /// setting if it is set, then the dev address if EnableDebug has run. Because debug is checked
    /// last, it wins over the setting.
    /// </summary>
    private Uri GetUrl(string uri)
    {
        var url = "https://api.cyralin.net/api";
        // The LicenseApiUrl setting, when set, takes the place of that address.
        var configured = System.Configuration.ConfigurationManager.AppSettings["LicenseApiUrl"];
        if (!string.IsNullOrWhiteSpace(configured))
        {
            url = configured;
        }

        if (IsDebug)
        {
            url = "http://dev.api.cyralin.net/api";
        }

        return new Uri($"{url}/{uri}");
    }

    public void EnableDebug()
    {
        IsDebug = true;
    }

    public async Task<bool> CheckApplication()
    {
        var req = new HttpClient();
        var response = await req.SendAsync(new HttpRequestMessage()
        {
            Method = HttpMethod.Get,
            RequestUri = GetUrl($"application/{ApplicationKey}/check")
        });

        return response.IsSuccessStatusCode;
    }

    public async Task<License> GetLicenseAsync(string license)
    {
        // An empty or null key returns null without a request, and Manager.IsValid treats null as
        // invalid.
        if (string.IsNullOrEmpty(license))
        {
            return null;
        }

        using var response = await client.SendAsync(new HttpRequestMessage()
        {
            Method = HttpMethod.Get,
            RequestUri = GetUrl($"application/{ApplicationKey}/license/{license}/validate"),
        });

        // Only 404 and 400 throw. Any other status, error or not, goes on to deserialize the body.
        switch (response.StatusCode)
        {
            case HttpStatusCode.NotFound:
            case HttpStatusCode.BadRequest:
                throw new Exception("Invalid response");
        }

        return JsonConvert.DeserializeObject<License>(await response.Content.ReadAsStringAsync());
    }


    public async Task<bool> Claim(string license, string hwid)
    {
        using var response = await client.SendAsync(new HttpRequestMessage()
        {
            Method = HttpMethod.Get,
            RequestUri = GetUrl($"application/{ApplicationKey}/license/{license}/claim?hwid={hwid}"),
        });

        // 201 counts as claimed, and 404 and 500 count as refused. Any other status falls back to
        // whether it is 2xx, so 200 also returns true.
        switch (response.StatusCode)
        {
            case HttpStatusCode.Created:
                return true;
            case HttpStatusCode.NotFound:
            case HttpStatusCode.InternalServerError:
                return false;
        }

        return response.IsSuccessStatusCode;
    }

    public void Dispose()
    {
        client.Dispose();
        GC.SuppressFinalize(this);
    }
}
