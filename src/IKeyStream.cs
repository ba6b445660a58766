/// <summary>
/// Keyed transform that is initialized with a direction flag and parameters before Transform is
/// called.
/// </summary>
internal interface IKeyStream {
    string GetKeyName();
    void Initialize(bool p0, em p1);
    int GetKeySize();
    bool IsExportable();
    int Transform(byte[] p0, int p1, byte[] p2, int p3);
    void Commit();
}
