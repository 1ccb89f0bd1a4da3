using System;
using System.Drawing;
using System.IO;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using RestSharp;

// The call proxies that the files call; each member makes exactly one call.

internal static class Holder008
{
	public static readonly Func<RestRequest, string, string, IRestRequest> Instance1 = (request, name, value) => request.AddParameter(name, value);
}

internal static class Holder016
{
	public static readonly Func<string, string, StringComparison, int> Instance = (text, value, comparison) => text.IndexOf(value, comparison);
}

internal static class Holder020
{
	public static readonly Func<string, object> Instance1 = name => CryptoConfig.CreateFromName(name);
}

internal static class Holder025
{
	public static readonly Func<string, bool> Instance1 = string.IsNullOrEmpty;

	public static readonly Func<string, bool> Instance5 = string.IsNullOrWhiteSpace;
}

internal static class Holder030
{
	public static readonly Func<Encoding> Instance02 = () => Encoding.UTF8;

	public static readonly Func<string> Instance52 = () => Application.ExecutablePath;

	public static Encoding azn()
	{
		return Encoding.UTF8;
	}
}

internal static class Holder032
{
	public static readonly Func<Color> Instance04 = () => Color.Black;

	public static readonly Func<Color> Instance10 = () => Color.White;

	public static Color bfj()
	{
		return Color.Red;
	}
}

internal static class Holder035
{
	public static readonly Func<string, string, StringComparison, bool> Instance = string.Equals;
}

internal static class Holder041
{
	public static readonly Func<string, byte[]> Instance = Convert.FromBase64String;
}

internal static class Holder044
{
	public static readonly Func<string, string[], string> Instance = string.Join;
}

internal static class Holder054
{
	public static readonly Func<string, string, string, string> Instance1 = Path.Combine;
}

internal static class Holder055
{
	public static readonly Func<SignedResponse, JToken> Instance03 = response => response.ParsePayload();

	public static readonly Func<SignedResponse, JObject> Instance04 = response => response.payload;

	public static readonly Func<DataGridView, DataGridViewRowCollection> Instance14 = grid => grid.Rows;

	public static readonly Func<DataGridViewRow, DataGridViewCellCollection> Instance15 = row => row.Cells;

	public static readonly Func<DataGridViewCell, object> Instance16 = cell => cell.Value;

	public static readonly Func<DataGridView, DataGridViewRow> Instance23 = grid => grid.CurrentRow;
}

internal static class Holder056
{
	public static readonly Func<DataGridViewCellCollection, string, DataGridViewCell> Instance2 = (cells, name) => cells[name];
}

internal static class Holder071
{
	public static readonly Func<Encoding, string, byte[]> Instance = (encoding, text) => encoding.GetBytes(text);
}

internal static class ValueSetter
{
	public static readonly Func<Encoding, byte[], string> bcb = (encoding, bytes) => encoding.GetString(bytes);
}

internal static class Holder078
{
	public static readonly Func<string, object> Instance03 = message => new Exception(message);

	public static object ba2269c4(string message)
	{
		return new Exception(message);
	}
}

internal static class Holder079
{
	public static readonly Func<string> Instance2 = () => Environment.NewLine;

	public static string c4d1abe1()
	{
		return Environment.NewLine;
	}
}

internal static class Holder084
{
	public static readonly Func<LicenseInfo, string> Instance02 = info => info.license;

	public static readonly Func<LicenseInfo, string> Instance03 = info => info.session;

	public static readonly Func<object, string> Instance05 = value => JsonConvert.SerializeObject(value);

	public static readonly Func<SignedResponse, string> Instance07 = response => response.status;

	public static readonly Func<SignedResponse, string> Instance08 = response => response.message;

	public static readonly Func<LicenseInfo, string> Instance09 = info => info.nonce;

	public static readonly Func<LicenseInfo, string> Instance10 = info => info.product;

	public static readonly Func<LicenseInfo, string> Instance11 = info => info.machine_id;

	public static readonly Func<SignedResponse, string> Instance12 = response => response.payload_b64;

	public static readonly Func<SignedResponse, string> Instance13 = response => response.signature;

	public static readonly Func<string, string> Instance14 = text => text.ToLowerInvariant();

	public static readonly Func<string, string> Instance39 = Path.GetDirectoryName;
}

internal static class Holder088
{
	public static readonly Func<string, string, StringComparison, bool> Instance3 = (line, marker, comparison) => line.StartsWith(marker, comparison);
}

internal static class Holder093
{
	public static readonly Func<string, string, string, string> Instance = (text, oldValue, newValue) => text.Replace(oldValue, newValue);
}

internal static class Holder101
{
	public static readonly Func<LicenseInfo, long> Instance1 = info => info.server_time;
}

internal static class Holder110
{
	public static readonly Func<RSACryptoServiceProvider, byte[], object, byte[], bool> Instance = (rsa, data, halg, signature) => rsa.VerifyData(data, halg, signature);
}

internal static class Holder114
{
	public static readonly Func<DataGridViewRowCollection, int, DataGridViewRow> Instance1 = (rows, index) => rows[index];
}

internal static class GridHelper
{
	public static readonly Func<DataGridViewRowCollection, int> c3be3d612a18 = rows => rows.Count;
}

internal static class Holder119
{
	public static string[] beq(string text, char[] separators)
	{
		return text.Split(separators);
	}
}

internal static class ab
{
	public static readonly Action<bool> awl = value => ServicePointManager.Expect100Continue = value;
}

internal static class ByteArrayConverter
{
	public static readonly Func<byte[], string> c29b471645c3ac = BitConverter.ToString;
}

internal static class Clock
{
	public static readonly Func<DateTime> c3987cc3b216c39c = () => DateTime.Now;
}

internal static class StringCompare
{
	public static readonly Func<string, string, bool> c2a962c396c3afc3bb = (left, right) => string.Equals(left, right, StringComparison.OrdinalIgnoreCase);
}

internal static class DirectoryLocator
{
	public static readonly Func<string, string, string> bdm = Path.Combine;
}

internal static class ColorScheme
{
	public static readonly Func<LicenseManager, int, bool> Azure = (manager, seconds) => manager.ActivateWithRetry(seconds);

	public static readonly Func<LicenseManager, int, bool> Crimson = (manager, seconds) => manager.StoreLicense(seconds);
}

internal static class ControlEnabler
{
	public static void azz(Settings2 settings, bool value)
	{
		settings.TrainOptionEnabled = value;
	}

	public static void bae(Settings2 settings, bool value)
	{
		settings.LienTangOptionEnabled = value;
	}
}

internal static class CellTagSetter
{
	public static readonly Action<Settings2, string> awt = (settings, text) => settings.RowSummary = text;
}

internal static class ControlProperties
{
	public static readonly Action<Settings2, int> c2966f1ec3a236 = (settings, count) => settings.MemberCount = count;

	public static void bbj(Settings2 settings, int index)
	{
		settings.MatchingRowIndex = index;
	}
}
