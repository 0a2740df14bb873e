namespace WinIdentityInspector
{
    partial class FrmLicense
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmLicense));
            windowTitlePanel = new Guna.UI2.WinForms.Guna2Panel();
            windowTitleIcon = new PictureBox();
            windowsTitle = new Guna.UI2.WinForms.Guna2HtmlLabel();
            controlBoxClose = new Guna.UI2.WinForms.Guna2ControlBox();
            borderlessForm = new Guna.UI2.WinForms.Guna2BorderlessForm(components);
            windowTItleDragControl = new Guna.UI2.WinForms.Guna2DragControl(components);
            labelActivate = new Guna.UI2.WinForms.Guna2HtmlLabel();
            btnProceed = new Guna.UI2.WinForms.Guna2Button();
            txtSerial = new Guna.UI2.WinForms.Guna2TextBox();
            guna2HtmlLabel2 = new Guna.UI2.WinForms.Guna2HtmlLabel();
            labelStatus = new Guna.UI2.WinForms.Guna2HtmlLabel();
            linkOpenCheckout = new LinkLabel();
            pictureBox1 = new PictureBox();
            windowTitlePanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)windowTitleIcon).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pictureBox1).BeginInit();
            SuspendLayout();
            // 
            // windowTitlePanel
            // 
            windowTitlePanel.Controls.Add(windowTitleIcon);
            windowTitlePanel.Controls.Add(windowsTitle);
            windowTitlePanel.Controls.Add(controlBoxClose);
            windowTitlePanel.CustomizableEdges = customizableEdges1;
            windowTitlePanel.Dock = DockStyle.Top;
            windowTitlePanel.FillColor = Color.FromArgb(0, 51, 70);
            windowTitlePanel.Location = new Point(0, 0);
            windowTitlePanel.Name = "windowTitlePanel";
            windowTitlePanel.ShadowDecoration.CustomizableEdges = customizableEdges2;
            windowTitlePanel.Size = new Size(528, 40);
            windowTitlePanel.TabIndex = 5;
            // 
            // windowTitleIcon
            // 
            windowTitleIcon.BackColor = Color.Transparent;
            windowTitleIcon.Image = Properties.Resources.logo_icon_only_white;
            windowTitleIcon.Location = new Point(11, 9);
            windowTitleIcon.Name = "windowTitleIcon";
            windowTitleIcon.Size = new Size(24, 24);
            windowTitleIcon.SizeMode = PictureBoxSizeMode.Zoom;
            windowTitleIcon.TabIndex = 8;
            windowTitleIcon.TabStop = false;
            // 
            // windowsTitle
            // 
            windowsTitle.BackColor = Color.Transparent;
            windowsTitle.Font = new Font("Segoe UI Semibold", 12F, FontStyle.Bold, GraphicsUnit.Point);
            windowsTitle.ForeColor = SystemColors.ControlLight;
            windowsTitle.Location = new Point(41, 9);
            windowsTitle.Name = "windowsTitle";
            windowsTitle.Size = new Size(346, 23);
            windowsTitle.TabIndex = 1;
            windowsTitle.Text = "Cyralin Identity Tracker - Produkt Aktivieren";
            // 
            // controlBoxClose
            // 
            controlBoxClose.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            controlBoxClose.CustomizableEdges = customizableEdges3;
            controlBoxClose.FillColor = Color.FromArgb(139, 152, 166);
            controlBoxClose.IconColor = Color.White;
            controlBoxClose.Location = new Point(486, 10);
            controlBoxClose.Name = "controlBoxClose";
            controlBoxClose.ShadowDecoration.CustomizableEdges = customizableEdges4;
            controlBoxClose.Size = new Size(30, 20);
            controlBoxClose.TabIndex = 0;
            // 
            // borderlessForm
            // 
            borderlessForm.ContainerControl = this;
            borderlessForm.DockIndicatorTransparencyValue = 0.6D;
            borderlessForm.TransparentWhileDrag = true;
            // 
            // windowTItleDragControl
            // 
            windowTItleDragControl.DockIndicatorTransparencyValue = 0.6D;
            windowTItleDragControl.TargetControl = windowTitlePanel;
            windowTItleDragControl.UseTransparentDrag = true;
            // 
            // labelActivate
            // 
            labelActivate.BackColor = Color.Transparent;
            labelActivate.Location = new Point(12, 128);
            labelActivate.Name = "labelActivate";
            labelActivate.Size = new Size(102, 17);
            labelActivate.TabIndex = 6;
            labelActivate.Text = "Ihr Lizenzschlüssel:";
            // 
            // btnProceed
            // 
            btnProceed.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btnProceed.CustomizableEdges = customizableEdges5;
            btnProceed.DisabledState.BorderColor = Color.DarkGray;
            btnProceed.DisabledState.CustomBorderColor = Color.DarkGray;
            btnProceed.DisabledState.FillColor = Color.FromArgb(169, 169, 169);
            btnProceed.DisabledState.ForeColor = Color.FromArgb(141, 141, 141);
            btnProceed.FillColor = Color.FromArgb(0, 56, 77);
            btnProceed.Font = new Font("Segoe UI", 9F, FontStyle.Regular, GraphicsUnit.Point);
            btnProceed.ForeColor = Color.White;
            btnProceed.Location = new Point(336, 223);
            btnProceed.Name = "btnProceed";
            btnProceed.ShadowDecoration.CustomizableEdges = customizableEdges6;
            btnProceed.Size = new Size(180, 45);
            btnProceed.TabIndex = 7;
            btnProceed.Text = "Fortfahren";
            btnProceed.Click += btnProceed_Click;
            // 
            // txtSerial
            // 
            txtSerial.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            txtSerial.CustomizableEdges = customizableEdges7;
            txtSerial.DefaultText = "";
            txtSerial.DisabledState.BorderColor = Color.FromArgb(208, 208, 208);
            txtSerial.DisabledState.FillColor = Color.FromArgb(226, 226, 226);
            txtSerial.DisabledState.ForeColor = Color.FromArgb(138, 138, 138);
            txtSerial.DisabledState.PlaceholderForeColor = Color.FromArgb(138, 138, 138);
            txtSerial.FocusedState.BorderColor = Color.FromArgb(94, 148, 255);
            txtSerial.Font = new Font("Segoe UI", 9F, FontStyle.Regular, GraphicsUnit.Point);
            txtSerial.HoverState.BorderColor = Color.FromArgb(94, 148, 255);
            txtSerial.Location = new Point(12, 151);
            txtSerial.Name = "txtSerial";
            txtSerial.PasswordChar = '\0';
            txtSerial.PlaceholderText = "";
            txtSerial.SelectedText = "";
            txtSerial.ShadowDecoration.CustomizableEdges = customizableEdges8;
            txtSerial.Size = new Size(504, 36);
            txtSerial.TabIndex = 8;
            // 
            // guna2HtmlLabel2
            // 
            guna2HtmlLabel2.BackColor = Color.Transparent;
            guna2HtmlLabel2.Location = new Point(12, 193);
            guna2HtmlLabel2.Name = "guna2HtmlLabel2";
            guna2HtmlLabel2.Size = new Size(38, 17);
            guna2HtmlLabel2.TabIndex = 9;
            guna2HtmlLabel2.Text = "Status:";
            // 
            // labelStatus
            // 
            labelStatus.BackColor = Color.Transparent;
            labelStatus.ForeColor = Color.Red;
            labelStatus.Location = new Point(56, 193);
            labelStatus.Name = "labelStatus";
            labelStatus.Size = new Size(38, 17);
            labelStatus.TabIndex = 10;
            labelStatus.Text = "Inaktiv";
            // 
            // linkOpenCheckout
            // 
            linkOpenCheckout.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            linkOpenCheckout.AutoSize = true;
            linkOpenCheckout.Location = new Point(12, 253);
            linkOpenCheckout.Name = "linkOpenCheckout";
            linkOpenCheckout.Size = new Size(122, 15);
            linkOpenCheckout.TabIndex = 11;
            linkOpenCheckout.TabStop = true;
            linkOpenCheckout.Text = "Neue Lizenz erwerben";
            linkOpenCheckout.LinkClicked += linkOpenCheckout_LinkClicked;
            // 
            // pictureBox1
            // 
            pictureBox1.Image = Properties.Resources.cyralin_logoset_single_black;
            pictureBox1.Location = new Point(0, 46);
            pictureBox1.Name = "pictureBox1";
            pictureBox1.Size = new Size(528, 61);
            pictureBox1.SizeMode = PictureBoxSizeMode.Zoom;
            pictureBox1.TabIndex = 13;
            pictureBox1.TabStop = false;
            // 
            // FrmLicense
            // 
            AutoScaleDimensions = new SizeF(7F, 15F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(528, 280);
            Controls.Add(pictureBox1);
            Controls.Add(linkOpenCheckout);
            Controls.Add(labelStatus);
            Controls.Add(guna2HtmlLabel2);
            Controls.Add(txtSerial);
            Controls.Add(btnProceed);
            Controls.Add(labelActivate);
            Controls.Add(windowTitlePanel);
            FormBorderStyle = FormBorderStyle.None;
            Icon = (Icon)resources.GetObject("$this.Icon");
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "FrmLicense";
            ShowIcon = false;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Cyralin Identtiy Tracker - Produkt aktivieren";
            TopMost = true;
            Load += FrmLicense_Load;
            windowTitlePanel.ResumeLayout(false);
            windowTitlePanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)windowTitleIcon).EndInit();
            ((System.ComponentModel.ISupportInitialize)pictureBox1).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        private Guna.UI2.WinForms.Guna2Panel windowTitlePanel;
        private Guna.UI2.WinForms.Guna2HtmlLabel windowsTitle;
        private Guna.UI2.WinForms.Guna2ControlBox controlBoxClose;
        private Guna.UI2.WinForms.Guna2BorderlessForm borderlessForm;
        private Guna.UI2.WinForms.Guna2DragControl windowTItleDragControl;
        private LinkLabel linkOpenCheckout;
        private Guna.UI2.WinForms.Guna2HtmlLabel labelStatus;
        private Guna.UI2.WinForms.Guna2HtmlLabel guna2HtmlLabel2;
        private Guna.UI2.WinForms.Guna2TextBox txtSerial;
        private Guna.UI2.WinForms.Guna2Button btnProceed;
        private Guna.UI2.WinForms.Guna2HtmlLabel labelActivate;
        private PictureBox pictureBox1;
        private PictureBox windowTitleIcon;
    }
}
