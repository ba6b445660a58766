/// <summary>
/// Start of a rule chain; rules are added through the ChainExtensions methods.
/// </summary>
internal interface IFilterChain : IHiddenMarker
{
}
