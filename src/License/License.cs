/*
 * Wraps the validation response: a lifetime licence is always valid; otherwise ValidUntil, parsed
 * exactly as yyyy-MM-dd HH:mm:ss, must be after local time now.
 */
using Newtonsoft.Json;

namespace WinIdentityInspector.License;

public class License
{
    [JsonProperty("success")] public bool Success { get; set; }

    [JsonProperty("valid_until")] public string ValidUntil { get; set; }

    [JsonProperty("is_lifetime")] public bool Lifetime { get; set; }

    public DateTime Duration() =>
        DateTime.ParseExact(ValidUntil, "yyyy-MM-dd HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture);

    public bool IsValid()
    {
        if (Lifetime)
        {
            return true;
        }

        return Duration().CompareTo(DateTime.Now) > 0;
    }
}
