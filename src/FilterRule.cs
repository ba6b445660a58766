using System;

/// <summary>
/// One rule of a FilterChain: its filter, the predicate that makes it apply, and the entry it
/// reports when it fails.
/// </summary>
internal sealed class FilterRule : ILicenseFilter
{
    private Predicate<IPackageInfo> filter;
    private Predicate<IPackageInfo> fallbackFilter;
    private ILicenseAttribute defaultAttribute;

    public Predicate<IPackageInfo> GetFilter()
    {
        return filter;
    }

    public void SetFilter(Predicate<IPackageInfo> filter)
    {
        this.filter = filter;
    }

    public Predicate<IPackageInfo> GetFallbackFilter()
    {
        return fallbackFilter;
    }

    public void SetFallbackFilter(Predicate<IPackageInfo> fallbackFilter)
    {
        this.fallbackFilter = fallbackFilter;
    }

    public ILicenseAttribute GetDefaultAttribute()
    {
        return defaultAttribute;
    }

    public void SetDefaultAttribute(ILicenseAttribute defaultAttribute)
    {
        this.defaultAttribute = defaultAttribute;
    }
}
