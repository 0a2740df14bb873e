using System.Configuration;
using System.Reflection;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace WinIdentityInspector.Tests;

/// <summary>
/// Switches an appSettings key for the running tests. Mono builds a fresh read-only AppSettings
/// collection from its loaded configuration on every read and never re-reads the file, so the
/// key is changed in that loaded configuration.
/// </summary>
internal static class AppSettings
{
    public static void Set(string key, string value)
    {
        var system = typeof(ConfigurationManager).GetField("configSystem", BindingFlags.Static | BindingFlags.NonPublic)!.GetValue(null);
        var configuration = (Configuration)system.GetType().GetProperty("Configuration", BindingFlags.Instance | BindingFlags.NonPublic)!.GetValue(system);
        configuration.AppSettings.Settings.Remove(key);
        configuration.AppSettings.Settings.Add(key, value);
    }
}
