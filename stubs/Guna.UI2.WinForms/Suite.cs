// Stand-in for Guna UI2 (Guna.UI2.WinForms), which no registry here serves: the shared option
// types that the designers of WinIdentityInspector set. Written from those callers alone.
using System.Drawing;
using System.Windows.Forms;

namespace Guna.UI2.WinForms.Suite
{
    /// <summary>Which corners are rounded; the stand-in draws square corners.</summary>
    public class CustomizableEdges
    {
    }

    /// <summary>The shadow settings a control carries.</summary>
    public class ShadowDecoration
    {
        public CustomizableEdges CustomizableEdges { get; set; } = new CustomizableEdges();

        public Enums.ShadowMode Mode { get; set; }
    }

    /// <summary>Colours a control takes in one state (disabled, focused, hovered).</summary>
    public class StateColors
    {
        public Color BorderColor { get; set; }

        public Color CustomBorderColor { get; set; }

        public Color FillColor { get; set; }

        public Color ForeColor { get; set; }

        public Color PlaceholderForeColor { get; set; }
    }
}

namespace Guna.UI2.WinForms.Enums
{
    public enum ShadowMode
    {
        Circle
    }
}

namespace Guna.UI2.WinForms
{
    public enum MessageDialogStyle
    {
        Light
    }

    /// <summary>Shares its values with MessageBoxIcon, so Guna2MessageDialog hands it on as is.</summary>
    public enum MessageDialogIcon
    {
        Information = MessageBoxIcon.Information,
        Warning = MessageBoxIcon.Warning
    }
}
