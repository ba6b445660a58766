/// <summary>
/// Mutable name and value pair reported for a failed date or assembly rule.
/// </summary>
internal sealed class SimpleEntry : ILicenseAttribute
{
    public string Name { get; set; }

    public string Value { get; set; }
}
