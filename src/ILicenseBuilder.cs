using System;
using System.Collections.Generic;

/// <summary>
/// Fluent builder. Each With method returns a builder so that calls can be chained, and Build
/// produces the package from two strings.
/// </summary>
public interface ILicenseBuilder : IHiddenMarker {
    ILicenseBuilder WithId(System.Guid p0);
    ILicenseBuilder WithEdition(LicenseEdition p0);
    ILicenseBuilder WithExpiry(DateTime p0);
    /// <summary>
    /// The duration is an int; its unit is set by the implementation.
    /// </summary>
    ILicenseBuilder WithDuration(int p0);
    ILicenseBuilder WithAttribute(string p0, string p1);
    ILicenseBuilder WithAttribute(string p0, string p1, Action<il> p2);
    ILicenseBuilder WithAttribute(Action<il> p0);
    ILicenseBuilder WithAttributes(IDictionary<string, string> p0);
    ILicenseBuilder WithAttributes(Action<hv> p0);
    ILicenseBuilder WithProperties(IDictionary<string, string> p0);
    ILicenseBuilder WithProperties(Action<hv> p0);
    IPackageInfo Build(string p0, string p1);
}
