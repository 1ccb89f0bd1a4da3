/// <summary>
/// The body of an activation request; its properties become the JSON fields.
/// </summary>
public sealed class HandshakeRequest<TLicense, TProduct, TMachineId, TVersion, TNonce, TTimestamp, TClientInfo>
{
	/// <summary>
	/// Newtonsoft.Json can build this type from JSON through this constructor, because it matches
	/// each parameter to the get-only property of the same name; renaming one without the other
	/// breaks that pairing. Each type argument sets the JSON type of its field.
	/// </summary>
	public HandshakeRequest(TLicense license, TProduct product, TMachineId machine_id, TVersion version, TNonce nonce, TTimestamp timestamp, TClientInfo client_info)
	{
		this.license = license;
		this.product = product;
		this.machine_id = machine_id;
		this.version = version;
		this.nonce = nonce;
		this.timestamp = timestamp;
		this.client_info = client_info;
	}

	public TLicense license { get; }

	public TProduct product { get; }

	/// <summary>
	/// Serialized under the underscored name as it stands, so the property name is the field name
	/// the server reads.
	/// </summary>
	public TMachineId machine_id { get; }

	public TVersion version { get; }

	public TNonce nonce { get; }

	public TTimestamp timestamp { get; }

	public TClientInfo client_info { get; }
}

/// <summary>
/// The body of a session check; its properties become the JSON fields.
/// </summary>
public sealed class SessionHandshake<TLicense, TProduct, TMachineId, TVersion, TSession, TNonce, TTimestamp>
{
	/// <summary>
	/// Same pattern as HandshakeRequest: parameter names mirror the properties one to one. There is
	/// a session field and no client_info.
	/// </summary>
	public SessionHandshake(TLicense license, TProduct product, TMachineId machine_id, TVersion version, TSession session, TNonce nonce, TTimestamp timestamp)
	{
		this.license = license;
		this.product = product;
		this.machine_id = machine_id;
		this.version = version;
		this.session = session;
		this.nonce = nonce;
		this.timestamp = timestamp;
	}

	public TLicense license { get; }

	public TProduct product { get; }

	public TMachineId machine_id { get; }

	public TVersion version { get; }

	/// <summary>
	/// The only field this body has that the activation request lacks.
	/// </summary>
	public TSession session { get; }

	public TNonce nonce { get; }

	public TTimestamp timestamp { get; }
}
