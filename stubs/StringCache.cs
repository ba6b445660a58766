// Stand-in for the program's hidden-string runtime, whose string table is not in this source.
// It decodes nothing: every id comes back as its own text.
internal static class StringCache
{
    public static string GetString(int id)
    {
        return id.ToString(System.Globalization.CultureInfo.InvariantCulture);
    }
}
