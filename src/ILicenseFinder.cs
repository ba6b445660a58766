/// <summary>
/// Returns the licenses that match the predicate as a chain.
/// </summary>
internal interface ILicenseFinder : IHiddenMarker {
    IPredicateChain FindLicenses(System.Predicate<IPackageInfo> p0);
}
