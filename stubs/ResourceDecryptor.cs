// Stand-in for the code-virtualisation runtime's resource decryptor, whose resource is not in this
// source. It decodes nothing: the stream it gets comes back as it is.
internal static class ResourceDecryptor
{
    public static System.IO.Stream DecryptStream(System.IO.Stream? stream, byte[] key, string name)
    {
        return stream!;
    }
}
