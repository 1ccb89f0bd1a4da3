/*
 * Types a code into LoginForm, clicks activate, and checks which settings were saved to disk.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using Quản_Lí_Tài_Khoản.Properties;
using Xunit;

public class LoginFormTests
{
	[Theory]
	[InlineData("CODE-123")]
	[InlineData("")]
	public void ActivationSavesTheTypedCodeAndClearsTheRest(string code)
	{
		// With no entry assembly, Application.Restart throws instead of starting a second process.
		Assert.Null(Assembly.GetEntryAssembly());
		using (LoginForm form = new LoginForm())
		{
			form.Show();
			form.Controls.Find("txt_key", false)[0].Text = code;
			Button button = (Button)form.Controls.Find("btn_active", false)[0];
			// The click saves before it restarts, so this exception marks the point where the
			// settings have already been written.
			Assert.Throws<NotSupportedException>(() => button.PerformClick());
		}

		// Reload reads the saved values back from disk, so the checks below see what was
		// persisted, not what is held in memory.
		Settings.Default.Reload();
		Assert.Equal(code, Settings.Default.totpcode);
		// The typed code is saved even when empty, and the other four settings are reset to "0".
		Assert.Equal(new[] { "0", "0", "0", "0" }, new[] { Settings.Default.user, Settings.Default.pass, Settings.Default.name, Settings.Default.key });
	}
}
