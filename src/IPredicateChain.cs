/// <summary>
/// A chain after FindLicenses: it goes on with another rule or the failing entries.
/// </summary>
internal interface IPredicateChain : ILicenseSource, ILicenseEntriesSource
{
}
