/// <summary>
/// Forward-only cursor. Check HasValue before calling GetValue.
/// </summary>
internal interface IValueCursor {
    bool HasValue();
    object GetValue();
    void Advance();
}
