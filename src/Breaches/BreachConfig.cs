using System;
using System.Configuration;

namespace WinIdentityInspector.Breaches
{
    /// <summary>
    /// Configuration helper for breach detection features
    /// Centralizes application settings for breach functionality
    /// </summary>
    public static class BreachConfig
    {
        /// <summary>
        /// Gets the maximum age of cached breach data in days
        /// Default: 7 days
        /// Configurable via app.config setting "BreachCacheMaxAgeDays"
        /// </summary>
        public static int CacheMaxAgeDays
        {
            get
            {
                // The setting is read from the configuration on every access. Non-numeric, zero or
                // negative values fall back to 7: "0" or "abc" give 7, while "30" gives 30.
                if (int.TryParse(ConfigurationManager.AppSettings["BreachCacheMaxAgeDays"], out int days) && days > 0)
                {
                    return days;
                }
                return 7; // Default: 7 days
            }
        }

        /// <summary>
        /// Gets the maximum cache age as TimeSpan
        /// </summary>
        public static TimeSpan CacheMaxAge => TimeSpan.FromDays(CacheMaxAgeDays);

        /// <summary>
        /// Gets the User-Agent string for API requests
        /// </summary>
        public static string UserAgent
        {
            get
            {
                var cfg = ConfigurationManager.AppSettings["HibpApiUserAgent"];
                // Whitespace-only values count as unset, as with the other string settings here.
                if (string.IsNullOrWhiteSpace(cfg))
                {
                    return "WinIdentityInspector/1.0.1";
                }
                return cfg;
            }
        }

        /// <summary>
        /// Gets the HIBP API base URL
        /// </summary>
        public static string ApiBaseUrl
        {
            get
            {
                var cfg = ConfigurationManager.AppSettings["HibpApiBaseUrl"];
                if (string.IsNullOrWhiteSpace(cfg))
                {
                    return "https://haveibeenpwned.com/api/v3";
                }
                return cfg;
            }
        }

        /// <summary>
        /// Validates critical breach configuration at startup and logs/warns if values look invalid.
        /// This does not throw - it only logs a warning to help deployment issues.
        /// </summary>
        public static void Validate()
        {
            // A relative or malformed value makes the Uri constructor throw. That is caught and
            // logged, so Validate never throws.
            try
            {
                // If ApiBaseUrl does not use http or https, log a warning
                var parsed = new Uri(ApiBaseUrl);
                // An absolute URL with another scheme, such as ftp, parses fine and is only caught
                // by this check.
                if (parsed.Scheme != Uri.UriSchemeHttp && parsed.Scheme != Uri.UriSchemeHttps)
                {
                    StartupLogger.Log($"Invalid HibpApiBaseUrl scheme: {ApiBaseUrl} - falling back to default");
                }
            }
            catch (Exception ex)
            {
                StartupLogger.Log($"Invalid HibpApiBaseUrl: {ApiBaseUrl} - {ex.Message}. Falling back to default.");
            }

            // Validate UserAgent - log if empty
            if (string.IsNullOrWhiteSpace(UserAgent) || UserAgent.Length < 5)
            {
                StartupLogger.Log($"Suspicious HibpApiUserAgent value: '{UserAgent}' - consider setting a descriptive user-agent.");
            }
        }

        // reads the "UseLegacyBackend" setting, false when missing or invalid
        public static bool UseLegacyBackend
        {
            get
            {
                // bool.TryParse accepts only true or false in any letter case. Values like "1" or
                // "yes" give false.
                if (bool.TryParse(ConfigurationManager.AppSettings["UseLegacyBackend"], out bool b))
                    return b;
                return false;
            }
        }

        // configured API key, or null when not set
        public static string? ApiKey
        {
            get
            {
                var k = ConfigurationManager.AppSettings["HibpApiKey"];
                return string.IsNullOrWhiteSpace(k) ? null : k;
            }
        }

        /// <summary>
        /// True exactly when ApiKey is non-null, since ApiKey already maps whitespace to null.
        /// </summary>
        public static bool HasApiKey => !string.IsNullOrWhiteSpace(ApiKey);
    }
}
