/// <summary>
/// Sequence that hands out typed enumerator cursors.
/// </summary>
internal interface ISequence<T0> : ISessionSource {
    IEnumeratorCursor<T0> GetEnumerator();
}
