/// <summary>
/// Gives a value cursor to walk the session data.
/// </summary>
internal interface ISessionSource {
    IValueCursor GetValueCursor();
}
