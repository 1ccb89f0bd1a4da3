/*
 * Models a server reply that carries a status, a message, a signature and its payload in one of
 * two forms: Base64 text of JSON or an already parsed JSON object. ParsePayload picks between the
 * two forms and returns the JSON.
 */
using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

public sealed class SignedResponse
{
	[CompilerGenerated]
	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private string statusField;

	[CompilerGenerated]
	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private JObject payloadField;

	[CompilerGenerated]
	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private string payloadB64Field;

	[CompilerGenerated]
	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private string signatureField;

	[CompilerGenerated]
	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private string messageField;

	public string status
	{
		[CompilerGenerated]
		get
		{
			return this.statusField;
		}
		[CompilerGenerated]
		set
		{
			this.statusField = value;
		}
	}

	public JObject payload
	{
		[CompilerGenerated]
		get
		{
			return this.payloadField;
		}
		[CompilerGenerated]
		set
		{
			this.payloadField = value;
		}
	}

	public string payload_b64
	{
		[CompilerGenerated]
		get
		{
			return this.payloadB64Field;
		}
		[CompilerGenerated]
		set
		{
			this.payloadB64Field = value;
		}
	}

	public string signature
	{
		[CompilerGenerated]
		get
		{
			return this.signatureField;
		}
		[CompilerGenerated]
		set
		{
			this.signatureField = value;
		}
	}

	public string message
	{
		[CompilerGenerated]
		get
		{
			return this.messageField;
		}
		[CompilerGenerated]
		set
		{
			this.messageField = value;
		}
	}

	/// <summary>
	/// Prefers payload_b64 whenever it is non-empty, even if payload is also set, and returns null
	/// when neither is present.
	/// </summary>
	public JToken ParsePayload()
	{
		JToken jtoken = null;
		if (!String.IsNullOrEmpty(this.payload_b64))
		{
			// Decoded as UTF-8; invalid Base64 throws FormatException and malformed JSON throws
			// from JToken.Parse, and neither is caught here.
			string token = System.Text.Encoding.UTF8.GetString(Convert.FromBase64String(this.payload_b64));
			jtoken = JToken.Parse(token);
		}
		else
		{
			jtoken = this.payload;
		}
		return jtoken;
	}
}
