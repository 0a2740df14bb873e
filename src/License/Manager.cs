/*
 * Links the client to stored settings: IsValid checks the saved License key, and Claim binds a key
 * to this machine's GUID.
 */
namespace WinIdentityInspector.License;

class Manager
{
    private readonly Client client = new Client("win_identity_tracker");

    public Manager()
    {
    }

    public async Task<bool> IsValid()
    {
        var license = await GetLicense(Properties.Settings.Default.License);
        
        // An empty saved key yields null, counted invalid.
        return license != null && license.IsValid();
    }

    public async Task<License> GetLicense(string serial)
    {
        return await client.GetLicenseAsync(serial);
    }

    public async Task<bool> Claim(string serial)
    {
        return await client.Claim(serial, Identifier.GetMachineGuid());
    }
}
