using System;

/// <summary>
/// Holds a primary filter, a fallback filter and a default attribute, each with its own setter.
/// </summary>
internal interface ILicenseFilter {
    Predicate<IPackageInfo> GetFilter();
    void SetFilter(Predicate<IPackageInfo> p0);
    Predicate<IPackageInfo> GetFallbackFilter();
    void SetFallbackFilter(Predicate<IPackageInfo> p0);
    ILicenseAttribute GetDefaultAttribute();
    void SetDefaultAttribute(ILicenseAttribute p0);
}
