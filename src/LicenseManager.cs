/*
 * Obtains a license session from a remote server and keeps it alive. RequestActivation sends a
 * handshake and keeps the returned session token along with the key, machine id, version and
 * client info. VerifyLicense later reuses that state to renew the token, and the retry and timeout
 * wrappers repeat either call every three seconds until a deadline. Every server reply passes
 * through PostSigned, which checks the HTTP status, the signature, the echoed nonce, the product,
 * the machine and the clock before returning the data. The token and LastPayload are shared with
 * the keep-alive thread under _lock.
 */
using System;
using System.Net;
using System.Security.Cryptography;
using System.Threading;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using RestSharp;

public sealed class LicenseManager
{
    private const string ProductName = "Htth Auto All in 1";

    private const string ServerUrl = "http://licensing.example/license_v2.php";

    /// <summary>
    /// 240000 ms is four minutes between background checks.
    /// </summary>
    private const int KeepAliveIntervalMs = 240000;

    private readonly object _lock;

    private string _sessionToken;

    private string _licenseKey;

    private string _machineId;

    private string _appVersion;

    private string _clientInfo;

    private bool _keepAliveStarted;

    public LicenseInfo LastPayload { get; private set; }

    public string LastError { get; private set; }

    public LicenseManager()
    {
        _lock = new object();
    }

    /// <summary>
    /// Must succeed before VerifyLicense or StoreLicense can do anything, because it stores the
    /// identifiers they reuse. Throws if the request fails or the reply's status does not match the
    /// expected value.
    /// </summary>
    public LicenseInfo RequestActivation(string licenseKey, string machineId, string appVersion, string clientInfo)
    {
        ab.awl.Invoke(false);
        // ServicePointManager is process-wide, so this forces TLS 1.2 for every later
        // ServicePointManager-based connection in the process, not only this client's.
        ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
        _licenseKey = licenseKey;
        _machineId = machineId;
        _appVersion = appVersion;
        _clientInfo = clientInfo;
        LastError = null;
        string nonce = CreateNonce();
        var payload = new HandshakeRequest<string, string, string, string, string, long, string>(licenseKey, ProductName, machineId, appVersion, nonce, GetUnixTime(), clientInfo);
        // The same nonce is passed to PostSigned, which rejects any reply that does not echo it
        // back exactly.
        LicenseInfo response = PostSigned(UiText.d3a47856, payload, nonce, machineId);
        if (!string.Equals(Holder084.Instance02.Invoke(response), UiText.jm, StringComparison.OrdinalIgnoreCase))
        {
            throw new Exception(UiText.jn);
        }
        lock (_lock)
        {
            // Written under the lock because the keep-alive thread may be reading or renewing the
            // token at the same moment.
            _sessionToken = Holder084.Instance03.Invoke(response);
            LastPayload = response;
        }
        return response;
    }

    /// <summary>
    /// Only the first call starts a thread; later calls return at once, even with a different
    /// callback.
    /// </summary>
    public void RunInBackground(Action onLicenseInvalid)
    {
        if (_keepAliveStarted)
        {
            return;
        }
        _keepAliveStarted = true;
        Thread thread = new Thread(() =>
        {
            while (true)
            {
                // The thread sleeps first, so the first check happens four minutes after start.
                Thread.Sleep(KeepAliveIntervalMs);
                if (!ColorScheme.Azure.Invoke(this, 60))
                {
                    // The callback runs on the background thread, at most once, after which the
                    // thread ends.
                    onLicenseInvalid?.Invoke();
                    return;
                }
            }
        });
        // A background thread does not keep the process alive on exit.
        thread.IsBackground = true;
        thread.Start();
    }

    /// <summary>
    /// Returns false, rather than throwing, on any failure; the exception text is kept in
    /// LastError.
    /// </summary>
    public bool VerifyLicense()
    {
        try
        {
            string token;
            lock (_lock)
            {
                token = _sessionToken;
            }
            // If the token check fails, no request is sent and the result is false.
            if (Holder025.Instance1.Invoke(token))
            {
                return false;
            }
            string nonce = CreateNonce();
            var payload = new SessionHandshake<string, string, string, string, string, string, long>(_licenseKey, ProductName, _machineId, _appVersion, token, nonce, GetUnixTime());
            LicenseInfo response = PostSigned(UiText.jo, payload, nonce, _machineId);
            lock (_lock)
            {
                // The token and payload are replaced before the status is checked, so a reply with
                // a non-matching status still overwrites them.
                _sessionToken = Holder084.Instance03.Invoke(response);
                LastPayload = response;
            }
            return string.Equals(Holder084.Instance02.Invoke(response), UiText.jm, StringComparison.OrdinalIgnoreCase);
        }
        catch (Exception ex)
        {
            LastError = ex.Message;
            return false;
        }
    }

