// Stand-in for the code-virtualisation runtime's core, which this source does not hold. It holds
// nothing.
internal sealed class ProxyCore
{
}
