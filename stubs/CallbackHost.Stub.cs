// Stand-in for the code-virtualisation runtime's dispatcher, which this source does not hold. The
// method bodies it would run stay hidden: Execute runs nothing and Invoke gives back a finished
// Task (the hidden bodies reached through it are async), having run nothing.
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
        return System.Threading.Tasks.Task.CompletedTask;
    }
}
