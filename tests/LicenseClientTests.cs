/*
 * Runs LicenseManager against a licence server that refuses every code, and checks what the
 * manager reports. It checks the error message, the stored error and payload, and how verification
 * and storage behave before any activation has succeeded.
 */
using System;
using Xunit;

public class LicenseClientTests
{
	// The refusal text of stubs/licence_server.py, which the test command points the licence URL at.
	private const string StandInRefusal = "Licence refused by the stand-in server";

	[Fact]
	public void RequestActivationFailsWithTheServersMessage()
	{
		LicenseManager manager = new LicenseManager();
		// A refusal is raised as an exception whose message is the server's text.
		Exception error = Assert.ThrowsAny<Exception>(() => manager.RequestActivation("CODE-1", "machine", "1.0", "os"));
		Assert.Equal(StandInRefusal, error.Message);
		// A refused activation leaves no payload behind.
		Assert.Null(manager.LastPayload);
	}

	[Fact]
	public void ActivateWithTimeoutRethrowsTheLastRefusal()
	{
		LicenseManager manager = new LicenseManager();
		// The last argument is a one-second timeout. Once it runs out, the final refusal is
		// rethrown and also kept in LastError.
		Exception error = Assert.ThrowsAny<Exception>(() => manager.ActivateWithTimeout("CODE-1", "machine", "1.0", "os", 1));
		Assert.Equal(StandInRefusal, error.Message);
		Assert.Equal(StandInRefusal, manager.LastError);
	}

	[Fact]
	public void NothingVerifiesOrStoresBeforeAnActivation()
	{
		LicenseManager manager = new LicenseManager();
		// With no activation yet, verification fails without setting LastError, and storing
		// returns false.
		Assert.False(manager.VerifyLicense());
		Assert.Null(manager.LastError);
		Assert.False(manager.StoreLicense(1));
	}
}
