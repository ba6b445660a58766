/// <summary>
/// Name/value license attribute that FilterByName sets as a rule's default.
/// </summary>
internal sealed class TextEntry : ILicenseAttribute
{
    public string Name { get; set; }

    public string Value { get; set; }
}
