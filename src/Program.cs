using System;
using System.Windows.Forms;
using Quản_Lí_Tài_Khoản.Properties;

namespace Quản_Lí_Tài_Khoản
{
	internal static class Program
	{
		/// <summary>
		/// The licence gate: any failure to load the keys or to activate with the stored code shows
		/// the activation window instead of the account window.
		/// </summary>
		[STAThread]
		private static void Main()
		{
			Application.EnableVisualStyles();
			Application.SetCompatibleTextRenderingDefault(false);
			LicenseManager licenseManager = new LicenseManager();
			try
			{
				LicenseValidator.LoadRsaKeys();
				licenseManager.RequestActivation(Settings.Default.totpcode, Environment.MachineName, Application.ProductVersion, Environment.OSVersion.VersionString);
			}
			catch
			{
				Application.Run(new LoginForm());
				return;
			}
			licenseManager.RunInBackground(Application.Exit);
			Application.Run(new MainForm());
		}
	}
}
