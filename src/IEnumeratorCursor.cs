using System.Runtime.CompilerServices;

/// <summary>
/// Typed cursor. The new GetValue hides the object-returning version from IValueCursor.
/// </summary>
internal interface IEnumeratorCursor<T0> : IValueCursor, IResettable {
    [SpecialName]
    new T0 GetValue();
}
