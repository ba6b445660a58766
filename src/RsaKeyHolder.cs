/*
 * Wraps a BouncyCastle key pair, signing text with the private key and exporting the public key
 * through PrivateKeyCodec.
 */
using Org.BouncyCastle.Crypto;

internal sealed class RsaKeyHolder
{
    private readonly AsymmetricCipherKeyPair keyPair;

    internal RsaKeyHolder(AsymmetricCipherKeyPair keyPair)
    {
        this.keyPair = keyPair;
    }

    public string SignData(string data)
    {
        return PrivateKeyCodec.EncryptPrivateKey(keyPair.Private, data);
    }

    public string GetPublicKey()
    {
        return PrivateKeyCodec.ExportPublicKey(keyPair.Public);
    }
}