    public bool CheckLicense()
    {
        return ColorScheme.Crimson.Invoke(this, 1);
    }

    /// <summary>
    /// A value of zero or less is raised to one second. For example, with 10 seconds attempts start
    /// at about 0, 3, 6 and 9 seconds, and the loop ends after the sleep that crosses the deadline.
    /// </summary>
    public bool ActivateWithRetry(int maxWaitSeconds)
    {
        DateTime deadline = DateTime.UtcNow.AddSeconds(Math.Max(1, maxWaitSeconds));
        Exception lastException = null;
        while (DateTime.UtcNow <= deadline)
        {
            try
            {
                if (VerifyLicense())
                {
                    return true;
                }
            }
            catch (Exception ex)
            {
                lastException = ex;
                LastError = ex.Message;
            }
            Thread.Sleep(3000);
        }
        if (lastException != null)
        {
            LastError = lastException.Message;
        }
        return false;
    }

    /// <summary>
    /// Returns on the first successful activation and sleeps three seconds only after a failure.
    /// Once time runs out it rethrows the last error, or a TimeoutException if none was caught.
    /// </summary>
    public LicenseInfo ActivateWithTimeout(string licenseKey, string machineId, string appVersion, string clientInfo, int maxWaitSeconds)
    {
        DateTime deadline = DateTime.UtcNow.AddSeconds(Math.Max(1, maxWaitSeconds));
        Exception lastException = null;
        while (DateTime.UtcNow <= deadline)
        {
            try
            {
                return RequestActivation(licenseKey, machineId, appVersion, clientInfo);
            }
            catch (Exception ex)
            {
                lastException = ex;
                LastError = ex.Message;
                Thread.Sleep(3000);
            }
        }
        throw lastException ?? new TimeoutException(UiText.jp);
    }

    /// <summary>
    /// Reuses the values stored by the last RequestActivation; returns false if the key or machine
    /// id fails the emptiness check.
    /// </summary>
    public bool StoreLicense(int timeoutSeconds)
    {
        try
        {
            if (Holder025.Instance1.Invoke(_licenseKey) || Holder025.Instance1.Invoke(_machineId))
            {
                return false;
            }
            ActivateWithTimeout(_licenseKey, _machineId, _appVersion, _clientInfo, timeoutSeconds);
            return true;
        }
        catch (Exception ex)
        {
            LastError = ex.Message;
            return false;
        }
    }

