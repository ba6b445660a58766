using System;

/// <summary>
/// Serialisable form of LicenseData, read and written through getter/setter pairs. bns checks that
/// the role is a defined ConnectionRole, which a new snapshot's zero role is not.
/// </summary>
internal sealed class LicenseSnapshot
{
    private ConnectionRole role;
    private fp key;
    private int maxDevices;
    private int maxSessions;
    private int gracePeriodDays;
    private TimeSpan trialLength;
    private TimeSpan timeOffset;
    private uint featureFlags;
    private DateTime? lastValidated;
    private DateTime? issuedAt;
    private DateTime? expiresAt;
    private DateTime? activatedAt;

    public ConnectionRole bmw() { return role; }
    public void bmx(ConnectionRole a) { role = a; }
    public fp bms() { return key; }
    public void bmt(fp a) { key = a; }
    public int bmy() { return maxDevices; }
    public void bmz(int a) { maxDevices = a; }
    public int bna() { return maxSessions; }
    public void bnb(int a) { maxSessions = a; }
    public int bnc() { return gracePeriodDays; }
    public void bnd(int a) { gracePeriodDays = a; }
    public TimeSpan bne() { return trialLength; }
    public void bnf(TimeSpan a) { trialLength = a; }
    public TimeSpan bng() { return timeOffset; }
    public void bnh(TimeSpan a) { timeOffset = a; }
    public uint bni() { return featureFlags; }
    public void bnj(uint a) { featureFlags = a; }
    public DateTime? bnk() { return lastValidated; }
    public void bnl(DateTime? a) { lastValidated = a; }
    public DateTime? bnm() { return issuedAt; }
    public void bnn(DateTime? a) { issuedAt = a; }
    public DateTime? bno() { return expiresAt; }
    public void bnp(DateTime? a) { expiresAt = a; }
    public DateTime? bnq() { return activatedAt; }
    public void bnr(DateTime? a) { activatedAt = a; }

    public void bns()
    {
        if (!Enum.IsDefined(role))
        {
            throw new ValidationException("The role must be a defined ConnectionRole.");
        }
    }
}
