/*
 * End-to-end tests of Client and FrmMain against the configured HibpApiBaseUrl. The cached list
 * matches addresses by domain and, once fetched, answers without a server; the legacy backend asks
 * per address and fails without a key. The main window shows each stored address's result or, for
 * a failed lookup, an ErrorDialog. Each instance clears the breach cache and snapshots
 * appSettings, and Dispose writes the settings back.
 */
using System.Collections.Specialized;
using System.Configuration;
using System.Net.Http;
using WinIdentityInspector.Breaches;
using WinIdentityInspector.Properties;

namespace WinIdentityInspector.Tests;

[Collection("stand-ins")]
public class BreachLookupTests : IDisposable
{
    private readonly NameValueCollection saved = new(ConfigurationManager.AppSettings);

    public BreachLookupTests()
    {
        new BreachCache().ClearCache();
    }

    [Fact]
    public async Task TheCachedListAnswersByDomain_AndWithinTheMaxAgeNeedsNoServer()
    {
        // With the cache cleared, this first call fetches the breach list and saves it, which is
        // why five breaches are cached afterwards while three match this domain.
        var found = await new Client().GetBreaches("anna@shopwelt.example");

        Assert.Equal(new[] { "ShopWelt2024", "ShopWeltForum", "ShopWelt" }, found.Select(b => b.Name));
        Assert.Equal(340000, found[0].Count);
        Assert.Equal(5, (await new BreachCache().LoadBreachesAsync()).Length);

        // A base URL nothing is expected to answer at; the next lookups pass only because the
        // saved cache is still within its max age, so no request is sent.
        AppSettings.Set("HibpApiBaseUrl", "http://127.0.0.1:9");
        Assert.Equal(3, (await new Client().GetBreaches("anna@shopwelt.example")).Length);
        Assert.Empty(await new Client().GetBreaches("ben@altmail.example"));
        Assert.Empty(await new Client().GetBreaches("carla@clean.example"));
    }

    [Fact]
    public async Task TheLegacyBackendAsksPerAddressWithTheKey()
    {
        AppSettings.Set("UseLegacyBackend", "true");
        AppSettings.Set("HibpApiKey", "test-key");

        // The address goes through Uri.EscapeDataString into the breachedaccount path; an address
        // in no breach gives an empty array.
        Assert.Equal(new[] { "AltMail", "Spielzone" }, (await new Client().GetBreaches("Ben@AltMail.example")).Select(b => b.Name));
        Assert.Empty(await new Client().GetBreaches("carla@clean.example"));

        AppSettings.Set("HibpApiKey", "");
        // With a blank key BreachConfig reports no key, so no hibp-api-key header is sent and
        // EnsureSuccessStatusCode throws on the non-success reply.
        await Assert.ThrowsAsync<HttpRequestException>(() => new Client().GetBreaches("ben@altmail.example"));
    }

    [Fact]
    public void TheMainWindowShowsEachStoredAddressWithItsResult()
    {
        WithMainWindow(new[] { "anna@shopwelt.example", "carla@clean.example" }, (entries, runUntil) =>
        {
            var updated = new List<object>();
            foreach (var entry in entries)
                entry.BreachStatusUpdated += (sender, e) => updated.Add(sender);
            // The loop is pumped until both entries have raised BreachStatusUpdated, or 20 s pass.
            runUntil(() => updated.Count >= 2);

            Assert.Equal(2, updated.Count);
            Assert.All(entries, entry => Assert.Contains(entry, updated));
            // Entries come in stored-address order, as FrmMain adds them, so anna's three breaches
            // come first and carla's none second.
            Assert.Equal(new[] { 3, 0 }, entries.Select(e => e.BreachCount));
            Assert.Equal(new[] { AccountState.Breached, AccountState.Clean }, entries.Select(e => e.State).ToArray());
            Assert.Equal(new[] { "Achtung! Sicherheitsrisiko erkannt.", "Es wurden keine Datenlecks gefunden." },
                entries.Select(e => e.Controls.Find("accountStatusLabel", false).Single().Text));
        });
    }

