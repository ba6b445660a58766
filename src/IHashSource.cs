/// <summary>
/// Gives the hash bytes together with their size and the input length as a long.
/// </summary>
internal interface IHashSource {
    int GetHashSize();
    byte[] GetHash();
    long GetLength();
}
