using System.Collections.Generic;
using App.Installer;

/// <summary>
/// Central license API. Validate without an argument checks the current license, while Validate
/// with a package checks that package.
/// </summary>
public interface ILicenseManager {
    LicenseStatus GetStatus();
    IPackageInfo GetLicense();
    void SetActivationKey(string p0);
    LicenseStatus Validate(IPackageInfo p0);
    LicenseStatus Validate();
    string GetKeyText();
    List<ILicenseAttribute> GetAttributes(IPackageInfo p0);
    bool IsBound(IPackageInfo p0);
    /// <summary>
    /// Returns the checksum as a string computed from the input string.
    /// </summary>
    string ComputeChecksum(string p0);
    bool IsExpired();
    bool CheckLicense(IPackageInfo p0);
    bool IsHardwareBound();
}
