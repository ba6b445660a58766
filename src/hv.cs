/// <summary>
/// Argument of ILicenseBuilder.WithAttributes and WithProperties; nothing reads a member of it.
/// </summary>
public sealed class hv
{
}
