/*
 * Checks how the local breach checker matches an address's domain against a list of HIBP breaches.
 * It tests matching in both directions between parent and subdomains, leaving out retired
 * breaches, and ordering with the newest first. It also tests copying each breach into the app's
 * model, reducing the list to sorted unique names, and handling addresses with no usable domain.
 */
using WinIdentityInspector.Breaches;
using WinIdentityInspector.Breaches.Model;

namespace WinIdentityInspector.Tests;

public class LocalBreachCheckerTests
{
    /// <summary>
    /// Fills only the fields that matching and ordering read; everything else keeps its default.
    /// </summary>
    private static HibpBreach Breach(string name, string domain, string added, bool retired = false) => new()
    {
        Name = name,
        Domain = domain,
        AddedDate = DateTime.Parse(added),
        IsRetired = retired
    };

    /// <summary>
    /// xUnit builds a new class instance for each test, so each test gets its own checker.
    /// </summary>
    private readonly LocalBreachChecker checker = new();

    [Fact]
    public async Task Details_MatchDomainsBothWays_LeaveRetiredOut_NewestFirst()
    {
        // With mail.example.com as the domain, Parent matches as a parent domain and Sub as a
        // subdomain. Retired is dropped, Partial fails because "notexample.com" only shares a
        // suffix without a dot boundary, and Other does not match at all.
        var breaches = new[]
        {
            Breach("Parent", "example.com", "2020-01-01"),
            Breach("Sub", "shop.mail.example.com", "2023-01-01"),
            Breach("Retired", "example.com", "2024-01-01", retired: true),
            Breach("Partial", "notexample.com", "2024-01-01"),
            Breach("Other", "other.org", "2024-01-01"),
        };

        // The mixed-case address shows that domain matching ignores case.
        var found = await checker.FindBreachDetailsForEmailAsync("Jane@Mail.Example.com", breaches);

        // Newest AddedDate comes first: Sub (2023) is listed before Parent (2020).
        Assert.Equal(new[] { "Sub", "Parent" }, found.Select(b => b.Name));
    }

    [Fact]
    public async Task Details_CopyEveryFieldTheRecordsShare()
    {
        var breach = new HibpBreach
        {
            Name = "Shop", Title = "Shop Inc.", Description = "desc", Domain = "shop.de", PwnCount = 1234,
            LogoPath = "logo.png", BreachDate = new DateTime(2019, 5, 1), AddedDate = new DateTime(2019, 6, 1),
            ModifiedDate = new DateTime(2019, 7, 1), IsVerified = true, IsSensitive = true, IsSpamList = true,
            DataClasses = new[] { "Passwords" }
        };

        var found = (await checker.FindBreachDetailsForEmailAsync("a@shop.de", new[] { breach })).Single();

        // IsFabricated and IsRetired are expected to be false because the source breach sets
        // neither. DataClasses reuses the same array instance.
        Assert.Equal(new Breach
        {
            Name = "Shop", Title = "Shop Inc.", Description = "desc", Domain = "shop.de", Count = 1234, LogoPath = "logo.png",
            Dates = new Dates { Breached = new DateTime(2019, 5, 1), Added = new DateTime(2019, 6, 1), Modified = new DateTime(2019, 7, 1) },
            Attributes = new Attributes { IsVerified = true, IsFabricated = false, IsSensitive = true, IsRetired = false, IsSpamList = true },
            DataClasses = breach.DataClasses
        }, found);
    }

    [Fact]
    public async Task Names_AreDeduplicatedAndSorted()
    {
        var breaches = new[]
        {
            Breach("Zeta", "example.com", "2020-01-01"),
            Breach("alpha", "example.com", "2020-01-01"),
            Breach("Alpha", "mail.example.com", "2020-01-01"),
        };

        var names = await checker.FindBreachNamesForEmailAsync("a@example.com", breaches);

        // "alpha" and "Alpha" collapse into one entry, and "alpha" is the one kept. Sorting
        // ignores case, so alpha comes before Zeta, whereas an ordinal sort would put "Zeta"
        // first.
        Assert.Equal(new[] { "alpha", "Zeta" }, names);
    }

    [Fact]
    public async Task AnAddressWithoutDomainFindsNothing_AnEmptyOneIsRefused()
    {
        var breaches = new[] { Breach("Parent", "example.com", "2020-01-01") };

        // "jane@" has an empty domain and "example.com" has no @, so both return no matches, while
        // a blank address throws.
        Assert.Empty(await checker.FindBreachDetailsForEmailAsync("jane@", breaches));
        Assert.Empty(await checker.FindBreachDetailsForEmailAsync("example.com", breaches));
        await Assert.ThrowsAsync<ArgumentException>(() => checker.FindBreachDetailsForEmailAsync(" ", breaches));
    }
}
