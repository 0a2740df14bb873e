/*
 * Async license calls: application check, license lookup, and claiming a license for an hwid.
 */
using System.Threading.Tasks;

namespace WinIdentityInspector.License;

public interface ILicenseClient
{
    Task<bool> CheckApplication();

    Task<License> GetLicenseAsync(string license);

    Task<bool> Claim(string license, string hwid);
}
