/*
 * Checks three WinForms windows by driving them as a user would: it finds controls by name, clicks
 * buttons with PerformClick and asserts the state that follows. The first-run form must accept the
 * typed address and close with OK. The error dialog must show the message, the exception and its
 * inner cause, and its details button must open and close the panel. The spinner form must show
 * and hide the progress circle together with its private timer.
 */
using System.Reflection;
using WinIdentityInspector.Controls;

namespace WinIdentityInspector.Tests;

public class FormTests
{
    [Fact]
    public void FirstRunTakesTheTypedAddress()
    {
        using var form = new FrmFirstRun();
        // The form is shown first because PerformClick only raises Click on a button that can be
        // selected, and that needs a visible parent.
        form.Show();
        // Searching all children finds the box even inside nested containers, and Single fails the
        // test if the name is missing or appears twice.
        form.Controls.Find("txtMail", true).Single().Text = "dora@example.org";
        ((Button)form.Controls.Find("btnCheck", true).Single()).PerformClick();

        // DialogResult is read directly since the form is shown modelessly, not through
        // ShowDialog.
        Assert.Equal(DialogResult.OK, form.DialogResult);
        Assert.Equal("dora@example.org", form.Account);
    }

    [Fact]
    public void ErrorDialogShowsTheErrorAndItsCause_AndItsButtonTogglesTheDetails()
    {
        Exception error;
        try
        {
            // The exception is thrown and caught so it carries a real stack trace and an inner
            // IOException for the dialog to report.
            throw new InvalidOperationException("Außen", new IOException("Innen"));
        }
        catch (Exception ex)
        {
            error = ex;
        }

        using var dialog = new ErrorDialog(error, "Etwas ging schief.");
        dialog.Show();
        var details = dialog.Controls.Find("txtErrorDetails", true).Single().Text;
        var panel = dialog.Controls.Find("pnlDetails", true).Single();
        var button = (Button)dialog.Controls.Find("btnShowDetails", true).Single();

        Assert.Equal("Etwas ging schief.", dialog.Controls.Find("lblUserMessage", true).Single().Text);
        // The detail text uses German labels and CRLF line breaks, so a plain "\n" would fail this
        // check.
        Assert.Contains("Fehlertyp: InvalidOperationException\r\nFehlermeldung: Außen", details);
        Assert.Contains("Inner Exception:\r\nTyp: IOException\r\nMeldung: Innen", details);
        Assert.False(panel.Visible);
        button.PerformClick();
        Assert.True(panel.Visible);
        // The open height and the closed height checked further down must both match, so any
        // layout change to the dialog has to update these values.
        Assert.Equal(487, dialog.Height);
        // The buttons stay above the opened panel, and the panel with its copy button inside the window.
        Assert.All(new[] { "btnOK", "btnShowDetails" }, name => Assert.True(dialog.Controls.Find(name, true).Single().Bottom <= panel.Top));
        // ClientSize leaves out the border and title bar, so the panel must fit the usable area.
        Assert.True(panel.Bottom <= dialog.ClientSize.Height);
        button.PerformClick();
        Assert.False(panel.Visible);
        Assert.Equal(227, dialog.Height);
    }

    [Fact]
    public void SpinnerShowsAndRunsOnStart_AndHidesOnStop()
    {
        using var form = new TestCircleForm();
        form.Show();
        // OfType only walks the form's direct Controls, so the spinner must not sit inside a
        // container.
        var spinner = form.Controls.OfType<CircleProgressBar>().Single();
        // Reading the private field animationTimer by reflection ties this test to that field
        // name; if it is renamed, the null-forgiving GetValue call throws.
        var timer = (Timer)typeof(CircleProgressBar).GetField("animationTimer", BindingFlags.Instance | BindingFlags.NonPublic)!.GetValue(spinner);
        var buttons = form.Controls.OfType<Button>().ToArray();

        Assert.False(spinner.Visible);
        buttons.Single(b => b.Text == "Start Animation").PerformClick();
        Assert.True(spinner.Visible);
        Assert.True(timer.Enabled);
        buttons.Single(b => b.Text == "Stop Animation").PerformClick();
        Assert.False(spinner.Visible);
        Assert.False(timer.Enabled);
    }
}
