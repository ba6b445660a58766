/// <summary>
/// Pair of int bounds, Low and High.
/// </summary>
internal struct Extent {
    public int Low;
    public int High;
}
