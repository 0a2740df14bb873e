namespace WinIdentityInspector;

/// <summary>
/// What .NET 6 generates for Windows Forms projects; net48 has to bring its own.
/// </summary>
internal static class ApplicationConfiguration
{
    public static void Initialize()
    {
        Application.EnableVisualStyles();
        Application.SetCompatibleTextRenderingDefault(false);
    }
}
