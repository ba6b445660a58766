/// <summary>
/// Source of a license set returned as an IFilterChain.
/// </summary>
internal interface ILicenseSource : IHiddenMarker {
    IFilterChain GetLicenseSet();
}
