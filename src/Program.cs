using Sentry;

namespace WinIdentityInspector
{
    internal static class Program
    {
        /// <summary>
        ///  The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            using (SentrySdk.Init(o =>
            {
                o.Dsn = "https://YOUR_SENTRY_KEY@sentry.cyralin.de/4";
                // The SentryDsn setting, when set, takes the place of that DSN.
                var configuredDsn = System.Configuration.ConfigurationManager.AppSettings["SentryDsn"];
                if (!string.IsNullOrWhiteSpace(configuredDsn)) o.Dsn = configuredDsn;
                #if DEBUG
                o.Debug = true;
                #else
                o.Debug = false;
                #endif
                o.TracesSampleRate = 1.0;
                o.IsGlobalModeEnabled = true;
            }))
            {
                ApplicationConfiguration.Initialize();
                Application.ThreadException += (sender, e) => ErrorDialog.ShowError(e.Exception);
                Breaches.BreachConfig.Validate();

                // Without a valid licence the activation window comes first; closing it without
                // activating ends the program.
                if (!new License.Manager().IsValid().GetAwaiter().GetResult())
                {
                    using var frmLicense = new FrmLicense();
                    if (frmLicense.ShowDialog() != DialogResult.OK) return;
                }

                Application.Run(new FrmMain());
            }
        }
    }
}
