using System.Collections.Generic;

/// <summary>
/// Lists license attributes as a lazy sequence.
/// </summary>
internal interface ILicenseEntriesSource : IHiddenMarker {
    IEnumerable<ILicenseAttribute> GetEntries();
}
