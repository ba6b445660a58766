using System;

/// <summary>
/// Disposable cursor over bytes that can be cloned and rewound to its start.
/// </summary>
internal interface IByteCursor : IDisposable {
    int GetPosition();
    void TryReadByte(int p0, out byte p1);
    void WriteByteAt(int p0, ref byte p1);
    void Rewind();
    IByteCursor Clone();
}
