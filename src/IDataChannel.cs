/// <summary>
/// Byte channel with a label; both Send methods return an int count.
/// </summary>
internal interface IDataChannel {
    void Flush();
    string GetLabel();
    int Send(byte[] p0, int p1);
    int SendAll(byte[] p0);
}
