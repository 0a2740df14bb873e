/*
 * Test window that places a 50x50 CircleProgressBar in the middle, starts or stops it from two
 * buttons, and shows the state in a status label.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using WinIdentityInspector.Controls;

namespace WinIdentityInspector
{
    public class TestCircleForm : Form
    {
        private CircleProgressBar circleProgressBar;
        private Button btnStart;
        private Button btnStop;
        private Label lblStatus;

        public TestCircleForm()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            Text = "CircleProgressBar Test";
            Size = new Size(500, 400);
            StartPosition = FormStartPosition.CenterScreen;
            BackColor = Color.White;

            // CircleProgressBar
            circleProgressBar = new CircleProgressBar
            {
                Location = new Point(225, 135),
                Size = new Size(50, 50),
                BackColor = Color.Transparent,
                ProgressColor = Color.FromArgb(0, 56, 77),
                LineWidth = 4,
                Visible = false
            };
            Controls.Add(circleProgressBar);

            // Start Button
            btnStart = new Button
            {
                Text = "Start Animation",
                Location = new Point(50, 280),
                Size = new Size(150, 40),
                BackColor = Color.Green,
                ForeColor = Color.White
            };
            btnStart.Click += BtnStart_Click;
            Controls.Add(btnStart);

            // Stop Button
            btnStop = new Button
            {
                Text = "Stop Animation",
                Location = new Point(220, 280),
                Size = new Size(150, 40),
                BackColor = Color.Red,
                ForeColor = Color.White
            };
            btnStop.Click += BtnStop_Click;
            Controls.Add(btnStop);

            // Status Label
            lblStatus = new Label
            {
                Text = "Status: Bereit - Klicken Sie auf 'Start Animation'",
                Location = new Point(10, 330),
                Size = new Size(480, 30),
                Font = new Font("Segoe UI", 10, FontStyle.Regular),
                TextAlign = ContentAlignment.MiddleCenter
            };
            Controls.Add(lblStatus);
        }

        private void BtnStart_Click(object sender, EventArgs e)
        {
            // Start and Stop ignore repeated clicks, so a second click changes only the label
            // text.
            circleProgressBar.Start();
            lblStatus.Text = "Status: Animation läuft ⏳ (50x50 px, 4px Linie)";
            lblStatus.ForeColor = Color.Green;
        }

        private void BtnStop_Click(object sender, EventArgs e)
        {
            circleProgressBar.Stop();
            lblStatus.Text = "Status: Animation gestoppt";
            lblStatus.ForeColor = Color.Red;
        }
    }
}
