/*
 * Keeps a local copy of breach records as two JSON files under the user's local application data
 * folder: the record array, and a metadata file with the UTC write time and the record count.
 * SaveBreachesAsync writes the records first and the metadata second. CacheExists and IsCacheValid
 * count the cache as present only when both files exist, so a save that fails between the two
 * writes leaves no usable cache. Readers do not throw for a missing or unreadable file:
 * LoadBreachesAsync returns an empty array and renames a bad file aside, and the metadata readers
 * return null.
 */
using System;
using System.IO;
using System.Text.Json;
using System.Threading.Tasks;
using WinIdentityInspector.Breaches.Model;

namespace WinIdentityInspector.Breaches
{
    /// <summary>
    /// Manages local caching of breach data
    /// Stores complete breach database locally with timestamp
    /// </summary>
    public class BreachCache
    {
        private const string CacheDirectoryName = "BreachCache";
        private const string BreachesFileName = "breaches.json";
        private const string MetadataFileName = "cache-metadata.json";

        private readonly string _cacheDirectory;
        private readonly string _breachesFilePath;
        private readonly string _metadataFilePath;

        /// <summary>
        /// Every read and write shares these settings, so saved and loaded JSON match; property
        /// names are matched regardless of case when reading.
        /// </summary>
        private static readonly JsonSerializerOptions JsonOptions = new()
        {
            WriteIndented = true,
            PropertyNameCaseInsensitive = true
        };

        public BreachCache()
        {
            // Cache in %LOCALAPPDATA%\WinIdentityInspector\BreachCache
            _cacheDirectory = GetCacheDirectory();
            _breachesFilePath = Path.Combine(_cacheDirectory, BreachesFileName);
            _metadataFilePath = Path.Combine(_cacheDirectory, MetadataFileName);
        }

        /// <summary>
        /// Creating the folder is a side effect, so calling this only to learn the path still
        /// creates the folder on disk.
        /// </summary>
        public string GetCacheDirectory()
        {
            var localAppData = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);
            var dir = Path.Combine(localAppData, "WinIdentityInspector", CacheDirectoryName);

            if (!Directory.Exists(dir))
            {
                Directory.CreateDirectory(dir);
            }

            return dir;
        }

        /// <summary>
        /// Saves breach data to local cache
        /// </summary>
        /// <param name="breaches">Array of HibpBreach objects from API</param>
        public async Task SaveBreachesAsync(HibpBreach[] breaches)
        {
            // This check sits outside the try block, so a null argument surfaces as
            // ArgumentNullException rather than being wrapped in IOException.
            if (breaches == null)
                throw new ArgumentNullException(nameof(breaches));

            try
            {
                // Ensure directory exists
                Directory.CreateDirectory(_cacheDirectory);

                // Serialize breaches
                var breachJson = JsonSerializer.Serialize(breaches, JsonOptions);
                await File.WriteAllTextAsync(_breachesFilePath, breachJson);

                // Create metadata with timestamp
                var metadata = new CacheMetadata
                {
                    LastUpdate = DateTime.UtcNow,
                    BreachCount = breaches.Length,
                    CacheVersion = 1,
                    AppVersion = GetAppVersion()
                };

                var metadataJson = JsonSerializer.Serialize(metadata, JsonOptions);
                // Metadata is written last, so its timestamp and count describe records already on
                // disk. If this write fails, the records file stays behind without metadata.
                await File.WriteAllTextAsync(_metadataFilePath, metadataJson);
            }
            catch (Exception ex)
            {
                throw new IOException($"Fehler beim Speichern der Breach-Daten im Cache: {ex.Message}", ex);
            }
        }

