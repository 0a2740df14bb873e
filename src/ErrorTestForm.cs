/*
 * Dialog with one button per exception type, used to exercise error reporting. Four handlers raise
 * an exception inside a try block and pass it, with a fixed description, to ErrorDialog.ShowError.
 * The fifth throws without any catch, so the exception leaves the click handler. The close button
 * just closes the form.
 */
using System;
using System.Threading;
using System.Windows.Forms;

namespace WinIdentityInspector
{
    /// <summary>
    /// Temporäres Test-Formular zum Testen der Fehlerbehandlung
    /// </summary>
    public partial class ErrorTestForm : Form
    {
        public ErrorTestForm()
        {
            InitializeComponent();
        }

        private void btnTestNullReference_Click(object sender, EventArgs e)
        {
            try
            {
                string nullString = null;
                // Reading Length on the null string throws before length is assigned; the local is
                // never used.
                int length = nullString.Length; // Wirft NullReferenceException
            }
            catch (Exception ex)
            {
                // ShowError receives the caught exception together with text saying which test
                // ran.
                ErrorDialog.ShowError(ex, "Test: NullReferenceException wurde absichtlich ausgelöst.");
            }
        }

        private void btnTestArgumentException_Click(object sender, EventArgs e)
        {
            try
            {
                // The second argument becomes the exception's ParamName.
                throw new ArgumentException("Test-Argument-Fehler", "testParameter");
            }
            catch (Exception ex)
            {
                ErrorDialog.ShowError(ex, "Test: ArgumentException wurde absichtlich ausgelöst.");
            }
        }

        private void btnTestTimeoutException_Click(object sender, EventArgs e)
        {
            try
            {
                throw new TimeoutException("Test-Timeout-Fehler");
            }
            catch (Exception ex)
            {
                ErrorDialog.ShowError(ex, "Test: TimeoutException wurde absichtlich ausgelöst.");
            }
        }

        private void btnTestUnhandledException_Click(object sender, EventArgs e)
        {
            // Diese Exception wird NICHT gefangen und sollte von der globalen Handler abgefangen werden
            throw new InvalidOperationException("Unbehandelte Exception für globale Fehlerbehandlung");
        }

        private void btnTestDivisionByZero_Click(object sender, EventArgs e)
        {
            try
            {
                int a = 10;
                int b = 0;
                // Integer division by a zero held in a variable throws at run time; a literal zero
                // divisor would be rejected at compile time.
                int result = a / b; // Wirft DivideByZeroException
            }
            catch (Exception ex)
            {
                ErrorDialog.ShowError(ex, "Test: DivideByZeroException wurde absichtlich ausgelöst.");
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
