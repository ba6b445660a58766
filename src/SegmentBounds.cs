/// <summary>
/// Holds a range together with an offset and a limit, all as int.
/// </summary>
internal struct SegmentBounds {
    public int RangeStart;
    public int RangeEnd;
    public int Offset;
    public int Limit;
}
