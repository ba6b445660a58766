using System.Security.Cryptography;

/// <summary>
/// FillRandom takes the RandomNumberGenerator as a parameter, so the caller chooses the randomness
/// source.
/// </summary>
internal interface IRandomSource {
    int GetMinLength();
    int GetMaxLength();
    int FillRandom(byte[] p0, int p1, int p2, byte[] p3, int p4, RandomNumberGenerator p5);
}
