/*
 * Dialog that asks for an e-mail address: submitting an empty box shows an error and keeps it
 * open, otherwise it closes with OK and Account holds the address.
 */
namespace WinIdentityInspector;

public partial class FrmFirstRun : Form
{
    public string Account;
    
    
    public FrmFirstRun()
    {
        InitializeComponent();
    }

    private void btnSubmit_Click(object sender, EventArgs e) {
        if (txtMail.Text.Length == 0) {
            MessageBox.Show("Fehler, bitte geben Sie eine E-Mail an.");
            return;
        }

        DialogResult = DialogResult.OK;
        Account = txtMail.Text;
        Close();
    }

    private void btnCancel_Click(object sender, EventArgs e) {
        DialogResult = DialogResult.Cancel;
        Close();
    }

    private void txtMail_TextChanged(object sender, EventArgs e) {
        // Account follows every edit, so it holds the typed text even when the form closes without
        // OK.
        Account = txtMail.Text;
    }
}
