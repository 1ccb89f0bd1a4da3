/*
 * Checks the licence rules that need no server: expiry day counts, payload decoding, response
 * validity checks and loading the RSA keys.
 */
using System;
using System.Text;
using Newtonsoft.Json.Linq;
using Xunit;

public class LicenseRulesTests
{
	[Theory]
	[InlineData(5, 5)]
	[InlineData(-3, -3)]
	public void DaysUntilExpiryCountsWholeDaysFromToday(int offset, int expected)
	{
		// The date is written with the kd format so that DaysUntilExpiry can parse it; offsets of
		// 5 and -3 come back unchanged.
		LicenseInfo info = new LicenseInfo { expires_at = DateTime.Now.Date.AddDays(offset).ToString(UiText.kd) };
		Assert.Equal(expected, info.DaysUntilExpiry());
	}

	[Fact]
	public void DaysUntilExpiryIsZeroForAnUnparsableDate()
	{
		// A date that does not parse counts as zero days left, not as an error.
		Assert.Equal(0, new LicenseInfo { expires_at = "next year" }.DaysUntilExpiry());
	}

	[Fact]
	public void ParsePayloadPrefersPayloadB64AndFailsOnBadBase64()
	{
		SignedResponse response = new SignedResponse
		{
			payload = JObject.Parse("{\"source\":\"payload\"}"),
			payload_b64 = Convert.ToBase64String(Encoding.UTF8.GetBytes("{\"source\":\"b64\"}"))
		};
		// With both forms set, the Base64 payload wins over payload.
		Assert.Equal("b64", (string)response.ParsePayload()["source"]);

		response.payload_b64 = "not base64!";
		// Bad Base64 is not caught; the FormatException from decoding reaches the caller.
		Assert.Throws<FormatException>(() => response.ParsePayload());
	}

	[Fact]
	public void LicenseResponseIsInvalidWhenMissingOrUnsigned()
	{
		Assert.False(LicenseManager.IsLicenseResponseValid(null));
		// A response with a payload but an empty signature is invalid, just like a null response.
		Assert.False(LicenseManager.IsLicenseResponseValid(new SignedResponse { payload_b64 = "e30=", signature = string.Empty }));
	}

	[Fact]
	public void LoadRsaKeysRefusesTheKeysAsShipped()
	{
		// Loading fails because the keys as supplied do not form usable RSA keys.
		Assert.ThrowsAny<Exception>(() => LicenseValidator.LoadRsaKeys());
	}
}
