/*
 * Shows a small form that takes an activation code and stores it in user settings with the other
 * stored fields reset to "0", then restarts the application; it also offers a random hex token
 * generator.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Security.Cryptography;
using System.Timers;
using System.Windows.Forms;
using Quản_Lí_Tài_Khoản;
using Quản_Lí_Tài_Khoản.Properties;
using RestSharp;

public class LoginForm : Form
{
	public class Credentials
	{
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string userName;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string password;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string token;

		public string UserName
		{
			[CompilerGenerated]
			get
			{
				return userName;
			}
			[CompilerGenerated]
			set
			{
				userName = value;
			}
		}

		public string Password
		{
			[CompilerGenerated]
			get
			{
				return password;
			}
			[CompilerGenerated]
			set
			{
				password = value;
			}
		}

		public string Token
		{
			[CompilerGenerated]
			get
			{
				return token;
			}
			[CompilerGenerated]
			set
			{
				token = value;
			}
		}
	}
	private Button activateButton;

	private TextBox keyTextBox;

	private Label promptLabel;

	private IContainer components = null;

	public LoginForm()
	{
		InitializeComponent();
	}

	/// <summary>
	/// Fills 10 bytes from the cryptographic generator, which BitConverter.ToString renders as 20
	/// hex digits joined by hyphens (29 characters), then replaces each UiText.kb occurrence with
	/// UiText.kc.
	/// </summary>
	public string GenerateToken()
	{
		string result = string.Empty;
		RNGCryptoServiceProvider rNGCryptoServiceProvider = new RNGCryptoServiceProvider();
		try
		{
			byte[] array = new byte[10];
			rNGCryptoServiceProvider.GetBytes(array);
			result = BitConverter.ToString(array).Replace(UiText.kb, UiText.kc);
		}
		finally
		{
			if (rNGCryptoServiceProvider != null)
			{
				rNGCryptoServiceProvider.Dispose();
			}
		}
		return result;
	}

	private void ActivateButton_Click(object sender, EventArgs e)
	{
		// The other stored fields are overwritten with "0" so only the typed code carries over,
		// and the code is saved exactly as typed, without validation.
		Settings.Default["user"] = "0";
		Settings.Default["pass"] = "0";
		Settings.Default["totpcode"] = keyTextBox.Text;
		Settings.Default["name"] = "0";
		Settings.Default["key"] = "0";
		// Save has to run before Restart, or the new values would be lost when the process exits.
		Settings.Default.Save();
		Application.Restart();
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
		ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(LoginForm));
		activateButton = new Button();
		keyTextBox = new TextBox();
		promptLabel = new Label();
		SuspendLayout();
		activateButton.Location = new Point(85, 58);
		activateButton.Name = "btn_active";
		activateButton.Size = new Size(75, 23);
		activateButton.TabIndex = 8;
		activateButton.Text = "Kích hoạt";
		activateButton.UseVisualStyleBackColor = true;
		activateButton.Click += ActivateButton_Click;
		Controls.Add(activateButton);
		keyTextBox.Location = new Point(12, 29);
		keyTextBox.Name = "txt_key";
		keyTextBox.Size = new Size(216, 20);
		keyTextBox.TabIndex = 7;
		Controls.Add(keyTextBox);
		promptLabel.AutoSize = true;
		promptLabel.Location = new Point(9, 13);
		promptLabel.Name = "label2";
		promptLabel.Size = new Size(219, 13);
		promptLabel.TabIndex = 6;
		promptLabel.Text = "Nhập mã kích hoạt để sử dụng phần mềm";
		Controls.Add(promptLabel);
		base.AutoScaleDimensions = new SizeF(6f, 13f);
		base.AutoScaleMode = AutoScaleMode.Font;
		ClientSize = new Size(243, 97);
		Icon = (Icon)componentResourceManager.GetObject("$this.Icon");
		Name = "Form1";
		StartPosition = FormStartPosition.CenterParent;
		Text = "Form1";
		ResumeLayout(false);
		PerformLayout();
	}
}
