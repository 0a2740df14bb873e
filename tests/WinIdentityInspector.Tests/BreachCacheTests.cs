/*
 * Tests BreachCache against its real cache directory: a saved list loads back and stays valid
 * within its max age, and metadata older than the max age makes it invalid. A corrupt
 * breaches.json is renamed to a breaches.json.corrupt-* file and loads as empty, and saving null
 * throws. The constructor and Dispose both call ClearCache so each test starts empty, and Dispose
 * also deletes the moved-aside files.
 */
using WinIdentityInspector.Breaches;
using WinIdentityInspector.Breaches.Model;

namespace WinIdentityInspector.Tests;

public class BreachCacheTests : IDisposable
{
    private readonly BreachCache cache = new();

    public BreachCacheTests()
    {
        cache.ClearCache();
    }

    private string CacheFile(string name) => Path.Combine(cache.GetCacheDirectory(), name);

    [Fact]
    public async Task SavedBreachesLoadAgain_AndStayValidWithinTheMaxAge()
    {
        // Empty after the constructor's ClearCache, so not yet valid.
        Assert.False(cache.IsCacheValid(TimeSpan.FromDays(7)));

        await cache.SaveBreachesAsync(new[] { new HibpBreach { Name = "Shop", Domain = "shop.de", PwnCount = 5 } });

        var loaded = await cache.LoadBreachesAsync();
        Assert.Equal("Shop", loaded.Single().Name);
        Assert.Equal(5, loaded.Single().PwnCount);
        Assert.True(cache.IsCacheValid(TimeSpan.FromDays(7)));
        Assert.Equal(1, (await cache.GetMetadataAsync())!.BreachCount);
    }

    [Fact]
    public async Task ACacheOlderThanTheMaxAgeIsInvalid()
    {
        await cache.SaveBreachesAsync(Array.Empty<HibpBreach>());
        // Rewrites the metadata with a last_update eight days back in round-trip UTC format, so a
        // 7-day max age rejects it and a 9-day one accepts it.
        File.WriteAllText(CacheFile("cache-metadata.json"),
            $"{{\"last_update\": \"{DateTime.UtcNow.AddDays(-8):O}\"}}");

        Assert.False(cache.IsCacheValid(TimeSpan.FromDays(7)));
        Assert.True(cache.IsCacheValid(TimeSpan.FromDays(9)));
    }

    [Fact]
    public async Task ACorruptFileIsMovedAsideAndLoadsAsEmpty()
    {
        Directory.CreateDirectory(cache.GetCacheDirectory());
        File.WriteAllText(CacheFile("breaches.json"), "{ not json");

        Assert.Empty(await cache.LoadBreachesAsync());
        Assert.False(File.Exists(CacheFile("breaches.json")));
        Assert.Single(Directory.GetFiles(cache.GetCacheDirectory(), "breaches.json.corrupt-*"));
    }

    [Fact]
    public async Task SavingNullIsRefused()
    {
        await Assert.ThrowsAsync<ArgumentNullException>(() => cache.SaveBreachesAsync(null));
    }

    public void Dispose()
    {
        cache.ClearCache();
        foreach (var file in Directory.GetFiles(cache.GetCacheDirectory(), "breaches.json.*"))
            File.Delete(file);
    }
}