    /// <summary>
    /// The url argument is handed with the serialized payload to a helper, while the client itself
    /// always targets ServerUrl. Each check below throws its own error, so a caller can tell which
    /// step rejected the reply.
    /// </summary>
    private static LicenseInfo PostSigned(string url, object payload, string nonce, string machineId)
    {
        RestClient restClient = new RestClient(ServerUrl);
        restClient.Timeout = 15000;
        restClient.ReadWriteTimeout = 15000;
        RestRequest request = new RestRequest(Method.POST);
        request.AddHeader(UiText.jz, UiText.ka);
        request.AddHeader(UiText.f7e0d7dc, UiText.jx);
        Holder008.Instance1.Invoke(request, url, Holder084.Instance05.Invoke(payload));
        IRestResponse response = restClient.Execute(request);
        // A non-200 status and an empty body are treated alike.
        if (response.StatusCode != HttpStatusCode.OK || Holder025.Instance1.Invoke(response.Content))
        {
            throw new Exception(UiText.jv);
        }
        SignedResponse signed = JsonConvert.DeserializeObject<SignedResponse>(response.Content);
        if (signed == null || !string.Equals(Holder084.Instance07.Invoke(signed), UiText.ae6ea686, StringComparison.OrdinalIgnoreCase))
        {
            string message = signed != null ? Holder084.Instance08.Invoke(signed) : null;
            throw (Exception)Holder078.ba2269c4(message ?? UiText.jw);
        }
        // The signature is checked before any data is read from the reply.
        if (!IsLicenseResponseValid(signed))
        {
            throw (Exception)Holder078.Instance03.Invoke(UiText.jt);
        }
        JToken data = (JToken)Holder055.Instance03.Invoke(signed);
        if (data == null)
        {
            throw new Exception(UiText.js);
        }
        LicenseInfo info = data.ToObject<LicenseInfo>();
        if (info == null || Holder025.Instance1.Invoke(Holder084.Instance09.Invoke(info)))
        {
            throw new Exception(UiText.js);
        }
        // Ordinal comparison with nulls treated as empty. For example, the nonce must match
        // character for character, including case.
        if (!EqualsOrdinal(Holder084.Instance09.Invoke(info), nonce))
        {
            throw new Exception(UiText.jr);
        }
        if (!EqualsOrdinal(Holder084.Instance10.Invoke(info), ProductName))
        {
            throw new Exception(UiText.jy);
        }
        if (!EqualsOrdinal(Holder084.Instance11.Invoke(info), machineId))
        {
            throw new Exception(UiText.jq);
        }
        if (Holder025.Instance1.Invoke(Holder084.Instance03.Invoke(info)))
        {
            throw new Exception(UiText.ec5b8972);
        }
        long now = GetUnixTime();
        // The reply's timestamp may differ from local UTC by at most 300 seconds (five minutes)
        // either way. A reply 301 seconds old is rejected.
        if (Math.Abs(now - Holder101.Instance1.Invoke(info)) > 300L)
        {
            throw new Exception(UiText.b1b9fca4);
        }
        return info;
    }

    public static bool MatchJsonField(JToken root, string signature)
    {
        return VerifySignature(SerializeJson(root), signature);
    }

    /// <summary>
    /// Prefers the signed-text field when it is non-empty. Otherwise it falls back to the JSON
    /// field, re-serialized compactly. Both paths use the same signature field, and a missing
    /// payload or an absence of both fields gives false.
    /// </summary>
    public static bool IsLicenseResponseValid(SignedResponse payload)
    {
        if (payload == null)
        {
            return false;
        }
        if (!Holder025.Instance1.Invoke(Holder084.Instance12.Invoke(payload)))
        {
            return VerifySignature(Holder084.Instance12.Invoke(payload), Holder084.Instance13.Invoke(payload));
        }
        if (Holder055.Instance04.Invoke(payload) != null)
        {
            return MatchJsonField((JToken)Holder055.Instance04.Invoke(payload), Holder084.Instance13.Invoke(payload));
        }
        return false;
    }

    /// <summary>
    /// An empty signature fails at once without any crypto work.
    /// </summary>
    private static bool VerifySignature(string data, string signature)
    {
        if (Holder025.Instance1.Invoke(signature))
        {
            return false;
        }
        byte[] signatureBytes = Holder041.Instance.Invoke(signature);
        byte[] dataBytes = Holder071.Instance.Invoke(Holder030.Instance02.Invoke(), data);
        return Holder110.Instance.Invoke(LicenseValidator.SignatureRsa, dataBytes, Holder020.Instance1.Invoke(UiText.c42d6b1d), signatureBytes);
    }

    public static string SerializeJson(JToken root)
    {
        // Formatting.None drops all whitespace, so the verified bytes depend on this exact compact
        // form.
        return root.ToString(Formatting.None);
    }

    private static string CreateNonce()
    {
        // Sixteen bytes from the cryptographic generator make the nonce unpredictable between
        // requests.
        byte[] bytes = new byte[16];
        using (RNGCryptoServiceProvider rng = new RNGCryptoServiceProvider())
        {
            rng.GetBytes(bytes);
        }
        return Holder084.Instance14.Invoke(Holder093.Instance.Invoke(ByteArrayConverter.c29b471645c3ac.Invoke(bytes), UiText.kb, UiText.kc));
    }

    private static long GetUnixTime()
    {
        DateTimeOffset now = DateTimeOffset.UtcNow;
        return now.ToUnixTimeSeconds();
    }

    private static bool EqualsOrdinal(string left, string right)
    {
        // A null and an empty string compare as equal here.
        return string.Equals(left ?? string.Empty, right ?? string.Empty, StringComparison.Ordinal);
    }
}
