/*
 * Shows a modal error window for an exception, with a short message for the user, a hidden panel
 * holding a formatted diagnostic text, and a button that copies that text to the clipboard.
 * ShowError is the entry point: it looks for an owner form, builds the dialog through the
 * exception constructor, and shows it modally, moving onto the owner's UI thread when the caller
 * is on another thread. The constructor fills the label and details box from GetErrorDetails and
 * reports the exception to Sentry. If building or showing the dialog throws, the failure is
 * appended to a temp file and a plain MessageBox takes its place.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Guna.UI2.WinForms;

namespace WinIdentityInspector
{
    public partial class ErrorDialog : Form
    {
        public ErrorDialog()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Chains to the parameterless constructor first, so the designer controls exist before
        /// they are filled. A null exception is swapped for an ArgumentNullException only for the
        /// details text. Sentry gets ex exactly as passed, and anything thrown by that call is
        /// swallowed.
        /// </summary>
        public ErrorDialog(Exception ex, string userFriendlyMessage = null)
            : this()
        {
            // Benutzerfreundliche Meldung setzen
            if (string.IsNullOrEmpty(userFriendlyMessage))
            {
                // Used whenever the caller passes null or an empty string.
                userFriendlyMessage = "Es ist ein unerwarteter Fehler aufgetreten. Die Anwendung kann möglicherweise instabil werden.";
            }

            if (lblUserMessage != null)
            {
                lblUserMessage.Text = userFriendlyMessage;
            }
            else
            {
                // Fallback: set the form text if label is missing
                this.Text = userFriendlyMessage ?? this.Text;
            }

            // Fehlerdetails setzen
            string errorDetails = GetErrorDetails(ex ?? new ArgumentNullException(nameof(ex)));
            if (txtErrorDetails != null)
            {
                txtErrorDetails.Text = errorDetails;
            }

            // Fehler auch an Sentry senden
            try
            {
                Sentry.SentrySdk.CaptureException(ex);
            }
            catch
            {
                // Sentry optional - ignorieren falls nicht konfiguriert
            }
        }

        /// <summary>
        /// Builds CRLF-separated lines: type name, message, local timestamp, product version and OS
        /// version, then a blank line and the stack trace. Only the first inner exception is added;
        /// deeper nesting is not shown. A null StackTrace interpolates as an empty string.
        /// </summary>
        private string GetErrorDetails(Exception ex)
        {
            string details = $"Fehlertyp: {ex.GetType().Name}\r\n";
            details += $"Fehlermeldung: {ex.Message}\r\n";
            details += $"Datum/Zeit: {DateTime.Now:yyyy-MM-dd HH:mm:ss}\r\n";
            details += $"Anwendung: WinIdentityInspector v{Application.ProductVersion}\r\n";
            details += $"Betriebssystem: {Environment.OSVersion}\r\n\r\n";
            details += $"Stack Trace:\r\n{ex.StackTrace}";
            
            if (ex.InnerException != null)
            {
                details += $"\r\n\r\nInner Exception:\r\n";
                details += $"Typ: {ex.InnerException.GetType().Name}\r\n";
                details += $"Meldung: {ex.InnerException.Message}\r\n";
                details += $"Stack Trace: {ex.InnerException.StackTrace}";
            }

            return details;
        }

        // Statische Methode zum einfachen Anzeigen des Fehlerdialogs
        public static void ShowError(Exception ex, string userFriendlyMessage = null)
        {
            try
            {
                // If we're in a GUI app and there's an active form, use it as owner to avoid parentless modals
                Form owner = null;
                try 
                { 
                    // Takes the first form in Application.OpenForms whose handle exists. Any
                    // exception while enumerating leaves the dialog without an owner.
                    owner = Application.OpenForms
                        .Cast<Form>()
                        .FirstOrDefault(f => f != null && f.IsHandleCreated);
                } 
                catch 
                { 
                    owner = null;
                }

                // The dialog is created inside the lambda, so it is built on whichever thread runs
                // it, and the using block disposes it once ShowDialog returns.
                Action showDialog = () =>
                {
                    using (var dialog = new ErrorDialog(ex, userFriendlyMessage))
                    {
                        if (owner != null)
                        {
                            try
                            {
                                // If showing with the owner throws, the same dialog is shown again
                                // without an owner.
                                dialog.ShowDialog(owner);
                                return;
                            }
                            catch
                            {
                                // If ShowDialog with owner fails for any reason, fall back to ShowDialog()
                                dialog.ShowDialog();
                                return;
                            }
                        }
                        else
                        {
                            dialog.ShowDialog();
                        }
                    }
                };

                // BeginInvoke only queues the lambda on the owner's thread, so ShowError returns
                // at once on that path. On the direct path it blocks until the dialog closes. If
                // BeginInvoke throws, the dialog runs on the calling thread.
                if (owner != null && owner.InvokeRequired)
                {
                    try { owner.BeginInvoke(showDialog); }
                    catch { showDialog(); }
                }
                else
                {
                    showDialog();
                }
            }
            catch (Exception dialogEx)
            {
                // Fallback wenn der Fehlerdialog selbst fehlschlägt
                try
                {
                    // Errors while writing the log are ignored so that the MessageBox below still
                    // appears. ex?.Message keeps a null exception from throwing here.
                    System.IO.File.AppendAllText(System.IO.Path.Combine(System.IO.Path.GetTempPath(), "errordialog-fail.txt"), DateTime.Now.ToString("s") + " - ErrorDialog failure:\r\n" + dialogEx.ToString() + "\r\n\r\n");
                }
                catch { }

                MessageBox.Show(
                    $"Es ist ein kritischer Fehler aufgetreten:\r\n\r\n{ex?.Message}\r\n\r\nDer Fehlerdialog konnte nicht angezeigt werden: {dialogEx.Message}",
                    "Kritischer Fehler",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error
                );
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Setting DialogResult makes the pending ShowDialog call return OK.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void btnCopyToClipboard_Click(object sender, EventArgs e)
        {
            // Any exception from Clipboard.SetText jumps to the outer catch, which shows a warning
            // instead of the success notice.
            try
            {
                if (txtErrorDetails != null)
                {
                    Clipboard.SetText(txtErrorDetails.Text ?? string.Empty);
                }

                try
                {
                    // Tries the styled Guna dialog first and falls back to a standard MessageBox
                    // if it throws.
                    using (var dialog = new Guna.UI2.WinForms.Guna2MessageDialog())
                    {
                        dialog.Style = Guna.UI2.WinForms.MessageDialogStyle.Light;
                        dialog.Icon = Guna.UI2.WinForms.MessageDialogIcon.Information;
                        dialog.Parent = this;
                        dialog.Show("Fehlerdetails wurden in die Zwischenablage kopiert.", "Information");
                    }
                }
                catch
                {
                    MessageBox.Show("Fehlerdetails wurden in die Zwischenablage kopiert.", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            catch (Exception ex)
            {
                try
                {
                    using (var dialog = new Guna.UI2.WinForms.Guna2MessageDialog())
                    {
                        dialog.Style = Guna.UI2.WinForms.MessageDialogStyle.Light;
                        dialog.Icon = Guna.UI2.WinForms.MessageDialogIcon.Warning;
                        dialog.Parent = this;
                        dialog.Show("Fehler beim Kopieren in die Zwischenablage: " + ex.Message, "Fehler");
                    }
                }
                catch
                {
                    MessageBox.Show("Fehler beim Kopieren in die Zwischenablage: " + ex.Message, "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
        }

        private void btnShowDetails_Click(object sender, EventArgs e)
        {
            // Switches between the collapsed and expanded layouts. The heights differ by 260 (487
            // − 227), which matches the 260-pixel height of pnlDetails.
            if (pnlDetails.Visible)
            {
                pnlDetails.Visible = false;
                btnShowDetails.Text = "Details anzeigen";
                this.Height = 227; // Ursprüngliche Höhe
            }
            else
            {
                pnlDetails.Visible = true;
                btnShowDetails.Text = "Details ausblenden";
                this.Height = 487; // Erweiterte Höhe für Details
            }
        }

        protected override void Dispose(bool disposing)
        {
            // components holds borderlessForm and windowTitleDragControl, which were both created
            // with this container.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Each customizableEdges object is assigned to two controls, for example
        /// customizableEdges1 to both windowTitlePanel and pnlDetails.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            Guna.UI2.WinForms.Suite.CustomizableEdges customizableEdges1 = new Guna.UI2.WinForms.Suite.CustomizableEdges();
            Guna.UI2.WinForms.Suite.CustomizableEdges customizableEdges2 = new Guna.UI2.WinForms.Suite.CustomizableEdges();
            Guna.UI2.WinForms.Suite.CustomizableEdges customizableEdges3 = new Guna.UI2.WinForms.Suite.CustomizableEdges();
            Guna.UI2.WinForms.Suite.CustomizableEdges customizableEdges4 = new Guna.UI2.WinForms.Suite.CustomizableEdges();
            Guna.UI2.WinForms.Suite.CustomizableEdges customizableEdges5 = new Guna.UI2.WinForms.Suite.CustomizableEdges();
            Guna.UI2.WinForms.Suite.CustomizableEdges customizableEdges6 = new Guna.UI2.WinForms.Suite.CustomizableEdges();
            Guna.UI2.WinForms.Suite.CustomizableEdges customizableEdges7 = new Guna.UI2.WinForms.Suite.CustomizableEdges();
            Guna.UI2.WinForms.Suite.CustomizableEdges customizableEdges8 = new Guna.UI2.WinForms.Suite.CustomizableEdges();
            borderlessForm = new Guna.UI2.WinForms.Guna2BorderlessForm(components);
            windowTitlePanel = new Guna.UI2.WinForms.Guna2Panel();
            windowTitleIcon = new System.Windows.Forms.PictureBox();
            windowTitleLabel = new Guna.UI2.WinForms.Guna2HtmlLabel();
            controlBoxClose = new Guna.UI2.WinForms.Guna2ControlBox();
            lblUserMessage = new Guna.UI2.WinForms.Guna2HtmlLabel();
            btnOK = new Guna.UI2.WinForms.Guna2Button();
            btnShowDetails = new Guna.UI2.WinForms.Guna2Button();
            pnlDetails = new Guna.UI2.WinForms.Guna2Panel();
            txtErrorDetails = new Guna.UI2.WinForms.Guna2TextBox();
            btnCopyToClipboard = new Guna.UI2.WinForms.Guna2Button();
            pictureBox1 = new Guna.UI2.WinForms.Guna2PictureBox();
            windowTitleDragControl = new Guna.UI2.WinForms.Guna2DragControl(components);
            windowTitlePanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)windowTitleIcon).BeginInit();
            pnlDetails.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)pictureBox1).BeginInit();
            SuspendLayout();
            // 
            // borderlessForm
            // 
            borderlessForm.ContainerControl = this;
            borderlessForm.DockIndicatorTransparencyValue = 0.6D;
            borderlessForm.TransparentWhileDrag = true;
            borderlessForm.HasFormShadow = true;
            borderlessForm.ShadowColor = Color.FromArgb(0, 0, 0);
            borderlessForm.BorderRadius = 10;
            // 
            // windowTitlePanel
            // 
            windowTitlePanel.Controls.Add(windowTitleIcon);
            windowTitlePanel.Controls.Add(windowTitleLabel);
            windowTitlePanel.Controls.Add(controlBoxClose);
            windowTitlePanel.CustomizableEdges = customizableEdges1;
            windowTitlePanel.Dock = DockStyle.Top;
            windowTitlePanel.FillColor = Color.FromArgb(0, 51, 70);
            windowTitlePanel.Location = new Point(0, 0);
            windowTitlePanel.Name = "windowTitlePanel";
            windowTitlePanel.ShadowDecoration.CustomizableEdges = customizableEdges2;
            windowTitlePanel.Size = new Size(484, 40);
            windowTitlePanel.TabIndex = 0;
            // 
            // windowTitleIcon
            // 
            windowTitleIcon.BackColor = Color.Transparent;
            windowTitleIcon.Image = Properties.Resources.logo_icon_only_white;
            windowTitleIcon.Location = new Point(12, 8);
            windowTitleIcon.Name = "windowTitleIcon";
            windowTitleIcon.Size = new Size(24, 24);
            windowTitleIcon.SizeMode = PictureBoxSizeMode.Zoom;
            windowTitleIcon.TabIndex = 0;
            windowTitleIcon.TabStop = false;
            // 
            // windowTitleLabel
            // 
            windowTitleLabel.BackColor = Color.Transparent;
            windowTitleLabel.Font = new Font("Segoe UI Semibold", 12F, FontStyle.Bold, GraphicsUnit.Point);
            windowTitleLabel.ForeColor = SystemColors.ControlLight;
            windowTitleLabel.Location = new Point(42, 9);
            windowTitleLabel.Name = "windowTitleLabel";
            windowTitleLabel.Size = new Size(196, 23);
            windowTitleLabel.TabIndex = 1;
            windowTitleLabel.Text = "Cyralin Identity Tracker 2026";
            // 
            // controlBoxClose
            // 
            controlBoxClose.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            controlBoxClose.CustomizableEdges = customizableEdges3;
            controlBoxClose.FillColor = Color.FromArgb(139, 152, 166);
            controlBoxClose.IconColor = Color.White;
            controlBoxClose.Location = new Point(454, 9);
            controlBoxClose.Name = "controlBoxClose";
            controlBoxClose.ShadowDecoration.CustomizableEdges = customizableEdges4;
            controlBoxClose.Size = new Size(30, 20);
            controlBoxClose.TabIndex = 2;
            // 
            // lblUserMessage
            // 
            lblUserMessage.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            lblUserMessage.BackColor = Color.Transparent;
            lblUserMessage.Font = new Font("Segoe UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point);
            lblUserMessage.Location = new Point(65, 55);
            lblUserMessage.Name = "lblUserMessage";
            lblUserMessage.Size = new Size(407, 50);
            lblUserMessage.TabIndex = 1;
            lblUserMessage.Text = "Es ist ein unerwarteter Fehler aufgetreten.";
            // 
            // btnOK
            // 
            btnOK.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            btnOK.CustomizableEdges = customizableEdges5;
            btnOK.DisabledState.BorderColor = Color.DarkGray;
            btnOK.DisabledState.CustomBorderColor = Color.DarkGray;
            btnOK.DisabledState.FillColor = Color.FromArgb(169, 169, 169);
            btnOK.DisabledState.ForeColor = Color.FromArgb(141, 141, 141);
            btnOK.FillColor = Color.FromArgb(0, 56, 77);
            btnOK.Font = new Font("Segoe UI", 9F);
            btnOK.ForeColor = Color.White;
            btnOK.Location = new Point(371, 130);
            btnOK.Name = "btnOK";
            btnOK.ShadowDecoration.CustomizableEdges = customizableEdges6;
            btnOK.Size = new Size(101, 45);
            btnOK.TabIndex = 2;
            btnOK.Text = "OK";
            btnOK.Click += btnOK_Click;
            // 
            // btnShowDetails
            // 
            btnShowDetails.Anchor = AnchorStyles.Top | AnchorStyles.Left;
            btnShowDetails.CustomizableEdges = customizableEdges7;
            btnShowDetails.DisabledState.BorderColor = Color.DarkGray;
            btnShowDetails.DisabledState.CustomBorderColor = Color.DarkGray;
            btnShowDetails.DisabledState.FillColor = Color.FromArgb(169, 169, 169);
            btnShowDetails.DisabledState.ForeColor = Color.FromArgb(141, 141, 141);
            btnShowDetails.FillColor = Color.FromArgb(0, 56, 77);
            btnShowDetails.Font = new Font("Segoe UI", 9F);
            btnShowDetails.ForeColor = Color.White;
            btnShowDetails.Location = new Point(12, 130);
            btnShowDetails.Name = "btnShowDetails";
            btnShowDetails.ShadowDecoration.CustomizableEdges = customizableEdges8;
            btnShowDetails.Size = new Size(130, 45);
            btnShowDetails.TabIndex = 3;
            btnShowDetails.Text = "Details anzeigen";
            btnShowDetails.Click += btnShowDetails_Click;
            // 
            // pnlDetails
            // 
            pnlDetails.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            pnlDetails.Controls.Add(txtErrorDetails);
            pnlDetails.Controls.Add(btnCopyToClipboard);
            pnlDetails.CustomizableEdges = customizableEdges1;
            pnlDetails.Location = new Point(12, 185);
            pnlDetails.Name = "pnlDetails";
            pnlDetails.ShadowDecoration.CustomizableEdges = customizableEdges2;
            pnlDetails.Size = new Size(460, 260);
            pnlDetails.TabIndex = 4;
            pnlDetails.Visible = false;
            // 
            // txtErrorDetails
            // 
            txtErrorDetails.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            txtErrorDetails.CustomizableEdges = customizableEdges3;
            txtErrorDetails.DefaultText = "";
            txtErrorDetails.DisabledState.BorderColor = Color.FromArgb(208, 208, 208);
            txtErrorDetails.DisabledState.FillColor = Color.FromArgb(226, 226, 226);
            txtErrorDetails.DisabledState.ForeColor = Color.FromArgb(138, 138, 138);
            txtErrorDetails.DisabledState.PlaceholderForeColor = Color.FromArgb(138, 138, 138);
            txtErrorDetails.FocusedState.BorderColor = Color.FromArgb(94, 148, 255);
            txtErrorDetails.Font = new Font("Consolas", 8.25F);
            txtErrorDetails.ForeColor = Color.Black;
            txtErrorDetails.HoverState.BorderColor = Color.FromArgb(94, 148, 255);
            txtErrorDetails.Location = new Point(3, 3);
            txtErrorDetails.Multiline = true;
            txtErrorDetails.Name = "txtErrorDetails";
            txtErrorDetails.PasswordChar = '\0';
            txtErrorDetails.PlaceholderText = "";
            txtErrorDetails.ReadOnly = true;
            txtErrorDetails.ScrollBars = ScrollBars.Vertical;
            txtErrorDetails.SelectedText = "";
            txtErrorDetails.ShadowDecoration.CustomizableEdges = customizableEdges4;
            txtErrorDetails.Size = new Size(454, 215);
            txtErrorDetails.TabIndex = 0;
            // 
            // btnCopyToClipboard
            // 
            btnCopyToClipboard.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btnCopyToClipboard.CustomizableEdges = customizableEdges5;
            btnCopyToClipboard.DisabledState.BorderColor = Color.DarkGray;
            btnCopyToClipboard.DisabledState.CustomBorderColor = Color.DarkGray;
            btnCopyToClipboard.DisabledState.FillColor = Color.FromArgb(169, 169, 169);
            btnCopyToClipboard.DisabledState.ForeColor = Color.FromArgb(141, 141, 141);
            btnCopyToClipboard.FillColor = Color.FromArgb(0, 56, 77);
            btnCopyToClipboard.Font = new Font("Segoe UI", 9F);
            btnCopyToClipboard.ForeColor = Color.White;
            btnCopyToClipboard.Location = new Point(320, 224);
            btnCopyToClipboard.Name = "btnCopyToClipboard";
            btnCopyToClipboard.ShadowDecoration.CustomizableEdges = customizableEdges6;
            btnCopyToClipboard.Size = new Size(137, 33);
            btnCopyToClipboard.TabIndex = 1;
            btnCopyToClipboard.Text = "In Zwischenablage";
            btnCopyToClipboard.Click += btnCopyToClipboard_Click;
            // 
            // pictureBox1
            // 
            pictureBox1.CustomizableEdges = customizableEdges7;
            pictureBox1.Image = Properties.Resources.error_red;
            pictureBox1.ImageRotate = 0F;
            pictureBox1.Location = new Point(12, 55);
            pictureBox1.Name = "pictureBox1";
            pictureBox1.ShadowDecoration.CustomizableEdges = customizableEdges8;
            pictureBox1.Size = new Size(47, 47);
            pictureBox1.SizeMode = PictureBoxSizeMode.StretchImage;
            pictureBox1.TabIndex = 5;
            pictureBox1.TabStop = false;
            // 
            // windowTitleDragControl
            // 
            windowTitleDragControl.DockIndicatorTransparencyValue = 0.6D;
            windowTitleDragControl.TargetControl = windowTitlePanel;
            windowTitleDragControl.UseTransparentDrag = true;
            // 
            // ErrorDialog
            // 
            AutoScaleDimensions = new SizeF(7F, 15F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.FromArgb(240, 240, 240);
            ClientSize = new Size(484, 187);
            Controls.Add(pictureBox1);
            Controls.Add(pnlDetails);
            Controls.Add(btnShowDetails);
            Controls.Add(btnOK);
            Controls.Add(lblUserMessage);
            Controls.Add(windowTitlePanel);
            FormBorderStyle = FormBorderStyle.None;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "ErrorDialog";
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Cyralin Identity Tracker 2026 - Fehler";
            TopMost = true;
            windowTitlePanel.ResumeLayout(false);
            windowTitlePanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)windowTitleIcon).EndInit();
            pnlDetails.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)pictureBox1).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion
    }
}
