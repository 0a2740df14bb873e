namespace WinIdentityInspector {
    partial class FrmMain {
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
            Guna.UI2.WinForms.Suite.CustomizableEdges customizableEdges1 = new Guna.UI2.WinForms.Suite.CustomizableEdges();
            Guna.UI2.WinForms.Suite.CustomizableEdges customizableEdges2 = new Guna.UI2.WinForms.Suite.CustomizableEdges();
            Guna.UI2.WinForms.Suite.CustomizableEdges customizableEdges3 = new Guna.UI2.WinForms.Suite.CustomizableEdges();
            Guna.UI2.WinForms.Suite.CustomizableEdges customizableEdges4 = new Guna.UI2.WinForms.Suite.CustomizableEdges();
            windowTitlePanel = new Guna.UI2.WinForms.Guna2Panel();
            windowTitleIcon = new System.Windows.Forms.PictureBox();
            windowsTitle = new Guna.UI2.WinForms.Guna2HtmlLabel();
            controlBoxClose = new Guna.UI2.WinForms.Guna2ControlBox();
            borderlessForm = new Guna.UI2.WinForms.Guna2BorderlessForm(components);
            windowTitleDragControl = new Guna.UI2.WinForms.Guna2DragControl(components);
            accountsPanel = new System.Windows.Forms.FlowLayoutPanel();
            windowTitlePanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)windowTitleIcon).BeginInit();
            SuspendLayout();
            // 
            // windowTitlePanel
            // 
            windowTitlePanel.Controls.Add(windowTitleIcon);
            windowTitlePanel.Controls.Add(windowsTitle);
            windowTitlePanel.Controls.Add(controlBoxClose);
            windowTitlePanel.CustomizableEdges = customizableEdges1;
            windowTitlePanel.Dock = System.Windows.Forms.DockStyle.Top;
            windowTitlePanel.FillColor = System.Drawing.Color.FromArgb(0, 51, 70);
            windowTitlePanel.Location = new System.Drawing.Point(0, 0);
            windowTitlePanel.Name = "windowTitlePanel";
            windowTitlePanel.ShadowDecoration.CustomizableEdges = customizableEdges2;
            windowTitlePanel.Size = new System.Drawing.Size(520, 40);
            windowTitlePanel.TabIndex = 0;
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
            windowsTitle.Location = new System.Drawing.Point(42, 9);
            windowsTitle.Name = "windowsTitle";
            windowsTitle.Size = new System.Drawing.Size(196, 23);
            windowsTitle.TabIndex = 1;
            windowsTitle.Text = "Cyralin Identity Tracker 2026";
            // 
            // controlBoxClose
            // 
            controlBoxClose.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            controlBoxClose.CustomizableEdges = customizableEdges3;
            controlBoxClose.FillColor = System.Drawing.Color.FromArgb(139, 152, 166);
            controlBoxClose.IconColor = System.Drawing.Color.White;
            controlBoxClose.Location = new System.Drawing.Point(478, 9);
            controlBoxClose.Name = "controlBoxClose";
            controlBoxClose.ShadowDecoration.CustomizableEdges = customizableEdges4;
            controlBoxClose.Size = new System.Drawing.Size(30, 20);
            controlBoxClose.TabIndex = 0;
            // 
            // borderlessForm
            // 
            borderlessForm.ContainerControl = this;
            borderlessForm.DockIndicatorTransparencyValue = 0.6D;
            borderlessForm.TransparentWhileDrag = true;
            // 
            // windowTitleDragControl
            // 
            windowTitleDragControl.DockIndicatorTransparencyValue = 0.6D;
            windowTitleDragControl.TargetControl = windowTitlePanel;
            windowTitleDragControl.UseTransparentDrag = true;
            // 
            // accountsPanel
            // 
            accountsPanel.AutoScroll = true;
            accountsPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            accountsPanel.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            accountsPanel.Location = new System.Drawing.Point(0, 40);
            accountsPanel.Name = "accountsPanel";
            accountsPanel.Padding = new System.Windows.Forms.Padding(9);
            accountsPanel.Size = new System.Drawing.Size(520, 320);
            accountsPanel.TabIndex = 1;
            accountsPanel.WrapContents = false;
            // 
            // FrmMain
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            BackColor = System.Drawing.Color.FromArgb(0, 38, 52);
            ClientSize = new System.Drawing.Size(520, 360);
            Controls.Add(accountsPanel);
            Controls.Add(windowTitlePanel);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            MaximizeBox = false;
            Name = "FrmMain";
            ShowIcon = false;
            StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            Text = "Cyralin Identity Tracker 2026";
            Load += FrmMain_Load;
            windowTitlePanel.ResumeLayout(false);
            windowTitlePanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)windowTitleIcon).EndInit();
            ResumeLayout(false);
        }

        #endregion
        private Guna.UI2.WinForms.Guna2Panel windowTitlePanel;
        private System.Windows.Forms.PictureBox windowTitleIcon;
        private Guna.UI2.WinForms.Guna2HtmlLabel windowsTitle;
        private Guna.UI2.WinForms.Guna2ControlBox controlBoxClose;
        private Guna.UI2.WinForms.Guna2BorderlessForm borderlessForm;
        private Guna.UI2.WinForms.Guna2DragControl windowTitleDragControl;
        private System.Windows.Forms.FlowLayoutPanel accountsPanel;
    }
}
