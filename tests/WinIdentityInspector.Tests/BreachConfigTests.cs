/*
 * Tests how BreachConfig reads its appSettings keys. A zero or non-numeric max age, a blank user
 * agent, base URL or API key, and a non-boolean legacy flag fall back to the defaults, while set
 * values are taken, TRUE included. The settings are copied when each test instance is built and
 * written back in Dispose, since AppSettings.Set changes the loaded configuration that later tests
 * read.
 */
using System.Collections.Specialized;
using System.Configuration;
using WinIdentityInspector.Breaches;

namespace WinIdentityInspector.Tests;

public class BreachConfigTests : IDisposable
{
    /// <summary>
    /// The NameValueCollection constructor copies the entries, so later Set calls leave this
    /// snapshot as it was.
    /// </summary>
    private readonly NameValueCollection saved = new(ConfigurationManager.AppSettings);

    [Fact]
    public void BlankOrInvalidSettingsFallBackToTheDefaults()
    {
        AppSettings.Set("BreachCacheMaxAgeDays", "0");
        AppSettings.Set("HibpApiUserAgent", "  ");
        AppSettings.Set("HibpApiBaseUrl", "");
        AppSettings.Set("UseLegacyBackend", "yes");
        AppSettings.Set("HibpApiKey", " ");

        Assert.Equal(TimeSpan.FromDays(7), BreachConfig.CacheMaxAge);
        Assert.Equal("WinIdentityInspector/1.0.1", BreachConfig.UserAgent);
        Assert.Equal("https://haveibeenpwned.com/api/v3", BreachConfig.ApiBaseUrl);
        Assert.False(BreachConfig.UseLegacyBackend);
        Assert.Null(BreachConfig.ApiKey);
        Assert.False(BreachConfig.HasApiKey);

        AppSettings.Set("BreachCacheMaxAgeDays", "abc");
        Assert.Equal(7, BreachConfig.CacheMaxAgeDays);
    }

    [Fact]
    public void SetValuesAreTaken()
    {
        AppSettings.Set("BreachCacheMaxAgeDays", "30");
        AppSettings.Set("UseLegacyBackend", "TRUE");
        AppSettings.Set("HibpApiKey", "key");

        Assert.Equal(30, BreachConfig.CacheMaxAgeDays);
        Assert.True(BreachConfig.UseLegacyBackend);
        Assert.True(BreachConfig.HasApiKey);
    }

    public void Dispose()
    {
        foreach (string key in saved)
            AppSettings.Set(key, saved[key]);
    }
}
