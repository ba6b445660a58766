/// <summary>
/// Splits an RTMP push URL into the server address and the stream key for streaming software.
/// </summary>
internal static class StreamUrlParser
{
    /// <summary>
    /// Splits at the last '/' before any query: the server is what stands before it, the key what
    /// follows, query included.
    /// </summary>
    public static (string server, string pushKey) GetServerAndStreamKeyFromPushUrl(string pushUrl)
    {
        int query = pushUrl.IndexOf('?');
        int slash = pushUrl.LastIndexOf('/', query < 0 ? pushUrl.Length - 1 : query);
        return (pushUrl.Substring(0, slash), pushUrl.Substring(slash + 1));
    }
}
