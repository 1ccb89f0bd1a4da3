/*
 * Exposes single library and field calls as static delegates and methods in small holder classes,
 * so callers invoke them indirectly. The calls cover RestSharp parameters, CryptoConfig, Base64,
 * UTF-8, JSON serialization, RSA signature checks, string operations and reads of LicenseInfo and
 * SignedResponse fields. Each member hands its arguments straight to the wrapped call and returns
 * its result, so on null or malformed input it behaves exactly as that call does. None of them
 * holds state, but ab.awl writes the process-wide ServicePointManager.Expect100Continue setting.
 */
using System;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using RestSharp;

// The call proxies that the licence client calls; each member makes exactly one call.

internal static class Holder008
{
	public static readonly Func<RestRequest, string, string, IRestRequest> Instance1 = (request, name, value) => request.AddParameter(name, value);
}

internal static class Holder020
{
	/// <summary>
	/// CryptoConfig.CreateFromName returns null for a name it does not know rather than throwing,
	/// so callers must check the result.
	/// </summary>
	public static readonly Func<string, object> Instance1 = name => CryptoConfig.CreateFromName(name);
}

internal static class Holder025
{
	public static readonly Func<string, bool> Instance1 = string.IsNullOrEmpty;
}

internal static class Holder030
{
	public static readonly Func<Encoding> Instance02 = () => Encoding.UTF8;
}

internal static class Holder041
{
	/// <summary>
	/// Throws FormatException on text that is not valid Base64, as LicenseRulesTests shows through
	/// ParsePayload.
	/// </summary>
	public static readonly Func<string, byte[]> Instance = Convert.FromBase64String;
}

internal static class Holder055
{
	/// <summary>
	/// ParsePayload uses payload_b64 when both forms are present, while Instance04 returns the
	/// already-parsed payload object as is.
	/// </summary>
	public static readonly Func<SignedResponse, JToken> Instance03 = response => response.ParsePayload();

	public static readonly Func<SignedResponse, JObject> Instance04 = response => response.payload;
}

internal static class Holder071
{
	public static readonly Func<Encoding, string, byte[]> Instance = (encoding, text) => encoding.GetBytes(text);
}

internal static class Holder078
{
	public static readonly Func<string, object> Instance03 = message => new Exception(message);

	/// <summary>
	/// Builds the same Exception as Instance03, but as a method instead of a delegate.
	/// </summary>
	public static object ba2269c4(string message)
	{
		return new Exception(message);
	}
}

internal static class Holder084
{
	public static readonly Func<LicenseInfo, string> Instance02 = info => info.license;

	public static readonly Func<LicenseInfo, string> Instance03 = info => info.session;

	/// <summary>
	/// Uses Newtonsoft's default settings, so property names are written unchanged, such as
	/// machine_id.
	/// </summary>
	public static readonly Func<object, string> Instance05 = value => JsonConvert.SerializeObject(value);

	public static readonly Func<SignedResponse, string> Instance07 = response => response.status;

	public static readonly Func<SignedResponse, string> Instance08 = response => response.message;

	public static readonly Func<LicenseInfo, string> Instance09 = info => info.nonce;

	public static readonly Func<LicenseInfo, string> Instance10 = info => info.product;

	public static readonly Func<LicenseInfo, string> Instance11 = info => info.machine_id;

	public static readonly Func<SignedResponse, string> Instance12 = response => response.payload_b64;

	public static readonly Func<SignedResponse, string> Instance13 = response => response.signature;

	public static readonly Func<string, string> Instance14 = text => text.ToLowerInvariant();
}

internal static class Holder093
{
	/// <summary>
	/// string.Replace throws ArgumentNullException on a null oldValue and ArgumentException on an
	/// empty one.
	/// </summary>
	public static readonly Func<string, string, string, string> Instance = (text, oldValue, newValue) => text.Replace(oldValue, newValue);
}

internal static class Holder101
{
	public static readonly Func<LicenseInfo, long> Instance1 = info => info.server_time;
}

internal static class Holder110
{
	/// <summary>
	/// VerifyData takes halg as object, so it accepts a hash algorithm name such as "SHA256", a
	/// HashAlgorithm instance or a Type.
	/// </summary>
	public static readonly Func<RSACryptoServiceProvider, byte[], object, byte[], bool> Instance = (rsa, data, halg, signature) => rsa.VerifyData(data, halg, signature);
}

internal static class ab
{
	/// <summary>
	/// The flag applies to every ServicePoint created after it is set. With false, request bodies
	/// go out without first waiting for a 100-Continue reply.
	/// </summary>
	public static readonly Action<bool> awl = value => ServicePointManager.Expect100Continue = value;
}

internal static class ByteArrayConverter
{
	/// <summary>
	/// Gives uppercase hex pairs joined by hyphens; for example, bytes 0x0A, 0xFF become "0A-FF".
	/// </summary>
	public static readonly Func<byte[], string> c29b471645c3ac = BitConverter.ToString;
}

internal static class ColorScheme
{
	/// <summary>
	/// Both delegates pass the seconds argument straight through to the LicenseManager method they
	/// name.
	/// </summary>
	public static readonly Func<LicenseManager, int, bool> Azure = (manager, seconds) => manager.ActivateWithRetry(seconds);

	public static readonly Func<LicenseManager, int, bool> Crimson = (manager, seconds) => manager.StoreLicense(seconds);
}
