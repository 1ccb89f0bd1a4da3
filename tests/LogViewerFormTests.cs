/*
 * Writes log files into the kk folder and opens LogViewerForm on them. It checks which lines are
 * shown, their colours, and that a long log is cleared and deleted.
 */
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

public class LogViewerFormTests
{
	private static readonly string LogFolder = Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), UiText.kk);

	[Fact]
	public void ShowsTheNonEmptyLinesAndResetsAtOneHundred()
	{
		Directory.CreateDirectory(LogFolder);
		string logFile = Path.Combine(LogFolder, UiText.wc);
		string secondLogFile = Path.Combine(LogFolder, UiText.c8238c1b);

		File.WriteAllLines(logFile, new[] { "first", "", UiText.wd + " marked", "", "third" });
		using (LogViewerForm form = new LogViewerForm())
		{
			form.Show();
			RichTextBox box = (RichTextBox)form.Controls.Find(UiText.wf, false)[0];
			Assert.Equal(new[] { "first", UiText.wd + " marked", "third" }, box.Lines);
			box.Select(box.GetFirstCharIndexFromLine(1), 1);
			// Colour is checked one character into each line: the marked line is red, and the
			// plain line after it is white.
			Assert.Equal(Color.Red, box.SelectionColor);
			box.Select(box.GetFirstCharIndexFromLine(2), 1);
			Assert.Equal(Color.White, box.SelectionColor);
		}

		// A 100-line log makes the viewer show nothing and delete both log files, including the
		// second one written next.
		File.WriteAllLines(logFile, Enumerable.Range(1, 100).Select(i => "line " + i));
		File.WriteAllText(secondLogFile, "second log");
		using (LogViewerForm form = new LogViewerForm())
		{
			// The form is never shown here; the reset happens while it is being constructed.
			Assert.Equal(string.Empty, form.Controls.Find(UiText.wf, false)[0].Text);
		}

		Assert.False(File.Exists(logFile));
		Assert.False(File.Exists(secondLogFile));
	}
}
