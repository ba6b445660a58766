using System;

/// <summary>
/// Holds one instant, compared by LicenseData.MatchesServerTime.
/// </summary>
internal sealed class TimeSource
{
    private readonly DateTime instant;

    public TimeSource(DateTime instant)
    {
        this.instant = instant;
    }

    public DateTime bqf()
    {
        return instant;
    }
}
