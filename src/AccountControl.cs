/*
 * Shows one account as a tile with its breach count, a status message and a status icon. Setting
 * Account writes the name and starts an asynchronous lookup through a private client. When the
 * lookup completes, the breaches are stored, the count, message and icon are updated, and
 * BreachStatusUpdated is raised. Clicks on the icon or on any of the three labels go through one
 * handler and surface as AccountClicked.
 */
using System.ComponentModel;
using WinIdentityInspector.Breaches;

namespace WinIdentityInspector;

public class AccountControl : UserControl
{
    private AccountState _state;
    [Browsable(true)]
    [Category("Action")]
    [Description("Invoked when any of the non-clickable parts is clicked.")]
    public event EventHandler AccountClicked;

    public event EventHandler BreachStatusUpdated;
    private string _account;
    private int _breachCount;
    public Breaches.Model.Breach[] Breaches;

    private System.ComponentModel.IContainer components;
    private Guna.UI2.WinForms.Guna2CirclePictureBox statusPicture;
    private Guna.UI2.WinForms.Guna2HtmlLabel breachCountLabel;
    private System.Windows.Forms.Label accountNameLabel;
    private System.Windows.Forms.Label accountStatusLabel;

    private void account_Click(object sender, EventArgs e)
    {
        // Raised only when a handler is attached; the sender is the tile, not the clicked child
        // control.
        if (AccountClicked != null) AccountClicked(this, e);
    }

    public string Account
    {
        get => _account;
        set
        {
            _account = value;
            accountNameLabel.Text = value;
            // Each assignment starts a new lookup, and the setter returns before that lookup
            // finishes.
            UpdateBreachStatus();
        }
    }

    public int BreachCount
    {
        get => _breachCount;
        set
        {
            _breachCount = value;
            breachCountLabel.Text = System.Convert.ToString(value);
        }
    }

    public AccountState State
    {
        get => _state;
        set
        {
            // A value matching neither case keeps the current icon, but the value is still stored.
            switch (value)
            {
                case AccountState.Clean:
                    statusPicture.Image = Properties.Resources.check_green;
                    break;
                case AccountState.Breached:
                    statusPicture.Image = Properties.Resources.error_red;
                    break;
            }

            _state = value;
        }
    }

    /// <summary>
    /// Field initializers run before the constructor body, so the client already exists when the
    /// constructor's Account assignment starts the first lookup.
    /// </summary>
    private readonly Breaches.Client Client = new();

    public AccountControl(string Account)
    {
        // Must run first, because the State and Account setters write to controls created here.
        InitializeComponent();
        State = AccountState.Clean;
        this.Account = Account;
    }

