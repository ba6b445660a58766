/// <summary>
/// Block cipher contract. SetMode must come before any encrypt or decrypt call, and Reset returns
/// the engine to its state after SetMode. The To and Into overloads write into caller-supplied
/// buffers and return the number of bytes written.
/// </summary>
internal interface ICipherEngine {
    string GetAlgorithmName();
    void SetMode(bool p0, em p1);
    int GetBlockSize();
    int GetOutputSize(int p0);
    int GetPaddedSize(int p0);
    byte[] EncryptBlock(byte[] p0);
    byte[] EncryptRange(byte[] p0, int p1, int p2);
    int EncryptInto(byte[] p0, byte[] p1, int p2);
    int EncryptTo(byte[] p0, int p1, int p2, byte[] p3, int p4);
    byte[] GetIv();
    byte[] DecryptBlock(byte[] p0);
    byte[] DecryptRange(byte[] p0, int p1, int p2);
    int DecryptInto(byte[] p0, int p1);
    int DecryptTo(byte[] p0, byte[] p1, int p2);
    int DecryptToOffset(byte[] p0, int p1, int p2, byte[] p3, int p4);
    void Reset();
}
