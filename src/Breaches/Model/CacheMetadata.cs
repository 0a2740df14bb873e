using System.Text.Json.Serialization;

namespace WinIdentityInspector.Breaches.Model
{
    /// <summary>
    /// Metadata stored next to the cached breach list. CacheVersion defaults to 1 when the JSON
    /// omits "cache_version", so older cache files still read as version 1.
    /// </summary>
    public record CacheMetadata
    {
        /// <summary>
        /// UTC timestamp of last cache update
        /// </summary>
        [JsonPropertyName("last_update")]
        public DateTime LastUpdate { get; init; }

        /// <summary>
        /// Total number of breaches in the cache.
        /// </summary>
        [JsonPropertyName("breach_count")]
        public int BreachCount { get; init; }

        /// <summary>
        /// Cache schema version for future compatibility
        /// </summary>
        [JsonPropertyName("cache_version")]
        public int CacheVersion { get; init; } = 1;

        /// <summary>
        /// Application version that created the cache (e.g. "1.3.1")
        /// </summary>
        [JsonPropertyName("app_version")]
        public string? AppVersion { get; init; }
    }
}
