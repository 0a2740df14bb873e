namespace WinIdentityInspector.Tests;

public class LicenseTests
{
    [Fact]
    public void IsValid_LifetimeIgnoresTheDate_OtherwiseOnlyAFutureDateCounts()
    {
        Assert.True(new License.License { Lifetime = true, ValidUntil = null }.IsValid());
        Assert.True(new License.License { ValidUntil = DateTime.Now.AddDays(1).ToString("yyyy-MM-dd HH:mm:ss") }.IsValid());
        Assert.False(new License.License { ValidUntil = DateTime.Now.AddDays(-1).ToString("yyyy-MM-dd HH:mm:ss") }.IsValid());
    }

    [Fact]
    public void IsValid_ThrowsOnADateInAnotherFormat()
    {
        Assert.Throws<FormatException>(() => new License.License { ValidUntil = "2099-01-01" }.IsValid());
    }
}
