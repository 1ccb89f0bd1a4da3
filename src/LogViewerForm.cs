/*
 * Shows a log file in a read-only black text box and polls it every 500 ms. Each poll reads the
 * non-empty lines and redraws only when their joined text differs from lastContent, the cached
 * copy that the other methods blank to force a redraw. Lines starting with a set prefix are drawn
 * red. Once the file reaches 100 non-empty lines, it and a second log file are deleted under a
 * named mutex and the view is cleared.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Timer = System.Windows.Forms.Timer;

public class LogViewerForm : Form
{
	private readonly string logFilePath;

	private readonly string secondLogFilePath;

	private readonly Timer refreshTimer;

	private string lastContent = string.Empty;

	private IContainer components;

	private RichTextBox logTextBox;

	public LogViewerForm()
	{
		// Both log paths sit in the same subfolder of the executable's folder.
		logFilePath = Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), UiText.kk, UiText.wc);
		secondLogFilePath = Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), UiText.kk, UiText.c8238c1b);
		refreshTimer = new Timer();
		InitializeComponent();
		refreshTimer.Interval = 500;
		refreshTimer.Tick += RefreshTimer_Tick;
		refreshTimer.Start();
		RefreshLog();
	}

	private void RefreshTimer_Tick(object sender, EventArgs e)
	{
		RefreshLog();
	}

	private void RefreshLog()
	{
		// Any read failure skips this poll silently, and the next tick tries again.
		try
		{
			if (!File.Exists(logFilePath))
			{
				// The length check clears the box once when the file disappears, not on every
				// tick.
				if (lastContent.Length > 0)
				{
					lastContent = string.Empty;
					logTextBox.Clear();
				}
				return;
			}
			string[] lines;
			// Sharing read, write and delete lets another process keep writing to the file, or
			// remove it, while it is open here.
			using (FileStream stream = new FileStream(logFilePath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite | FileShare.Delete))
			{
				using (StreamReader reader = new StreamReader(stream, Encoding.UTF8, true))
				{
					lines = ReadNonEmptyLines(reader);
				}
			}
			// For example, 100 non-empty lines delete both files and render nothing, while 99
			// lines are shown.
			bool tooLong = lines.Length >= 100;
			if (tooLong)
			{
				ResetLogFiles();
				return;
			}
			string content = string.Join(Environment.NewLine, lines);
			bool changed = content != lastContent;
			if (!changed)
			{
				return;
			}
			lastContent = content;
			RenderLines(lines);
		}
		catch
		{
		}
	}

	private void RenderLines(string[] lines)
	{
		logTextBox.Clear();
		int index = 0;
		while (index < lines.Length)
		{
			bool hasNext = index < lines.Length - 1;
			// An empty selection at the end makes SelectionColor apply only to the text appended
			// next.
			logTextBox.SelectionStart = logTextBox.TextLength;
			logTextBox.SelectionLength = 0;
			logTextBox.SelectionColor = lines[index].StartsWith(UiText.wd, StringComparison.Ordinal) ? Color.Red : Color.White;
			logTextBox.AppendText(lines[index]);
			if (hasNext)
			{
				logTextBox.AppendText(Environment.NewLine);
			}
			index++;
		}
		logTextBox.SelectionStart = logTextBox.TextLength;
		logTextBox.ScrollToCaret();
	}

	private static string[] ReadNonEmptyLines(StreamReader reader)
	{
		List<string> list = new List<string>();
		while (true)
		{
			string text = reader.ReadLine();
			if (text == null)
			{
				break;
			}
			if (text.Length > 0)
			{
				list.Add(text);
			}
		}
		return list.ToArray();
	}

	private void ResetLogFiles()
	{
		bool owned = false;
		using (Mutex mutex = new Mutex(false, UiText.ebeb60b3))
		{
			try
			{
				try
				{
					// If the wait times out after 2 s, nothing is deleted, but the view is still
					// cleared below.
					owned = mutex.WaitOne(2000);
					if (owned)
					{
						if (File.Exists(logFilePath))
						{
							File.Delete(logFilePath);
						}
						if (File.Exists(secondLogFilePath))
						{
							File.Delete(secondLogFilePath);
						}
					}
				}
				catch (AbandonedMutexException)
				{
					// An abandoned mutex is still acquired, so the files are deleted and the mutex
					// is marked for release.
					owned = true;
					try
					{
						if (File.Exists(logFilePath))
						{
							File.Delete(logFilePath);
						}
						if (File.Exists(secondLogFilePath))
						{
							File.Delete(secondLogFilePath);
						}
					}
					catch
					{
					}
				}
				catch
				{
				}
			}
			finally
			{
				if (owned)
				{
					try
					{
						mutex.ReleaseMutex();
					}
					catch
					{
					}
				}
			}
		}
		lastContent = string.Empty;
		logTextBox.Clear();
	}

	protected override void OnLoad(EventArgs e)
	{
		base.OnLoad(e);
		// Showing the form recolours the box's text, so the log is drawn again once it is shown.
		lastContent = string.Empty;
		RefreshLog();
	}

	protected override void OnFormClosed(FormClosedEventArgs e)
	{
		// Stopping the timer keeps ticks from touching the box after the form has closed.
		refreshTimer.Stop();
		refreshTimer.Dispose();
		base.OnFormClosed(e);
	}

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
		ComponentResourceManager resources = new ComponentResourceManager(typeof(LogViewerForm));
		logTextBox = new RichTextBox();
		SuspendLayout();
		logTextBox.BackColor = Color.Black;
		logTextBox.BorderStyle = BorderStyle.None;
		logTextBox.Dock = DockStyle.Fill;
		logTextBox.Font = new Font(UiText.we, 10f, FontStyle.Regular, GraphicsUnit.Point, 0);
		logTextBox.ForeColor = Color.White;
		logTextBox.Location = new Point(0, 0);
		logTextBox.Name = UiText.wf;
		logTextBox.ReadOnly = true;
		logTextBox.Size = new Size(715, 467);
		logTextBox.TabIndex = 0;
		logTextBox.Text = UiText.kc;
		AutoScaleDimensions = new SizeF(6f, 13f);
		base.AutoScaleMode = AutoScaleMode.Font;
		ClientSize = new Size(715, 467);
		base.Controls.Add(logTextBox);
		Icon = (Icon)resources.GetObject(UiText.so);
		Name = UiText.wg;
		StartPosition = FormStartPosition.CenterScreen;
		Text = UiText.fe95e64d;
		ResumeLayout(false);
	}
}
