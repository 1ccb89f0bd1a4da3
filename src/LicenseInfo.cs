/*
 * Holds license details (key hash, product, machine, user, expiry, session, server and network
 * values) as settable properties and works out how many whole days remain before expiry. Only
 * DaysUntilExpiry has logic, and it compares calendar dates against the local clock.
 */
using System;
using System.Diagnostics;
using System.Globalization;
using System.Runtime.CompilerServices;

public sealed class LicenseInfo
{
	[CompilerGenerated]
	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private string licenseField;

	[CompilerGenerated]
	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private string keyHashField;

	[CompilerGenerated]
	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private string productField;

	[CompilerGenerated]
	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private string machineIdField;

	[CompilerGenerated]
	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private string usernameField;

	[CompilerGenerated]
	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private string expiresAtField;

	[CompilerGenerated]
	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private string versionField;

	[CompilerGenerated]
	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private string sessionField;

	[CompilerGenerated]
	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private int sessionExpiresInField;

	[CompilerGenerated]
	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private long serverTimeField;

	[CompilerGenerated]
	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private string nonceField;

	[CompilerGenerated]
	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private string ipField;

	public string license
	{
		[CompilerGenerated]
		get
		{
			return this.licenseField;
		}
		[CompilerGenerated]
		set
		{
			this.licenseField = value;
		}
	}

	public string key_hash
	{
		[CompilerGenerated]
		get
		{
			return this.keyHashField;
		}
		[CompilerGenerated]
		set
		{
			this.keyHashField = value;
		}
	}

	public string product
	{
		[CompilerGenerated]
		get
		{
			return this.productField;
		}
		[CompilerGenerated]
		set
		{
			this.productField = value;
		}
	}

	public string machine_id
	{
		[CompilerGenerated]
		get
		{
			return this.machineIdField;
		}
		[CompilerGenerated]
		set
		{
			this.machineIdField = value;
		}
	}

	public string username
	{
		[CompilerGenerated]
		get
		{
			return this.usernameField;
		}
		[CompilerGenerated]
		set
		{
			this.usernameField = value;
		}
	}

	/// <summary>
	/// Stored as text rather than DateTime; it must match the exact format in UiText.kd for
	/// DaysUntilExpiry to read it, otherwise the expiry counts as zero days.
	/// </summary>
	public string expires_at
	{
		[CompilerGenerated]
		get
		{
			return this.expiresAtField;
		}
		[CompilerGenerated]
		set
		{
			this.expiresAtField = value;
		}
	}

	public string version
	{
		[CompilerGenerated]
		get
		{
			return this.versionField;
		}
		[CompilerGenerated]
		set
		{
			this.versionField = value;
		}
	}

	public string session
	{
		[CompilerGenerated]
		get
		{
			return this.sessionField;
		}
		[CompilerGenerated]
		set
		{
			this.sessionField = value;
		}
	}

	public int session_expires_in
	{
		[CompilerGenerated]
		get
		{
			return this.sessionExpiresInField;
		}
		[CompilerGenerated]
		set
		{
			this.sessionExpiresInField = value;
		}
	}

	public long server_time
	{
		[CompilerGenerated]
		get
		{
			return this.serverTimeField;
		}
		[CompilerGenerated]
		set
		{
			this.serverTimeField = value;
		}
	}

	public string nonce
	{
		[CompilerGenerated]
		get
		{
			return this.nonceField;
		}
		[CompilerGenerated]
		set
		{
			this.nonceField = value;
		}
	}

	public string ip
	{
		[CompilerGenerated]
		get
		{
			return this.ipField;
		}
		[CompilerGenerated]
		set
		{
			this.ipField = value;
		}
	}

	/// <summary>
	/// Returns the calendar days from today's local date to the expiry date: positive in the
	/// future, negative once past, and zero for today or when expires_at is empty, null or
	/// unparsable, so callers cannot tell those zero cases apart.
	/// </summary>
	public int DaysUntilExpiry()
	{
		int result = 0;
		bool flag = !String.IsNullOrEmpty(this.expires_at);
		if (flag)
		{
			DateTime dateTime;
			// Exact parse with the invariant culture, so text in any other layout fails and leaves
			// the result at zero instead of throwing.
			bool flag2 = DateTime.TryParseExact(this.expires_at, UiText.kd, CultureInfo.InvariantCulture, DateTimeStyles.None, out dateTime);
			if (flag2)
			{
				// Both sides are cut to midnight, so the time of day is ignored: an expiry on the
				// 10th checked on the 7th at 23:59 gives 3 days.
				TimeSpan timeSpan = dateTime.Date - DateTime.Now.Date;
				// The span is always whole days, so Ceiling changes nothing here; the cast keeps
				// the sign, so an expiry two days ago yields -2.
				result = (int)Math.Ceiling(timeSpan.TotalDays);
			}
		}
		return result;
	}
}
