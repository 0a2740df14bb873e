/*
 * Main window: on load it asks for a first address through FrmFirstRun when none is stored and
 * saves it to the user settings. It then adds one AccountControl per stored address to the
 * scrolling panel.
 */
using System.Collections.Specialized;
using WinIdentityInspector.Properties;

namespace WinIdentityInspector;

public partial class FrmMain : Form
{
    public FrmMain()
    {
        InitializeComponent();
    }

    private void FrmMain_Load(object sender, EventArgs e)
    {
        // On first run there is no address yet, so ask for one.
        if (Settings.Default.Accounts == null || Settings.Default.Accounts.Count == 0)
        {
            using var firstRun = new FrmFirstRun();
            if (firstRun.ShowDialog() == DialogResult.OK)
            {
                Settings.Default.Accounts ??= new StringCollection();
                Settings.Default.Accounts.Add(firstRun.Account);
                Settings.Default.Save();
            }
        }

        // Still null only when the first-run dialog was cancelled with no collection stored; an
        // empty collection just adds no entries.
        if (Settings.Default.Accounts == null) return;

        foreach (var account in Settings.Default.Accounts)
        {
            accountsPanel.Controls.Add(new AccountControl(account));
        }
    }
}
