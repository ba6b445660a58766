internal static class ResourceLoader {
    private static ProxyCore _core;
    [System.ThreadStatic]
    private static System.IO.Stream _resourceStream;

    public static string GetResourceKey() {
        return StringCache.GetString(-319196239);
    }

    public static System.IO.Stream OpenResourceStream() {
        if (_resourceStream == null) {
            _resourceStream = ResourceDecryptor.DecryptStream(typeof(ResourceLoader).Assembly.GetManifestResourceStream("b491f81fafe8438d147bf7b80b09b4d7"), new byte[]{}, GetResourceKey());
        }
        return _resourceStream;
    }

    internal static void RunInitializer(CallbackHost host) {
        object[] args = new object[1];
        args[0] = host;
        GetDispatcher().Execute(OpenResourceStream(), "88", args);
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
    public static CallbackHost GetDispatcher() {
        bool created = default;
        if (_core == null) {
            _core = new ProxyCore();
            created = true;
        }
        CallbackHost host = new CallbackHost(_core);
        if (created) {
            RunInitializer(host);
        }
        return host;
    }
}
