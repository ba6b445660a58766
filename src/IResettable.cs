/// <summary>
/// Single Reset operation, shared with enumerator cursors.
/// </summary>
internal interface IResettable {
    void Reset();
}
