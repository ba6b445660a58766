/// <summary>
/// A chain after a rule was added: it goes on with another rule, a predicate for the rule, or the
/// failing entries.
/// </summary>
internal interface IFilterResult : ILicenseSource, ILicenseEntriesSource, ILicenseFinder
{
}
