/*
 * Lets the user enter a license key, check it through a Manager, and save it in application
 * settings once it is accepted. On load, the form fills the text box from the saved setting and,
 * if that setting is non-empty, asks the manager for validity, turning the status green on
 * success. The button claims the typed key; only a successful claim saves it and closes the form
 * with DialogResult.OK.
 */
namespace WinIdentityInspector
{
    using License;
    using WinIdentityInspector.Properties;
    using System.Diagnostics;

    public partial class FrmLicense : Form
    {
        /// <summary>
        /// One Manager instance serves both the load check and the claim.
        /// </summary>
        readonly Manager manager = new();
        public FrmLicense()
        {
            InitializeComponent();
        }

        private async void FrmLicense_Load(object sender, EventArgs e)
        {
            var key = Settings.Default.License;
            txtSerial.Text = key;

            var isValid = false;
            if(!string.IsNullOrEmpty(key))
            {
                // IsValid receives no key, so the text box contents do not affect this check.
                isValid = await manager.IsValid();
            }
            if (isValid)
            {
                labelStatus.Text = "Aktiviert";
                labelStatus.ForeColor = Color.Green;
            }
        }

        private async void btnProceed_Click(object sender, EventArgs e)
        {
            var key = txtSerial.Text;
            if(string.IsNullOrEmpty(txtSerial.Text))
            {
                _ = MessageBox.Show("Bitte geben Sie einen Lizenzschlüssel an", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // Only an empty or null key is rejected before this call; whitespace is passed through
            // unchanged.
            var isValid = await manager.Claim(key);
            if (!isValid)
            {
                _ = MessageBox.Show("Ihr Lizenzschlüssel ist leider ungültig. \nBei Fragen wenden Sie sich bitte an den Kundendienst.", "Fehler bei der Aktivierung", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            //License key is valid, save it in the settings
            Settings.Default.License = txtSerial.Text;
            // Saving persists the key so the next load can prefill it.
            Settings.Default.Save();

            //Close the Window and Inform the calling code that the activation succeeded
            labelStatus.Text = "Aktiviert";
            labelStatus.ForeColor = Color.Green;
            txtSerial.Enabled = false;
            // Setting DialogResult before Close lets a ShowDialog caller read OK.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void linkOpenCheckout_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // UseShellExecute makes the shell open the address with its default handler.
            Process.Start(new ProcessStartInfo("https://cyralin.example/identity-tracker/kaufen")
            {
                UseShellExecute = true,
            });
        }
    }
}
