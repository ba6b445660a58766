// Stand-in for a type of the code-virtualisation runtime, which this source does not hold. It holds
// nothing.
internal sealed class eu
{
}