        /// <summary>
        /// Loads breach data from local cache
        /// </summary>
        /// <returns>Array of HibpBreach objects, or empty array if cache doesn't exist</returns>
        public async Task<HibpBreach[]> LoadBreachesAsync()
        {
            if (!File.Exists(_breachesFilePath))
            {
                return Array.Empty<HibpBreach>();
            }

            try
            {
                var json = await File.ReadAllTextAsync(_breachesFilePath);
                var breaches = JsonSerializer.Deserialize<HibpBreach[]>(json, JsonOptions);
                // A file holding the JSON literal null deserializes to null, which is also turned
                // into an empty array.
                return breaches ?? Array.Empty<HibpBreach>();
            }
            catch (JsonException jex) // Corrupted cache file -> backup and delete
            {
                try
                {
                    // The unreadable file is renamed with a suffix and a 14-digit local timestamp.
                    // The next load then finds no file and returns empty instead of failing the
                    // same way again.
                    var backup = _breachesFilePath + ".corrupt-" + DateTime.Now.ToString("yyyyMMddHHmmss");
                    File.Move(_breachesFilePath, backup);
                    StartupLogger.Log($"Breach cache JSON corrupt - moved to {backup}: {jex.Message}");
                }
                catch (Exception moveEx)
                {
                    // If the rename also fails, only a log line is written and the bad file stays,
                    // so the same error recurs on the next load.
                    StartupLogger.Log($"Failed to move corrupt cache file: {moveEx.Message}");
                }
                return Array.Empty<HibpBreach>();
            }
            catch (Exception ex)
            {
                // Any other read exception -> move file away to avoid repeated failures
                try
                {
                    // Handled like corrupt JSON, but the ".error-" suffix separates read or access
                    // failures from malformed content.
                    var backup = _breachesFilePath + ".error-" + DateTime.Now.ToString("yyyyMMddHHmmss");
                    File.Move(_breachesFilePath, backup);
                    StartupLogger.Log($"Breach cache read error - moved to {backup}: {ex.Message}");
                }
                catch (Exception moveEx)
                {
                    StartupLogger.Log($"Failed to move error cache file: {moveEx.Message}");
                }
                return Array.Empty<HibpBreach>();
            }
        }

        /// <summary>
        /// Gets the timestamp of the last cache update
        /// </summary>
        /// <returns>DateTime of last update, or null if no cache exists</returns>
        public async Task<DateTime?> GetLastUpdateTimeAsync()
        {
            // Returns null both when no metadata exists and, through the catch below, when it
            // cannot be read or parsed, so callers cannot tell the two cases apart.
            if (!File.Exists(_metadataFilePath))
            {
                return null;
            }

            try
            {
                var json = await File.ReadAllTextAsync(_metadataFilePath);
                var metadata = JsonSerializer.Deserialize<CacheMetadata>(json, JsonOptions);
                return metadata?.LastUpdate;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Gets cache metadata
        /// </summary>
        /// <returns>CacheMetadata or null if cache doesn't exist</returns>
        public async Task<CacheMetadata?> GetMetadataAsync()
        {
            if (!File.Exists(_metadataFilePath))
            {
                return null;
            }

            try
            {
                var json = await File.ReadAllTextAsync(_metadataFilePath);
                return JsonSerializer.Deserialize<CacheMetadata>(json, JsonOptions);
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Checks whether cache is younger than specified age
        /// </summary>
        /// <param name="maxAge">Maximum age (e.g. TimeSpan.FromDays(7))</param>
        /// <returns>true if cache exists and is younger than maxAge</returns>
        public bool IsCacheValid(TimeSpan maxAge)
        {
            // Both files must exist; records without metadata, or metadata without records, count
            // as invalid.
            if (!File.Exists(_breachesFilePath) || !File.Exists(_metadataFilePath))
            {
                return false;
            }

            try
            {
                var lastUpdate = GetLastUpdateTimeAsync().GetAwaiter().GetResult();
                if (!lastUpdate.HasValue)
                {
                    return false;
                }

                // Both sides are UTC. Example: with a maxAge of 7 days and a last update 8 days
                // ago, the age is 8 days, which is not below 7, so the result is false. A
                // timestamp in the future gives a negative age and counts as valid.
                var age = DateTime.UtcNow - lastUpdate.Value;
                return age < maxAge;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Checks whether cache files exist
        /// </summary>
        public bool CacheExists()
        {
            return File.Exists(_breachesFilePath) && File.Exists(_metadataFilePath);
        }

        /// <summary>
        /// Deletes the local cache
        /// </summary>
        public void ClearCache()
        {
            // Each file is deleted only if present, so clearing an empty cache does nothing. If
            // the second delete fails after the first succeeded, a partial cache remains and the
            // error is rethrown as IOException.
            try
            {
                if (File.Exists(_breachesFilePath))
                {
                    File.Delete(_breachesFilePath);
                }
                if (File.Exists(_metadataFilePath))
                {
                    File.Delete(_metadataFilePath);
                }
            }
            catch (Exception ex)
            {
                throw new IOException($"Fehler beim Löschen des Caches: {ex.Message}", ex);
            }
        }

        private static string GetAppVersion()
        {
            try
            {
                // Falls back to "Unknown" when the assembly has no version or reflection throws,
                // so saving does not fail on this value.
                return System.Reflection.Assembly.GetExecutingAssembly()
                    .GetName().Version?.ToString() ?? "Unknown";
            }
            catch
            {
                return "Unknown";
            }
        }
    }
}
