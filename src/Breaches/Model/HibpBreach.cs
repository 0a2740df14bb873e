using System;
using System.Text.Json.Serialization;

namespace WinIdentityInspector.Breaches.Model;

/// <summary>
/// Represents a breach record from the Have I Been Pwned API.
/// </summary>
public record HibpBreach
{
    /// <summary>
    /// Gets the unique identifier name of the breach.
    /// </summary>
    [JsonPropertyName("Name")] public string Name { get; init; } = string.Empty;

    /// <summary>
    /// Gets the human-readable title of the breach.
    /// </summary>
    [JsonPropertyName("Title")] public string Title { get; init; } = string.Empty;

    /// <summary>
    /// Gets the domain associated with the breach (e.g., adobe.com).
    /// </summary>
    [JsonPropertyName("Domain")] public string Domain { get; init; } = string.Empty;

    /// <summary>
    /// Gets the date when the breach occurred.
    /// </summary>
    [JsonPropertyName("BreachDate")] public DateTime? BreachDate { get; init; }

    /// <summary>
    /// Gets the date when the breach was added to HIBP.
    /// </summary>
    [JsonPropertyName("AddedDate")] public DateTime? AddedDate { get; init; }

    /// <summary>
    /// Gets the date when the breach was last modified in HIBP.
    /// </summary>
    [JsonPropertyName("ModifiedDate")] public DateTime? ModifiedDate { get; init; }

    /// <summary>
    /// Gets the number of accounts affected by this breach.
    /// </summary>
    [JsonPropertyName("PwnCount")] public int PwnCount { get; init; }

    /// <summary>
    /// Gets the detailed description of the breach.
    /// </summary>
    [JsonPropertyName("Description")] public string Description { get; init; } = string.Empty;

    /// <summary>
    /// Gets the URL to the company's logo.
    /// </summary>
    [JsonPropertyName("LogoPath")] public string LogoPath { get; init; }

    /// <summary>
    /// Gets the types of data that were exposed in the breach.
    /// </summary>
    [JsonPropertyName("DataClasses")] public string[] DataClasses { get; init; } = Array.Empty<string>();

    /// <summary>
    /// Gets a value indicating whether the breach was verified by HIBP staff.
    /// </summary>
    [JsonPropertyName("IsVerified")] public bool IsVerified { get; init; }

    /// <summary>
    /// Gets a value indicating whether the breach was fabricated and not real.
    /// </summary>
    [JsonPropertyName("IsFabricated")] public bool IsFabricated { get; init; }

    /// <summary>
    /// Gets a value indicating whether the breach contains sensitive information.
    /// </summary>
    [JsonPropertyName("IsSensitive")] public bool IsSensitive { get; init; }

    /// <summary>
    /// Gets a value indicating whether the breach is retired and no longer in use.
    /// </summary>
    [JsonPropertyName("IsRetired")] public bool IsRetired { get; init; }

    /// <summary>
    /// Gets a value indicating whether the breach includes spam lists.
    /// </summary>
    [JsonPropertyName("IsSpamList")] public bool IsSpamList { get; init; }

    /// <summary>
    /// Gets a value indicating whether the breach includes data from malware logs.
    /// </summary>
    [JsonPropertyName("IsMalware")] public bool IsMalware { get; init; }

    /// <summary>
    /// Gets a value indicating whether the breach includes data from stealer logs.
    /// </summary>
    [JsonPropertyName("IsStealerLog")] public bool IsStealerLog { get; init; }

    /// <summary>
    /// Gets a value indicating whether the breach includes data from subscription-free accounts.
    /// </summary>
    [JsonPropertyName("IsSubscriptionFree")] public bool IsSubscriptionFree { get; init; }

    /// <summary>
    /// Gets the original attribution information for the breach data.
    /// </summary>
    [JsonPropertyName("Attribution")] public string Attribution { get; init; }
}
