// Stand-in for Guna UI2 (Guna.UI2.WinForms), which no registry here serves: its controls, built
// on the plain WinForms controls with the members that WinIdentityInspector's forms use.
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using Guna.UI2.WinForms.Suite;

namespace Guna.UI2.WinForms
{
    /// <summary>A panel filled with FillColor; children with a transparent back colour show it.</summary>
    public class Guna2Panel : Panel
    {
        private Color fillColor = Color.Transparent;

        public Color FillColor
        {
            get => fillColor;
            set
            {
                fillColor = value;
                Invalidate();
            }
        }

        public new DashStyle BorderStyle { get; set; }

        public CustomizableEdges CustomizableEdges { get; set; } = new CustomizableEdges();

        public ShadowDecoration ShadowDecoration { get; } = new ShadowDecoration();

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            base.OnPaintBackground(e);
            using (var brush = new SolidBrush(FillColor))
                e.Graphics.FillRectangle(brush, ClientRectangle);
        }
    }

    /// <summary>A label that sizes itself to its text unless AutoSize is turned off.</summary>
    public class Guna2HtmlLabel : Label
    {
        /// <summary>
        /// Text is shown as plain label text here; the Guna label renders HTML markup in it.
        /// </summary>
        public Guna2HtmlLabel()
        {
            AutoSize = true;
        }

        public bool AutoSizeHeightOnly { get; set; }

        public bool IsContextMenuEnabled { get; set; } = true;

        public bool IsSelectionEnabled { get; set; } = true;

        public ContentAlignment TextAlignment
        {
            get => TextAlign;
            set => TextAlign = value;
        }
    }

    /// <summary>A flat button: FillColor with Text centred in ForeColor, the DisabledState colours while disabled.</summary>
    public class Guna2Button : Button
    {
        private Color fillColor = Color.FromArgb(94, 148, 255);

        public Color FillColor
        {
            get => fillColor;
            set
            {
                fillColor = value;
                Invalidate();
            }
        }

        public CustomizableEdges CustomizableEdges { get; set; } = new CustomizableEdges();

        public ShadowDecoration ShadowDecoration { get; } = new ShadowDecoration();

        public StateColors DisabledState { get; } = new StateColors();

        protected override void OnPaint(PaintEventArgs e)
        {
            e.Graphics.Clear(Parent?.BackColor ?? BackColor);
            using (var brush = new SolidBrush(Enabled ? FillColor : DisabledState.FillColor))
                e.Graphics.FillRectangle(brush, ClientRectangle);
            TextRenderer.DrawText(e.Graphics, Text, Font, ClientRectangle, Enabled ? ForeColor : DisabledState.ForeColor,
                TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.WordBreak);
        }
    }

    /// <summary>A text box; DefaultText is its Text.</summary>
    public class Guna2TextBox : TextBox
    {
        public string DefaultText
        {
            get => Text;
            set => Text = value;
        }

        /// <summary>
        /// Stored only; this stub never draws it, while Guna's text box shows it while empty.
        /// </summary>
        public string PlaceholderText { get; set; } = "";

        public CustomizableEdges CustomizableEdges { get; set; } = new CustomizableEdges();

        public ShadowDecoration ShadowDecoration { get; } = new ShadowDecoration();

        public StateColors DisabledState { get; } = new StateColors();

        public StateColors FocusedState { get; } = new StateColors();

        public StateColors HoverState { get; } = new StateColors();
    }

    public class Guna2PictureBox : PictureBox
    {
        /// <summary>
        /// Kept but ignored when drawing here; Guna rotates the image by this angle.
        /// </summary>
        public float ImageRotate { get; set; }

        public CustomizableEdges CustomizableEdges { get; set; } = new CustomizableEdges();

        public ShadowDecoration ShadowDecoration { get; } = new ShadowDecoration();
    }

    /// <summary>
    /// No circular clipping in this stub; Guna's control crops the image to a circle.
    /// </summary>
    public class Guna2CirclePictureBox : Guna2PictureBox
    {
    }

    /// <summary>A close box: FillColor with a cross in IconColor; a click closes its form.</summary>
    public class Guna2ControlBox : Control
    {
        public Color FillColor { get; set; } = Color.FromArgb(139, 152, 166);

        public Color IconColor { get; set; } = Color.White;

        public CustomizableEdges CustomizableEdges { get; set; } = new CustomizableEdges();

        public ShadowDecoration ShadowDecoration { get; } = new ShadowDecoration();

        protected override void OnPaint(PaintEventArgs e)
        {
            using (var brush = new SolidBrush(FillColor))
                e.Graphics.FillRectangle(brush, ClientRectangle);
            using (var pen = new Pen(IconColor, 1.5f))
            {
                int x = Width / 2, y = Height / 2, r = 4;
                e.Graphics.DrawLine(pen, x - r, y - r, x + r, y + r);
                e.Graphics.DrawLine(pen, x - r, y + r, x + r, y - r);
            }
        }

        /// <summary>
        /// Always closes the form here; Guna's control box can also minimize or maximize, by its
        /// type.
        /// </summary>
        protected override void OnClick(System.EventArgs e)
        {
            base.OnClick(e);
            FindForm()?.Close();
        }
    }
}
