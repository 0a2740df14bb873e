/*
 * Draws a spinning three-quarter ring as a busy indicator that stays hidden until Start. A
 * WinForms timer moves the start angle forward on each tick and invalidates the control. OnPaint
 * renders a faint full circle plus the arc into an off-screen bitmap and copies it to the screen.
 * OnPaintBackground paints the parent's pixels under the control to imitate transparency. The
 * bitmap exists only between Start and Stop and is rebuilt on resize, and OnPaint draws nothing
 * while it is missing.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace WinIdentityInspector.Controls
{
    /// <summary>
    /// Komponente für kreisförmige Ladeanimation
    /// </summary>
    public class CircleProgressBar : Control
    {
        #region Private Fields
        private Timer animationTimer;
        private float currentAngle = 0f;
        private bool isRunning = false;
        private Color progressColor = Color.FromArgb(0, 56, 77);
        private float lineWidth = 4f;
        private Bitmap backBuffer;
        /// <summary>
        /// Timer interval in milliseconds. With the default 10 degrees per tick, a full turn takes
        /// 36 ticks, about 1.08 s at 30 ms.
        /// </summary>
        private int animationSpeed = 30;
        private float rotationSpeed = 10f;
        #endregion

        #region Constructor
        public CircleProgressBar()
        {
            // Enabling transparency support and user painting without built-in double buffering
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            SetStyle(ControlStyles.UserPaint, true);
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            SetStyle(ControlStyles.Opaque, false);
            SetStyle(ControlStyles.OptimizedDoubleBuffer, false);

            animationTimer = new Timer
            {
                Interval = animationSpeed
            };
            animationTimer.Tick += AnimationTimer_Tick;

            // Size and colors
            Width = 50;
            Height = 50;
            // Each side is kept between 40 and 60 pixels, so sizes outside that range set later
            // are adjusted to fit.
            MinimumSize = new Size(40, 40);
            MaximumSize = new Size(60, 60);
            BackColor = Color.Transparent;
            Visible = false;
        }
        #endregion

        #region Properties
        protected override CreateParams CreateParams
        {
            get
            {
                var cp = base.CreateParams;
                cp.ExStyle |= 0x20; // WS_EX_TRANSPARENT
                return cp;
            }
        }

        public Color ProgressColor
        {
            get => progressColor;
            set
            {
                progressColor = value;
                // The setters request a repaint only once a window handle exists; values set
                // earlier are simply used by the first paint.
                if (IsHandleCreated) Invalidate();
            }
        }

        public float LineWidth
        {
            get => lineWidth;
            set
            {
                // Example: 12 becomes 10, and 0.5 becomes 1. The width also sets the padding used
                // in OnPaint.
                lineWidth = Math.Max(1, Math.Min(10, value)); // Constrain between 1 and 10
                if (IsHandleCreated) Invalidate();
            }
        }

        public float RotationSpeed
        {
            get => rotationSpeed;
            // Only a lower bound applies; for example, 0.2 becomes 1.
            set => rotationSpeed = Math.Max(1, value); // Minimum speed of 1 degree per tick
        }

        public int AnimationSpeed
        {
            get => animationSpeed;
            set
            {
                // Example: 5 becomes 10. The new interval is also applied to the existing timer.
                animationSpeed = Math.Max(10, value); // Minimum 10ms interval
                if (animationTimer != null)
                    animationTimer.Interval = animationSpeed;
            }
        }
        #endregion

        #region Public Methods
        public void Start()
        {
            // Calls made while already running are ignored, so the angle is reset only on the
            // first Start.
            if (!isRunning)
            {
                isRunning = true;
                currentAngle = 0;
                Visible = true;

                // Force handle creation to ensure proper initialization
                if (!IsHandleCreated)
                {
                    // Reading Handle creates the window handle, so the Invalidate calls driven by
                    // the timer reach a real window.
                    _ = Handle;
                }

                // The bitmap is sized from the current Width and Height. A zero-sized control gets
                // no bitmap and paints nothing until it is resized while running.
                CreateBackBuffer();
                animationTimer.Start();
            }
        }

        public void Stop()
        {
            if (isRunning)
            {
                isRunning = false;
                animationTimer.Stop();
                currentAngle = 0;
                // Without the bitmap OnPaint returns early, so the repaint that follows shows only
                // the parent background.
                DisposeBackBuffer();
                Visible = false;
                Invalidate(); // Clear the control
            }
        }
        #endregion

        #region Private Methods
        private void CreateBackBuffer()
        {
            DisposeBackBuffer();
            if (Width > 0 && Height > 0)
            {
                backBuffer = new Bitmap(Width, Height);
            }
        }

        private void DisposeBackBuffer()
        {
            if (backBuffer != null)
            {
                backBuffer.Dispose();
                backBuffer = null;
            }
        }
        #endregion

        #region Event Handlers
        private void AnimationTimer_Tick(object sender, EventArgs e)
        {
            if (!isRunning) return;
            currentAngle += rotationSpeed;

            // Keeps the angle in [0, 360): 350 plus 10 wraps to 0, and 350 plus 25 wraps to 15.
            if (currentAngle >= 360)
            {
                currentAngle -= 360;
            }

            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            if (!isRunning || backBuffer == null) return;

            using (var g = Graphics.FromImage(backBuffer))
            {
                g.Clear(Color.Transparent);
                g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
                g.PixelOffsetMode = System.Drawing.Drawing2D.PixelOffsetMode.HighQuality;
                g.CompositingMode = System.Drawing.Drawing2D.CompositingMode.SourceOver;
                g.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighQuality;

                // Calculate circle dimensions with some padding
                var padding = lineWidth / 2 + 1.5f;
                // The ring is inset by half the pen width plus 1.5 px so the stroke is not
                // clipped. Example: a 50x50 control with width 4 gives padding 3.5, size 43 and
                // origin 3.5.
                var size = Math.Min(Width, Height) - padding * 2;
                var x = (Width - size) / 2;
                var y = (Height - size) / 2;

                var rect = new RectangleF(x, y, size, size);

                // Draw background circle (light color)
                using (var bgPen = new Pen(Color.FromArgb(40, progressColor), lineWidth))
                {
                    // The track ring uses the same color at alpha 40 of 255 and sits under the
                    // moving arc.
                    g.DrawEllipse(bgPen, rect);
                }

                // Draw progress arc with round line caps
                using (var arcPen = new Pen(progressColor, lineWidth))
                {
                    arcPen.StartCap = System.Drawing.Drawing2D.LineCap.Round;
                    arcPen.EndCap = System.Drawing.Drawing2D.LineCap.Round;
                    // Draw 270 degrees arc (3/4 of circle) for spinner effect
                    g.DrawArc(arcPen, rect, currentAngle, 270);
                }
            }

            // Draw the back buffer
            e.Graphics.DrawImageUnscaled(backBuffer, 0, 0);
        }

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            // For transparent backgrounds, we need to paint the parent control's background
            if (BackColor == Color.Transparent && Parent != null)
            {
                using (var buffer = new Bitmap(Width, Height))
                {
                    using (var g = Graphics.FromImage(buffer))
                    {
                        // Shifting by the control's position makes the parent paint in its own
                        // coordinates into this buffer, so the area behind the control lands at
                        // the buffer's origin. Bounds serves as the clip rectangle in parent
                        // coordinates.
                        g.TranslateTransform(-Left, -Top);
                        var pe = new PaintEventArgs(g, Bounds);
                        InvokePaintBackground(Parent, pe);
                        // The parent's content is painted as well as its background, so anything
                        // drawn in the parent's Paint handler shows through.
                        InvokePaint(Parent, pe);
                        g.TranslateTransform(Left, Top);
                        e.Graphics.DrawImageUnscaled(buffer, 0, 0);
                    }
                }
            }
            else
            {
                base.OnPaintBackground(e);
            }
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            if (isRunning)
            {
                // Only a running control keeps a bitmap, so a resize rebuilds it at the new size;
                // a stopped control needs none.
                CreateBackBuffer();
                Invalidate();
            }
        }
        #endregion

        #region Dispose
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (animationTimer != null)
                {
                    animationTimer.Stop();
                    animationTimer.Dispose();
                }
                DisposeBackBuffer();
            }
            base.Dispose(disposing);
        }
        #endregion
    }
}
