/// <summary>
/// Key held by LicenseData; nothing reads a member of it.
/// </summary>
internal sealed class fp
{
}