    /// <summary>
    /// Starts the lookup and returns at the first await, so the count, message and icon change only
    /// when the lookup completes. A missing Account or a failed lookup is shown in ErrorDialog.
    /// </summary>
    public async void UpdateBreachStatus()
    {
        try
        {
            if (string.IsNullOrEmpty(Account)) throw new Exception("Missing account!");
            var breaches = await Client.GetBreaches(Account);
            Breaches = breaches;
            // For example, three breaches show "3", the warning message and the red icon, while an
            // empty array shows "0" and the clean state.
            BreachCount = breaches.Length;
            if (BreachCount > 0)
            {
                accountStatusLabel.Text = "Achtung! Sicherheitsrisiko erkannt.";
                State = AccountState.Breached;
            }
            else
            {
                accountStatusLabel.Text = "Es wurden keine Datenlecks gefunden.";
                State = AccountState.Clean;
            }

            // Not raised when the lookup fails, because the exception jumps straight to the catch
            // block.
            BreachStatusUpdated?.Invoke(this, EventArgs.Empty);
        }
        catch (Exception ex)
        {
            ErrorDialog.ShowError(ex);
        }
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null) components.Dispose();
        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
        Guna.UI2.WinForms.Suite.CustomizableEdges customizableEdges1 = new Guna.UI2.WinForms.Suite.CustomizableEdges();
        this.statusPicture = new Guna.UI2.WinForms.Guna2CirclePictureBox();
        this.breachCountLabel = new Guna.UI2.WinForms.Guna2HtmlLabel();
        this.accountNameLabel = new System.Windows.Forms.Label();
        this.accountStatusLabel = new System.Windows.Forms.Label();
        ((System.ComponentModel.ISupportInitialize)(this.statusPicture)).BeginInit();
        this.SuspendLayout();
        //
        // statusPicture
        //
        this.statusPicture.Dock = System.Windows.Forms.DockStyle.Left;
        this.statusPicture.Image = Properties.Resources.check_green;
        this.statusPicture.ImageRotate = 0F;
        this.statusPicture.Location = new System.Drawing.Point(5, 5);
        this.statusPicture.Margin = new System.Windows.Forms.Padding(0);
        this.statusPicture.Name = "statusPicture";
        this.statusPicture.ShadowDecoration.CustomizableEdges = customizableEdges1;
        this.statusPicture.ShadowDecoration.Mode = Guna.UI2.WinForms.Enums.ShadowMode.Circle;
        this.statusPicture.Size = new System.Drawing.Size(70, 50);
        this.statusPicture.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
        this.statusPicture.TabIndex = 0;
        this.statusPicture.TabStop = false;
        this.statusPicture.Click += new System.EventHandler(this.account_Click);
        //
        // breachCountLabel
        //
        this.breachCountLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
        this.breachCountLabel.AutoSize = false;
        this.breachCountLabel.BackColor = System.Drawing.Color.Transparent;
        this.breachCountLabel.Font = new System.Drawing.Font("Segoe UI", 26.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
        this.breachCountLabel.ForeColor = System.Drawing.SystemColors.Control;
        this.breachCountLabel.Location = new System.Drawing.Point(394, 5);
        this.breachCountLabel.Name = "breachCountLabel";
        this.breachCountLabel.Padding = new System.Windows.Forms.Padding(0, 0, 10, 0);
        this.breachCountLabel.Size = new System.Drawing.Size(76, 50);
        this.breachCountLabel.TabIndex = 3;
        this.breachCountLabel.Text = "0";
        this.breachCountLabel.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
        this.breachCountLabel.Click += new System.EventHandler(this.account_Click);
        //
        // accountNameLabel
        //
        this.accountNameLabel.AutoSize = true;
        this.accountNameLabel.Font = new System.Drawing.Font("Segoe UI Semibold", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
        this.accountNameLabel.ForeColor = System.Drawing.SystemColors.ControlDark;
        this.accountNameLabel.Location = new System.Drawing.Point(78, 10);
        this.accountNameLabel.Name = "accountNameLabel";
        this.accountNameLabel.Size = new System.Drawing.Size(111, 21);
        this.accountNameLabel.TabIndex = 4;
        this.accountNameLabel.Text = "accountName";
        this.accountNameLabel.Click += new System.EventHandler(this.account_Click);
        //
        // accountStatusLabel
        //
        this.accountStatusLabel.AutoSize = true;
        this.accountStatusLabel.ForeColor = System.Drawing.SystemColors.ControlLight;
        this.accountStatusLabel.Location = new System.Drawing.Point(78, 31);
        this.accountStatusLabel.Name = "accountStatusLabel";
        this.accountStatusLabel.Size = new System.Drawing.Size(120, 15);
        this.accountStatusLabel.TabIndex = 4;
        this.accountStatusLabel.Text = "Account wird geprüft";
        this.accountStatusLabel.Click += new System.EventHandler(this.account_Click);
        //
        // AccountControl
        //
        this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(46)))), ((int)(((byte)(62)))));
        this.Controls.Add(this.accountStatusLabel);
        this.Controls.Add(this.accountNameLabel);
        this.Controls.Add(this.breachCountLabel);
        this.Controls.Add(this.statusPicture);
        this.Name = "AccountControl";
        this.Padding = new System.Windows.Forms.Padding(5);
        this.Size = new System.Drawing.Size(475, 60);
        ((System.ComponentModel.ISupportInitialize)(this.statusPicture)).EndInit();
        this.ResumeLayout(false);
        this.PerformLayout();
    }
}
