using System;

/// <summary>
/// The licence package that the rule chain checks: its date, its names and its edition.
/// </summary>
public interface IPackageInfo
{
    DateTime GetDate();

    bool HasName(string name);

    LicenseEdition GetEdition();
}
