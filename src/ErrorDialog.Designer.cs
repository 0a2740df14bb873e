namespace WinIdentityInspector
{
    partial class ErrorDialog
    {
        private System.ComponentModel.IContainer components = null;
        private Guna.UI2.WinForms.Guna2BorderlessForm borderlessForm;
        private Guna.UI2.WinForms.Guna2Panel windowTitlePanel;
        private System.Windows.Forms.PictureBox windowTitleIcon;
        private Guna.UI2.WinForms.Guna2HtmlLabel windowTitleLabel;
        private Guna.UI2.WinForms.Guna2ControlBox controlBoxClose;
        private Guna.UI2.WinForms.Guna2HtmlLabel lblUserMessage;
        private Guna.UI2.WinForms.Guna2Button btnOK;
        private Guna.UI2.WinForms.Guna2Button btnShowDetails;
        private Guna.UI2.WinForms.Guna2Panel pnlDetails;
        private Guna.UI2.WinForms.Guna2TextBox txtErrorDetails;
        private Guna.UI2.WinForms.Guna2Button btnCopyToClipboard;
        private Guna.UI2.WinForms.Guna2PictureBox pictureBox1;
        private Guna.UI2.WinForms.Guna2DragControl windowTitleDragControl;
    }
}
