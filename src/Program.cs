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
                Application.Run(new FrmMain());
            }
        }
    }
}
