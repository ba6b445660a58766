/*
 * Holds a set of license values plus a server timestamp and converts them to and from
 * LicenseSnapshot. FromSnapshot accepts only a snapshot whose role is Server and whose three
 * nullable date values are present, and it requires a UTC timestamp; ToSnapshot writes the fields
 * back with role Server. Equality and hashing cover all twelve fields, including the server
 * timestamp, which ToSnapshot does not write.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Runtime.CompilerServices;

internal sealed class LicenseData : IEquatable<LicenseData>
{
	private fp _licenseKey;

	private int _maxDevices;

	private int _maxSessions;

	private int _gracePeriodDays;

	private TimeSpan _trialLength;

	private TimeSpan _timeOffset;

	private uint _featureFlags;

	private DateTime? _lastValidated;

	private DateTime _issuedAt;

	private DateTime _expiresAt;

	private DateTime _activatedAt;

	private DateTime _serverTimestamp;

	/// <summary>
	/// Copy constructor used by Clone; it copies each field, so adding a field means adding it
	/// here, in Equals and in GetHashCode.
	/// </summary>
	protected LicenseData(LicenseData a)
	{
		_licenseKey = a._licenseKey;
		_maxDevices = a._maxDevices;
		_maxSessions = a._maxSessions;
		_gracePeriodDays = a._gracePeriodDays;
		_trialLength = a._trialLength;
		_timeOffset = a._timeOffset;
		_featureFlags = a._featureFlags;
		_lastValidated = a._lastValidated;
		_issuedAt = a._issuedAt;
		_expiresAt = a._expiresAt;
		_activatedAt = a._activatedAt;
		_serverTimestamp = a._serverTimestamp;
	}

	/// <summary>
	/// Other fields keep their defaults; the DateTime fields start as default(DateTime), whose Kind
	/// is Unspecified.
	/// </summary>
	public LicenseData()
	{
		_trialLength = TimeSpan.Zero;
		_timeOffset = TimeSpan.Zero;
	}

	/// <summary>
	/// Always typeof(LicenseData), so the check on it in Equals never tells two LicenseData
	/// instances apart.
	/// </summary>
	protected Type ConcreteType
	{
		get
		{
			return typeof(LicenseData);
		}
	}

	public fp GetLicenseKey()
	{
		return _licenseKey;
	}

	public void SetLicenseKey(fp a)
	{
		_licenseKey = a;
	}

	public int GetMaxDevices()
	{
		return _maxDevices;
	}

	public void SetMaxDevices(int a)
	{
		_maxDevices = a;
	}

	public int GetMaxSessions()
	{
		return _maxSessions;
	}

	public void SetMaxSessions(int a)
	{
		_maxSessions = a;
	}

	public int GetGracePeriodDays()
	{
		return _gracePeriodDays;
	}

	public void SetGracePeriodDays(int a)
	{
		_gracePeriodDays = a;
	}

	public TimeSpan GetTrialLength()
	{
		return _trialLength;
	}

	public void SetTrialLength(TimeSpan a)
	{
		_trialLength = a;
	}

	public TimeSpan GetTimeOffset()
	{
		return _timeOffset;
	}

	public void SetTimeOffset(TimeSpan a)
	{
		_timeOffset = a;
	}

	public uint GetFeatureFlags()
	{
		return _featureFlags;
	}

	public void SetFeatureFlags(uint a)
	{
		_featureFlags = a;
	}

	public DateTime? GetLastValidated()
	{
		return _lastValidated;
	}

	public void SetLastValidated(DateTime? a)
	{
		_lastValidated = a;
	}

	public DateTime GetIssuedAt()
	{
		return _issuedAt;
	}

	public void SetIssuedAt(DateTime a)
	{
		_issuedAt = a;
	}

	public DateTime GetExpiresAt()
	{
		return _expiresAt;
	}

	public void SetExpiresAt(DateTime a)
	{
		_expiresAt = a;
	}

	public DateTime GetActivatedAt()
	{
		return _activatedAt;
	}

	public void SetActivatedAt(DateTime a)
	{
		_activatedAt = a;
	}

	public DateTime GetServerTimestamp()
	{
		return _serverTimestamp;
	}

	public void SetServerTimestamp(DateTime a)
	{
		_serverTimestamp = a;
	}

	/// <summary>
	/// Checks run in order and stop at the first failure with a ValidationException: a.bns() is
	/// called before any check, then the role is tested, then bnm, bno and bnq for null, then the
	/// timestamp kind.
	/// </summary>
	public static LicenseData FromSnapshot(LicenseSnapshot a, DateTime timestamp)
	{
		a.bns();
		if (a.bmw() != ConnectionRole.Server)
		{
			throw new ValidationException("Cannot convert Client state to Server state.");
		}
		if (a.bnm() == null)
		{
			throw new ValidationException("Cannot convert Server state without Server Initial Handshake Packet.");
		}
		if (a.bno() == null)
		{
			throw new ValidationException("Cannot convert Server state without Server Final Client Packet.");
		}
		if (a.bnq() == null)
		{
			throw new ValidationException("Cannot convert Server state without Server Final Server Packet.");
		}
		// Local and Unspecified kinds are both rejected, so a local time must be converted before
		// this call.
		if (timestamp.Kind != DateTimeKind.Utc)
		{
			throw new ValidationException("The value of a timestamp must be in UTC.");
		}
		LicenseData data = new LicenseData();
		data.SetLicenseKey(a.bms());
		data.SetMaxDevices(a.bmy());
		data.SetMaxSessions(a.bna());
		data.SetGracePeriodDays(a.bnc());
		data.SetTrialLength(a.bne());
		data.SetTimeOffset(a.bng());
		data.SetFeatureFlags(a.bni());
		data.SetLastValidated(a.bnk());
		// .Value is reached only after the null checks above, so it cannot throw here.
		data.SetIssuedAt(a.bnm().Value);
		data.SetExpiresAt(a.bno().Value);
		data.SetActivatedAt(a.bnq().Value);
		data.SetServerTimestamp(timestamp);
		return data;
	}

	/// <summary>
	/// DateTime.UtcNow has Kind Utc, so this overload always passes the timestamp check.
	/// </summary>
	public static LicenseData FromSnapshot(LicenseSnapshot a)
	{
		return FromSnapshot(a, DateTime.UtcNow);
	}

	/// <summary>
	/// The server timestamp is not written, so FromSnapshot(ToSnapshot()) stamps a new time instead
	/// of this one. a.bns() runs after every setter.
	/// </summary>
	public LicenseSnapshot ToSnapshot()
	{
		LicenseSnapshot a = new LicenseSnapshot();
		a.bmx(ConnectionRole.Server);
		a.bmt(this.GetLicenseKey());
		a.bmz(this.GetMaxDevices());
		a.bnb(this.GetMaxSessions());
		a.bnd(this.GetGracePeriodDays());
		a.bnf(this.GetTrialLength());
		a.bnh(this.GetTimeOffset());
		a.bnj(this.GetFeatureFlags());
		a.bnl(this.GetLastValidated());
		a.bnn(new DateTime?(this.GetIssuedAt()));
		a.bnp(new DateTime?(this.GetExpiresAt()));
		a.bnr(new DateTime?(this.GetActivatedAt()));
		a.bns();
		return a;
	}

	public void Validate()
	{
		// The snapshot is built only for the exceptions it may raise and is then dropped. Example:
		// a fresh LicenseData has a ServerTimestamp of Kind Unspecified, so if ToSnapshot passes,
		// the check below throws until a UTC value is set.
		this.ToSnapshot();
		if (this.GetServerTimestamp().Kind != DateTimeKind.Utc)
		{
			throw new ValidationException("The value of a timestamp must be in UTC.");
		}
	}

	public bool MatchesServerTime(TimeSource a)
	{
		// True only when IssuedAt and a.bqf() are less than one microsecond apart in either
		// direction; with 100 ns ticks that allows a gap of at most 9 ticks.
		return Math.Abs((this.GetIssuedAt() - a.bqf()).TotalSeconds) < 1E-06;
	}

	public override string ToString()
	{
		// AppendFieldValues always returns true, so a space always comes before the closing brace.
		StringBuilder builder = new StringBuilder("EcdheState");
		builder.Append(" { ");
		if (this.AppendFieldValues(builder))
		{
			builder.Append(' ');
		}
		builder.Append('}');
		return builder.ToString();
	}

	protected bool AppendFieldValues(StringBuilder a)
	{
		// Throws InsufficientExecutionStackException instead of overflowing the stack when nested
		// ToString calls run deep.
		RuntimeHelpers.EnsureSufficientExecutionStack();
		a.Append("AuthEnc = ");
		a.Append(this.GetLicenseKey().ToString());
		a.Append(", X25519ECDHServerPrivateSk = ");
		a.Append(this.GetMaxDevices().ToString());
		a.Append(", X25519ECDHNone = ");
		a.Append(this.GetMaxSessions().ToString());
		a.Append(", datagramState = ");
		a.Append(this.GetGracePeriodDays().ToString());
		a.Append(", keyExchange = ");
		a.Append(this.GetTrialLength().ToString());
		a.Append(", ticketLifetime = ");
		a.Append(this.GetTimeOffset().ToString());
		a.Append(", cookie = ");
		a.Append(this.GetFeatureFlags().ToString());
		a.Append(", username = ");
		a.Append(this.GetLastValidated().ToString());
		a.Append(", timestampIni = ");
		a.Append(this.GetIssuedAt().ToString());
		a.Append(", timestampFin = ");
		a.Append(this.GetExpiresAt().ToString());
		a.Append(", timestampExp = ");
		a.Append(this.GetActivatedAt().ToString());
		a.Append(", clock = ");
		a.Append(this.GetServerTimestamp().ToString());
		return true;
	}

	public static bool operator !=(LicenseData a, LicenseData other)
	{
		return !(a == other);
	}

	public static bool operator ==(LicenseData a, LicenseData other)
	{
		// The reference test returns true when both sides are null; a null left side with a
		// non-null right side gives false without calling Equals.
		return (object)a == (object)other || ((object)a != null && a.Equals(other));
	}

	public override int GetHashCode()
	{
		// Folds the fields in the same order that Equals compares them, multiplying by the
		// constant at each step, so equal instances get equal hashes.
		return (((((((((((EqualityComparer<Type>.Default.GetHashCode(this.ConcreteType) * -1521134295 + EqualityComparer<fp>.Default.GetHashCode(this._licenseKey)) * -1521134295 + EqualityComparer<int>.Default.GetHashCode(this._maxDevices)) * -1521134295 + EqualityComparer<int>.Default.GetHashCode(this._maxSessions)) * -1521134295 + EqualityComparer<int>.Default.GetHashCode(this._gracePeriodDays)) * -1521134295 + EqualityComparer<TimeSpan>.Default.GetHashCode(this._trialLength)) * -1521134295 + EqualityComparer<TimeSpan>.Default.GetHashCode(this._timeOffset)) * -1521134295 + EqualityComparer<uint>.Default.GetHashCode(this._featureFlags)) * -1521134295 + EqualityComparer<DateTime?>.Default.GetHashCode(this._lastValidated)) * -1521134295 + EqualityComparer<DateTime>.Default.GetHashCode(this._issuedAt)) * -1521134295 + EqualityComparer<DateTime>.Default.GetHashCode(this._expiresAt)) * -1521134295 + EqualityComparer<DateTime>.Default.GetHashCode(this._activatedAt)) * -1521134295 + EqualityComparer<DateTime>.Default.GetHashCode(this._serverTimestamp);
	}

	public override bool Equals(object a)
	{
		// Any object that is not a LicenseData becomes null here and compares unequal.
		return this.Equals(a as LicenseData);
	}

	public bool Equals(LicenseData a)
	{
		return (object)this == (object)a || ((object)a != null && this.ConcreteType == a.ConcreteType && EqualityComparer<fp>.Default.Equals(this._licenseKey, a._licenseKey) && EqualityComparer<int>.Default.Equals(this._maxDevices, a._maxDevices) && EqualityComparer<int>.Default.Equals(this._maxSessions, a._maxSessions) && EqualityComparer<int>.Default.Equals(this._gracePeriodDays, a._gracePeriodDays) && EqualityComparer<TimeSpan>.Default.Equals(this._trialLength, a._trialLength) && EqualityComparer<TimeSpan>.Default.Equals(this._timeOffset, a._timeOffset) && EqualityComparer<uint>.Default.Equals(this._featureFlags, a._featureFlags) && EqualityComparer<DateTime?>.Default.Equals(this._lastValidated, a._lastValidated) && EqualityComparer<DateTime>.Default.Equals(this._issuedAt, a._issuedAt) && EqualityComparer<DateTime>.Default.Equals(this._expiresAt, a._expiresAt) && EqualityComparer<DateTime>.Default.Equals(this._activatedAt, a._activatedAt) && EqualityComparer<DateTime>.Default.Equals(this._serverTimestamp, a._serverTimestamp));
	}

	/// <summary>
	/// Returns a new instance that compares equal to this one under Equals.
	/// </summary>
	public LicenseData Clone()
	{
		return new LicenseData(this);
	}
}
