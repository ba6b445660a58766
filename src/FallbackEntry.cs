/// <summary>
/// Mutable name and value pair reported for a failed rule that has no entry of its own.
/// </summary>
internal sealed class FallbackEntry : ILicenseAttribute
{
    public string Name { get; set; }

    public string Value { get; set; }
}