    [Fact]
    public void AFailedLookupIsShownInTheErrorDialog()
    {
        // The cache was cleared and nothing answers here, so the list cannot be fetched and the
        // lookup fails.
        AppSettings.Set("HibpApiBaseUrl", "http://127.0.0.1:9");
        var shown = new List<string>();
        // Closes each ErrorDialog, keeping its details, as its modal loop runs.
        using var closer = new Timer { Interval = 100, Enabled = true };
        // A WinForms timer ticks on the UI thread, so it fires inside the dialog's modal loop;
        // ToArray copies OpenForms first, so closing a dialog does not alter it mid-loop.
        closer.Tick += (sender, e) =>
        {
            foreach (var dialog in Application.OpenForms.OfType<ErrorDialog>().ToArray())
            {
                shown.Add(dialog.Controls.Find("txtErrorDetails", true).Single().Text);
                dialog.Close();
            }
        };

        WithMainWindow(new[] { "anna@shopwelt.example" }, (entries, runUntil) =>
        {
            var updated = false;
            entries[0].BreachStatusUpdated += (sender, e) => updated = true;
            runUntil(() => shown.Count > 0);

            // The details text begins with the exception type, and BreachStatusUpdated is not
            // raised for the failed lookup.
            Assert.StartsWith("Fehlertyp: HttpRequestException", Assert.Single(shown));
            Assert.False(updated);
        });
    }

    // Shows the main window with these stored addresses and hands its entries to test, with a way to
    // run the window's loop until a condition holds or 20 s pass.
    private static void WithMainWindow(string[] accounts, Action<AccountControl[], Action<Func<bool>>> test)
    {
        // The list is non-empty, so FrmMain_Load skips the first-run dialog and its Save; the old
        // list comes back in finally.
        var saved = Settings.Default.Accounts;
        Settings.Default.Accounts = new StringCollection();
        Settings.Default.Accounts.AddRange(accounts);
        try
        {
            // As under Application.Run, the lookups finish on this thread's loop. Mono's
            // WindowsFormsSynchronizationContext posts to the thread that first made a control,
            // which need not be this one, so the loop runs what is posted itself.
            WindowsFormsSynchronizationContext.AutoInstall = false;
            var loop = new LoopContext();
            // Set before FrmMain is built, so the continuations the lookups capture are posted
            // into this queue.
            System.Threading.SynchronizationContext.SetSynchronizationContext(loop);
            using var form = new FrmMain();
            form.Show();
            test(form.Controls.Find("accountsPanel", true).Single().Controls.OfType<AccountControl>().ToArray(), done =>
            {
                // Each pass runs the queued continuations, then DoEvents handles window messages
                // such as the dialog timer; done is checked before each pass.
                for (var end = DateTime.Now.AddSeconds(20); !done() && DateTime.Now < end;)
                {
                    while (loop.Posted.TryTake(out var posted))
                        posted();
                    Application.DoEvents();
                }
            });
        }
        finally
        {
            // Puts back no context on this thread, automatic installation of the WinForms context,
            // and the stored addresses for later tests.
            System.Threading.SynchronizationContext.SetSynchronizationContext(null);
            WindowsFormsSynchronizationContext.AutoInstall = true;
            Settings.Default.Accounts = saved;
        }
    }

    private sealed class LoopContext : System.Threading.SynchronizationContext
    {
        public readonly System.Collections.Concurrent.BlockingCollection<Action> Posted = new();

        /// <summary>
        /// Post only queues the callback, which runUntil drains on the test thread; Send keeps the
        /// base behaviour of running it at once.
        /// </summary>
        public override void Post(System.Threading.SendOrPostCallback d, object state) => Posted.Add(() => d(state));
    }

    public void Dispose()
    {
        foreach (string key in saved)
            AppSettings.Set(key, saved[key]);
    }
}
