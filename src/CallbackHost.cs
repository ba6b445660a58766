internal sealed partial class CallbackHost
{
	/// <summary>
	/// Delegate taking the host instance and an eu value; its name matches the framework's
	/// ServiceProvider type but it is a distinct nested delegate.
	/// </summary>
	private delegate void ServiceProvider(CallbackHost p0, eu p1);
}
