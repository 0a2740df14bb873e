// Stand-in for Guna UI2 (Guna.UI2.WinForms), which no registry here serves: its non-visual
// components, with the members that WinIdentityInspector's forms use.
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Guna.UI2.WinForms
{
    /// <summary>Holds the borderless look's settings; the forms set FormBorderStyle.None themselves.</summary>
    public class Guna2BorderlessForm : Component
    {
        public Guna2BorderlessForm(IContainer container)
        {
            container.Add(this);
        }

        public ContainerControl ContainerControl { get; set; }

        public double DockIndicatorTransparencyValue { get; set; }

        public bool TransparentWhileDrag { get; set; }

        public bool HasFormShadow { get; set; }

        public Color ShadowColor { get; set; }

        public int BorderRadius { get; set; }
    }

    /// <summary>Moves the form of TargetControl while the left mouse button drags that control.</summary>
    public class Guna2DragControl : Component
    {
        private Control targetControl;
        private Point dragStart;
        private bool dragging;

        public Guna2DragControl(IContainer container)
        {
            container.Add(this);
        }

        public double DockIndicatorTransparencyValue { get; set; }

        public bool UseTransparentDrag { get; set; }

        public Control TargetControl
        {
            get => targetControl;
            set
            {
                targetControl = value;
                value.MouseDown += (s, e) =>
                {
                    dragging = e.Button == MouseButtons.Left;
                    dragStart = e.Location;
                };
                value.MouseMove += (s, e) =>
                {
                    var form = value.FindForm();
                    // The control moves with its form, so the pointer comes back to dragStart.
                    if (dragging && form != null)
                        form.Location = new Point(form.Left + e.X - dragStart.X, form.Top + e.Y - dragStart.Y);
                };
                value.MouseUp += (s, e) => dragging = false;
            }
        }
    }

    /// <summary>Shows its text and caption in a MessageBox over Parent.</summary>
    public class Guna2MessageDialog : Component
    {
        public MessageDialogStyle Style { get; set; }

        public MessageDialogIcon Icon { get; set; }

        public Form Parent { get; set; }

        public DialogResult Show(string text, string caption)
        {
            return MessageBox.Show(Parent, text, caption, MessageBoxButtons.OK, (MessageBoxIcon)Icon);
        }
    }
}
