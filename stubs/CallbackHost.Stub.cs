// Stand-in for the code-virtualisation runtime's dispatcher, which this source does not hold. The
// method bodies it would run stay hidden: Execute runs nothing and Invoke returns null.
internal sealed partial class CallbackHost
{
    public CallbackHost(ProxyCore core)
    {
    }

    public void Execute(System.IO.Stream stream, string id, object?[]? args)
    {
    }

    public object? Invoke(System.IO.Stream stream, string id, object?[]? args)
    {
        return null;
    }
}
