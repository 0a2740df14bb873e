namespace WinIdentityInspector {
    partial class FrmFirstRun {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            components = new System.ComponentModel.Container();
            Guna.UI2.WinForms.Suite.CustomizableEdges customizableEdges19 = new Guna.UI2.WinForms.Suite.CustomizableEdges();
            Guna.UI2.WinForms.Suite.CustomizableEdges customizableEdges20 = new Guna.UI2.WinForms.Suite.CustomizableEdges();
            Guna.UI2.WinForms.Suite.CustomizableEdges customizableEdges21 = new Guna.UI2.WinForms.Suite.CustomizableEdges();
            Guna.UI2.WinForms.Suite.CustomizableEdges customizableEdges22 = new Guna.UI2.WinForms.Suite.CustomizableEdges();
            Guna.UI2.WinForms.Suite.CustomizableEdges customizableEdges23 = new Guna.UI2.WinForms.Suite.CustomizableEdges();
            Guna.UI2.WinForms.Suite.CustomizableEdges customizableEdges24 = new Guna.UI2.WinForms.Suite.CustomizableEdges();
            Guna.UI2.WinForms.Suite.CustomizableEdges customizableEdges25 = new Guna.UI2.WinForms.Suite.CustomizableEdges();
            Guna.UI2.WinForms.Suite.CustomizableEdges customizableEdges26 = new Guna.UI2.WinForms.Suite.CustomizableEdges();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmFirstRun));
            windowTitlePanel = new Guna.UI2.WinForms.Guna2Panel();
            windowTitleIcon = new System.Windows.Forms.PictureBox();
            windowsTitle = new Guna.UI2.WinForms.Guna2HtmlLabel();
            controlBoxClose = new Guna.UI2.WinForms.Guna2ControlBox();
            borderlessForm = new Guna.UI2.WinForms.Guna2BorderlessForm(components);
            windowTItleDragControl = new Guna.UI2.WinForms.Guna2DragControl(components);
            label1 = new System.Windows.Forms.Label();
            btnCheck = new Guna.UI2.WinForms.Guna2Button();
            txtMail = new Guna.UI2.WinForms.Guna2TextBox();
            guna2HtmlLabel1 = new Guna.UI2.WinForms.Guna2HtmlLabel();
            guna2DragControl2 = new Guna.UI2.WinForms.Guna2DragControl(components);
            windowTitlePanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)windowTitleIcon).BeginInit();
            SuspendLayout();
            // 
            // windowTitlePanel
            // 
            windowTitlePanel.BorderStyle = System.Drawing.Drawing2D.DashStyle.Custom;
            windowTitlePanel.Controls.Add(windowTitleIcon);
            windowTitlePanel.Controls.Add(windowsTitle);
            windowTitlePanel.Controls.Add(controlBoxClose);
            windowTitlePanel.CustomizableEdges = customizableEdges19;
            windowTitlePanel.Dock = System.Windows.Forms.DockStyle.Top;
            windowTitlePanel.FillColor = System.Drawing.Color.FromArgb(0, 51, 70);
            windowTitlePanel.Location = new System.Drawing.Point(0, 0);
            windowTitlePanel.Name = "windowTitlePanel";
            windowTitlePanel.ShadowDecoration.CustomizableEdges = customizableEdges20;
            windowTitlePanel.Size = new System.Drawing.Size(537, 40);
            windowTitlePanel.TabIndex = 5;
            // 
            // windowTitleIcon
            // 
            windowTitleIcon.BackColor = System.Drawing.Color.Transparent;
            windowTitleIcon.Image = Properties.Resources.logo_icon_only_white;
            windowTitleIcon.Location = new System.Drawing.Point(12, 9);
            windowTitleIcon.Name = "windowTitleIcon";
            windowTitleIcon.Size = new System.Drawing.Size(24, 24);
            windowTitleIcon.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            windowTitleIcon.TabIndex = 8;
            windowTitleIcon.TabStop = false;
            // 
            // windowsTitle
            // 
            windowsTitle.BackColor = System.Drawing.Color.Transparent;
            windowsTitle.Font = new System.Drawing.Font("Segoe UI Semibold", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            windowsTitle.ForeColor = System.Drawing.SystemColors.ControlLight;
            windowsTitle.IsContextMenuEnabled = false;
            windowsTitle.IsSelectionEnabled = false;
            windowsTitle.Location = new System.Drawing.Point(42, 9);
            windowsTitle.Name = "windowsTitle";
            windowsTitle.Size = new System.Drawing.Size(292, 23);
            windowsTitle.TabIndex = 1;
            windowsTitle.Text = "Cyralin Identity Tracker - Einrichtung";
            // 
            // controlBoxClose
            // 
            controlBoxClose.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            controlBoxClose.CustomizableEdges = customizableEdges21;
            controlBoxClose.FillColor = System.Drawing.Color.FromArgb(139, 152, 166);
            controlBoxClose.IconColor = System.Drawing.Color.White;
            controlBoxClose.Location = new System.Drawing.Point(495, 9);
            controlBoxClose.Name = "controlBoxClose";
            controlBoxClose.ShadowDecoration.CustomizableEdges = customizableEdges22;
            controlBoxClose.Size = new System.Drawing.Size(30, 20);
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
            // label1
            // 
            label1.AutoSize = true;
            label1.Font = new System.Drawing.Font("Segoe UI Semibold", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            label1.Location = new System.Drawing.Point(9, 51);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(120, 21);
            label1.TabIndex = 0;
            label1.Text = "Ersteinrichtung";
            // 
            // btnCheck
            // 
            btnCheck.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            btnCheck.CustomizableEdges = customizableEdges23;
            btnCheck.DisabledState.BorderColor = System.Drawing.Color.DarkGray;
            btnCheck.DisabledState.CustomBorderColor = System.Drawing.Color.DarkGray;
            btnCheck.DisabledState.FillColor = System.Drawing.Color.FromArgb(169, 169, 169);
            btnCheck.DisabledState.ForeColor = System.Drawing.Color.FromArgb(141, 141, 141);
            btnCheck.FillColor = System.Drawing.Color.FromArgb(0, 56, 77);
            btnCheck.Font = new System.Drawing.Font("Segoe UI", 9F);
            btnCheck.ForeColor = System.Drawing.Color.White;
            btnCheck.Location = new System.Drawing.Point(345, 184);
            btnCheck.Name = "btnCheck";
            btnCheck.ShadowDecoration.CustomizableEdges = customizableEdges24;
            btnCheck.Size = new System.Drawing.Size(180, 45);
            btnCheck.TabIndex = 11;
            btnCheck.Text = "Hinzufügen";
            btnCheck.Click += btnSubmit_Click;
            // 
            // txtMail
            // 
            txtMail.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            txtMail.CustomizableEdges = customizableEdges25;
            txtMail.DefaultText = "";
            txtMail.DisabledState.BorderColor = System.Drawing.Color.FromArgb(208, 208, 208);
            txtMail.DisabledState.FillColor = System.Drawing.Color.FromArgb(226, 226, 226);
            txtMail.DisabledState.ForeColor = System.Drawing.Color.FromArgb(138, 138, 138);
            txtMail.DisabledState.PlaceholderForeColor = System.Drawing.Color.FromArgb(138, 138, 138);
            txtMail.FocusedState.BorderColor = System.Drawing.Color.FromArgb(94, 148, 255);
            txtMail.Font = new System.Drawing.Font("Segoe UI", 9F);
            txtMail.HoverState.BorderColor = System.Drawing.Color.FromArgb(94, 148, 255);
            txtMail.Location = new System.Drawing.Point(12, 135);
            txtMail.Name = "txtMail";
            txtMail.PasswordChar = '\0';
            txtMail.PlaceholderText = "Ihre E-Mail Adresse";
            txtMail.SelectedText = "";
            txtMail.ShadowDecoration.CustomizableEdges = customizableEdges26;
            txtMail.Size = new System.Drawing.Size(513, 36);
            txtMail.TabIndex = 10;
            txtMail.TextChanged += txtMail_TextChanged;
            // 
            // guna2HtmlLabel1
            // 
            guna2HtmlLabel1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            guna2HtmlLabel1.AutoSize = false;
            guna2HtmlLabel1.AutoSizeHeightOnly = true;
            guna2HtmlLabel1.BackColor = System.Drawing.Color.Transparent;
            guna2HtmlLabel1.Location = new System.Drawing.Point(12, 75);
            guna2HtmlLabel1.Name = "guna2HtmlLabel1";
            guna2HtmlLabel1.Size = new System.Drawing.Size(513, 31);
            guna2HtmlLabel1.TabIndex = 12;
            guna2HtmlLabel1.Text = "Fügen Sie eine E-Mail-Adresse hinzu, welche im Hintergrund dauerhaft für Sie überwacht wird. Wenn wir Ihre Daten in einem Datenleck auffinden, informieren wir Sie unverzüglich.";
            // 
            // guna2DragControl2
            // 
            guna2DragControl2.DockIndicatorTransparencyValue = 0.6D;
            guna2DragControl2.TargetControl = windowsTitle;
            guna2DragControl2.UseTransparentDrag = true;
            // 
            // FrmFirstRun
            // 
            AcceptButton = btnCheck;
            AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(537, 241);
            Controls.Add(guna2HtmlLabel1);
            Controls.Add(btnCheck);
            Controls.Add(txtMail);
            Controls.Add(label1);
            Controls.Add(windowTitlePanel);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "FrmFirstRun";
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            Text = "Cyralin Identtiy Tracker - Einrichtung";
            TopMost = true;
            windowTitlePanel.ResumeLayout(false);
            windowTitlePanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)windowTitleIcon).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion
        private Guna.UI2.WinForms.Guna2Panel windowTitlePanel;
        private Guna.UI2.WinForms.Guna2HtmlLabel windowsTitle;
        private Guna.UI2.WinForms.Guna2ControlBox controlBoxClose;
        private Guna.UI2.WinForms.Guna2ControlBox controlBoxMinimize;
        private Guna.UI2.WinForms.Guna2BorderlessForm borderlessForm;
        private Guna.UI2.WinForms.Guna2DragControl windowTItleDragControl;
        private System.Windows.Forms.PictureBox windowTitleIcon;
        private Guna.UI2.WinForms.Guna2Button guna2Button1;
        private System.Windows.Forms.Label label1;
        private Guna.UI2.WinForms.Guna2Button btnCheck;
        private Guna.UI2.WinForms.Guna2TextBox txtMail;
        private Guna.UI2.WinForms.Guna2HtmlLabel guna2HtmlLabel1;
        private Guna.UI2.WinForms.Guna2DragControl guna2DragControl2;
    }
}
