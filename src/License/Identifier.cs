using Microsoft.Win32;

namespace WinIdentityInspector.License;

public static class Identifier
{
    /// <summary>
    /// The MachineGuid that Windows keeps under HKLM\SOFTWARE\Microsoft\Cryptography; null where
    /// the registry lacks it.
    /// </summary>
    public static string GetMachineGuid()
    {
        using var key = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Microsoft\Cryptography");
        return key?.GetValue("MachineGuid")?.ToString();
    }
}
