/// <summary>
/// Name and value pair exposed as properties.
/// </summary>
public interface ILicenseAttribute {
    string Name { get; set; }
    string Value { get; set; }
}
