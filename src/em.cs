/// <summary>
/// Parameters for ICipherEngine.SetMode and IKeyStream.Initialize; nothing reads a member of it.
/// </summary>
internal sealed class em
{
}
