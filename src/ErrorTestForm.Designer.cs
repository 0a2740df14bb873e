using System.Drawing;
using System.Windows.Forms;

namespace WinIdentityInspector
{
    partial class ErrorTestForm
    {
        private System.ComponentModel.IContainer components = null;
        private Button btnTestNullReference;
        private Button btnTestArgumentException;
        private Button btnTestTimeoutException;
        private Button btnTestUnhandledException;
        private Button btnTestDivisionByZero;
        private Button btnClose;
        private Label lblTitle;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            btnTestNullReference = new Button();
            btnTestArgumentException = new Button();
            btnTestTimeoutException = new Button();
            btnTestUnhandledException = new Button();
            btnTestDivisionByZero = new Button();
            btnClose = new Button();
            lblTitle = new Label();
            SuspendLayout();

            // btnTestNullReference
            btnTestNullReference.Location = new Point(12, 50);
            btnTestNullReference.Name = "btnTestNullReference";
            btnTestNullReference.Size = new Size(200, 30);
            btnTestNullReference.TabIndex = 0;
            btnTestNullReference.Text = "Test NullReferenceException";
            btnTestNullReference.UseVisualStyleBackColor = true;
            btnTestNullReference.Click += btnTestNullReference_Click;

            // btnTestArgumentException
            btnTestArgumentException.Location = new Point(12, 90);
            btnTestArgumentException.Name = "btnTestArgumentException";
            btnTestArgumentException.Size = new Size(200, 30);
            btnTestArgumentException.TabIndex = 1;
            btnTestArgumentException.Text = "Test ArgumentException";
            btnTestArgumentException.UseVisualStyleBackColor = true;
            btnTestArgumentException.Click += btnTestArgumentException_Click;

            // btnTestTimeoutException
            btnTestTimeoutException.Location = new Point(12, 130);
            btnTestTimeoutException.Name = "btnTestTimeoutException";
            btnTestTimeoutException.Size = new Size(200, 30);
            btnTestTimeoutException.TabIndex = 2;
            btnTestTimeoutException.Text = "Test TimeoutException";
            btnTestTimeoutException.UseVisualStyleBackColor = true;
            btnTestTimeoutException.Click += btnTestTimeoutException_Click;

            // btnTestUnhandledException
            btnTestUnhandledException.Location = new Point(12, 170);
            btnTestUnhandledException.Name = "btnTestUnhandledException";
            btnTestUnhandledException.Size = new Size(200, 30);
            btnTestUnhandledException.TabIndex = 3;
            btnTestUnhandledException.Text = "Test Unhandled Exception";
            btnTestUnhandledException.UseVisualStyleBackColor = true;
            btnTestUnhandledException.Click += btnTestUnhandledException_Click;

            // btnTestDivisionByZero
            btnTestDivisionByZero.Location = new Point(12, 210);
            btnTestDivisionByZero.Name = "btnTestDivisionByZero";
            btnTestDivisionByZero.Size = new Size(200, 30);
            btnTestDivisionByZero.TabIndex = 4;
            btnTestDivisionByZero.Text = "Test DivideByZeroException";
            btnTestDivisionByZero.UseVisualStyleBackColor = true;
            btnTestDivisionByZero.Click += btnTestDivisionByZero_Click;

            // btnClose
            btnClose.Location = new Point(137, 260);
            btnClose.Name = "btnClose";
            btnClose.Size = new Size(75, 23);
            btnClose.TabIndex = 5;
            btnClose.Text = "Schließen";
            btnClose.UseVisualStyleBackColor = true;
            btnClose.Click += btnClose_Click;

            // lblTitle
            lblTitle.AutoSize = true;
            lblTitle.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point);
            lblTitle.Location = new Point(12, 15);
            lblTitle.Name = "lblTitle";
            lblTitle.Size = new Size(192, 20);
            lblTitle.TabIndex = 6;
            lblTitle.Text = "Fehlerbehandlung Test";

            // ErrorTestForm
            AutoScaleDimensions = new SizeF(7F, 15F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(224, 295);
            Controls.Add(lblTitle);
            Controls.Add(btnClose);
            Controls.Add(btnTestDivisionByZero);
            Controls.Add(btnTestUnhandledException);
            Controls.Add(btnTestTimeoutException);
            Controls.Add(btnTestArgumentException);
            Controls.Add(btnTestNullReference);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "ErrorTestForm";
            StartPosition = FormStartPosition.CenterParent;
            Text = "Error Test";
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
