/*
 * Defines the JSON shape of a breach record using snake_case property names, with its three dates
 * and five flags nested in their own records. FromHibpBreach builds one from an HibpBreach: it
 * renames PwnCount to Count, groups the date fields under Dates, and groups the Is* fields under
 * Attributes. The count, date and flag properties are nullable, so a value missing from JSON stays
 * null rather than becoming zero, false or a default date.
 */
using System.Text.Json.Serialization;
using System;

namespace WinIdentityInspector.Breaches.Model;

public record Breach
{
    [JsonPropertyName("name")] public string Name { get; init; }

    [JsonPropertyName("title")] public string Title { get; init; }

    [JsonPropertyName("description")] public string Description { get; init; }

    [JsonPropertyName("domain")] public string Domain { get; init; }

    /// <summary>
    /// Serialized as "pwn_count". FromHibpBreach fills it from PwnCount, so the JSON name and the
    /// property name differ on purpose.
    /// </summary>
    [JsonPropertyName("pwn_count")] public int? Count { get; init; }

    [JsonPropertyName("logo_path")] public string LogoPath { get; init; }

    [JsonPropertyName("dates")] public Dates Dates { get; init; }

    [JsonPropertyName("attributes")] public Attributes Attributes { get; init; }

    [JsonPropertyName("data_classes")] public string[] DataClasses { get; init; }

    /// <summary>
    /// Copies every field the HIBP record shares with this one.
    /// </summary>
    public static Breach FromHibpBreach(HibpBreach breach) => new()
    {
        Name = breach.Name,
        Title = breach.Title,
        Description = breach.Description,
        Domain = breach.Domain,
        Count = breach.PwnCount,
        LogoPath = breach.LogoPath,
        Dates = new Dates { Breached = breach.BreachDate, Added = breach.AddedDate, Modified = breach.ModifiedDate },
        Attributes = new Attributes
        {
            IsVerified = breach.IsVerified,
            IsFabricated = breach.IsFabricated,
            IsSensitive = breach.IsSensitive,
            IsRetired = breach.IsRetired,
            IsSpamList = breach.IsSpamList
        },
        DataClasses = breach.DataClasses
    };
}

/// <summary>
/// Written under "dates". FromHibpBreach fills Breached, Added and Modified from BreachDate,
/// AddedDate and ModifiedDate.
/// </summary>
public record Dates
{
    [JsonPropertyName("breached")] public DateTime? Breached { get; init; }

    [JsonPropertyName("added")] public DateTime? Added { get; init; }

    [JsonPropertyName("modified")] public DateTime? Modified { get; init; }
}

/// <summary>
/// Nullable flags keep three states, so an unknown flag is null rather than false.
/// </summary>
public record Attributes
{
    [JsonPropertyName("is_verified")] public bool? IsVerified { get; init; }

    [JsonPropertyName("is_fabricated")] public bool? IsFabricated { get; init; }

    [JsonPropertyName("is_sensitive")] public bool? IsSensitive { get; init; }

    [JsonPropertyName("is_retired")] public bool? IsRetired { get; init; }

    [JsonPropertyName("is_spam_list")] public bool? IsSpamList { get; init; }
}
