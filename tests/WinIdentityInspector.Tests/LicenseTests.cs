/*
 * Checks when a licence counts as valid, and that claiming a key the server refuses leaves the
 * saved licence untouched.
 */
namespace WinIdentityInspector.Tests;

public class LicenseTests
{
    [Fact]
    public void IsValid_LifetimeIgnoresTheDate_OtherwiseOnlyAFutureDateCounts()
    {
        // A lifetime licence is valid even with no date, so the date is not read in that case.
        Assert.True(new License.License { Lifetime = true, ValidUntil = null }.IsValid());
        Assert.True(new License.License { ValidUntil = DateTime.Now.AddDays(1).ToString("yyyy-MM-dd HH:mm:ss") }.IsValid());
        Assert.False(new License.License { ValidUntil = DateTime.Now.AddDays(-1).ToString("yyyy-MM-dd HH:mm:ss") }.IsValid());
    }

    [Fact]
    public void IsValid_ThrowsOnADateInAnotherFormat()
    {
        // Only the full "yyyy-MM-dd HH:mm:ss" form is accepted; a date without a time makes
        // IsValid throw.
        Assert.Throws<FormatException>(() => new License.License { ValidUntil = "2099-01-01" }.IsValid());
    }
}

/// <summary>
/// Tests in this collection share one fixture that starts the local HIBP and licence servers, and
/// they do not run in parallel with each other.
/// </summary>
[Collection("stand-ins")]
public class LicenseActivationTests
{
    [Fact]
    public async Task TheServerRefusesAKey_AndTheStoredOneStays()
    {
        var stored = Properties.Settings.Default.License;
        var manager = new License.Manager();

        Assert.False(await manager.Claim("ABCD-1234-EFGH"));
        Assert.False(await manager.IsValid());
        Assert.Equal(stored, Properties.Settings.Default.License);
        // ThrowsAsync requires exactly Exception, not a subclass.
        await Assert.ThrowsAsync<Exception>(() => manager.GetLicense("ABCD-1234-EFGH"));
    }
}
