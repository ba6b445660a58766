/// <summary>
/// Argument of ILicenseBuilder.WithAttribute; nothing reads a member of it.
/// </summary>
public sealed class il
{
}
