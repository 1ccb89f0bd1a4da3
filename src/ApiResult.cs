/*
 * Carries a response as two plain strings, status and data, settable with no checks or parsing.
 */
using System.Diagnostics;
using System.Runtime.CompilerServices;
using Newtonsoft.Json.Linq;
using RestSharp;

public class ApiResult
{
	[CompilerGenerated]
	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private string statusField;

	[CompilerGenerated]
	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private string dataField;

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

	/// <summary>
	/// Kept as raw text, so any structure inside it is left for the caller to parse.
	/// </summary>
	public string data
	{
		[CompilerGenerated]
		get
		{
			return this.dataField;
		}
		[CompilerGenerated]
		set
		{
			this.dataField = value;
		}
	}
}
