/*
 * Builds two RSA providers from key XML held in UiText and checks that a pinged host answers from
 * an address not on this machine. Both providers stay null until LoadRsaKeys runs.
 */
using System;
using System.Collections.Generic;
using System.Management;
using System.Net.NetworkInformation;
using System.Security.Cryptography;
using VMProtect;

public static class LicenseValidator
{
	[Virtualization]
	public static string SignatureKeyXml = UiText.ke;

	[Virtualization]
	public static string LicenseKeyXml = UiText.a59dbc12;

	public static RSACryptoServiceProvider LicenseRsa;

	public static RSACryptoServiceProvider SignatureRsa;

	/// <summary>
	/// Returns false when the ping fails or its reply comes from any local interface address; an
	/// exception thrown by the ping reaches the caller.
	/// </summary>
	public static bool CanReachHost(Uri uri)
	{
		Ping ping = new Ping();
		PingReply pingReply = ping.Send(uri.Host);
		bool flag = pingReply != null && pingReply.Status == IPStatus.Success;
		if (!flag)
		{
			return false;
		}
		NetworkInterface[] allNetworkInterfaces = NetworkInterface.GetAllNetworkInterfaces();
		for (int i = 0; i < allNetworkInterfaces.Length; i++)
		{
			IPInterfaceProperties iPProperties = allNetworkInterfaces[i].GetIPProperties();
			using (IEnumerator<UnicastIPAddressInformation> enumerator = iPProperties.UnicastAddresses.GetEnumerator())
			{
				while (enumerator.MoveNext())
				{
					UnicastIPAddressInformation unicastIPAddressInformation = enumerator.Current;
					bool flag2 = unicastIPAddressInformation.Address.Equals(pingReply.Address);
					if (flag2)
					{
						return false;
					}
				}
			}
		}
		return true;
	}

	public static bool LoadRsaKeys()
	{
		bool result = false;
		// If either XML is malformed FromXmlString throws, so false is never returned, and a
		// failure on the second key leaves SignatureRsa already replaced.
		LicenseValidator.SignatureRsa = LicenseValidator.ImportKeyXml(LicenseValidator.SignatureRsa, LicenseValidator.SignatureKeyXml);
		LicenseValidator.LicenseRsa = LicenseValidator.ImportKeyXml(LicenseValidator.LicenseRsa, LicenseValidator.LicenseKeyXml);
		result = true;
		return result;
	}

	/// <summary>
	/// Creates a provider only when none exists yet.
	/// </summary>
	private static RSACryptoServiceProvider ImportKeyXml(RSACryptoServiceProvider rsa, string keyXml)
	{
		if (rsa == null)
		{
			rsa = new RSACryptoServiceProvider();
		}
		rsa.FromXmlString(keyXml);
		return rsa;
	}
}
