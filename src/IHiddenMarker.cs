using System;
using System.ComponentModel;

/// <summary>
/// Hidden from IntelliSense; the attribute has no effect at run time.
/// </summary>
[EditorBrowsable(EditorBrowsableState.Never)]
public interface IHiddenMarker {
    [EditorBrowsable(EditorBrowsableState.Never)]
    Type GetMarkerType();
}
