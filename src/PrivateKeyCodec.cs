internal static class PrivateKeyCodec {
    private static readonly string PbeAlgorithm = Org.BouncyCastle.Asn1.Pkcs.PkcsObjectIdentifiers.PbeWithShaAnd3KeyTripleDesCbc.Id;

    public static string EncryptPrivateKey(Org.BouncyCastle.Crypto.AsymmetricKeyParameter key, string password) {
        byte[] salt = new byte[16];
        Org.BouncyCastle.Security.SecureRandom random = Org.BouncyCastle.Security.SecureRandom.GetInstance(StringCache.GetString(-319201263));
        random.SetSeed(random.GenerateSeed(16));
        random.NextBytes(salt);
        return System.Convert.ToBase64String(Org.BouncyCastle.Security.PrivateKeyFactory.EncryptKey(PbeAlgorithm, password.ToCharArray(), salt, 10, key));
    }

    public static Org.BouncyCastle.Crypto.AsymmetricKeyParameter DecryptPrivateKey(string encoded, string password) {
        return Org.BouncyCastle.Security.PrivateKeyFactory.DecryptKey(password.ToCharArray(), System.Convert.FromBase64String(encoded));
    }

    public static string ExportPublicKey(Org.BouncyCastle.Crypto.AsymmetricKeyParameter key) {
        return System.Convert.ToBase64String(Org.BouncyCastle.X509.SubjectPublicKeyInfoFactory.CreateSubjectPublicKeyInfo(key).ToAsn1Object().GetDerEncoded());
    }

    public static Org.BouncyCastle.Crypto.AsymmetricKeyParameter ImportPublicKey(string encoded) {
        return Org.BouncyCastle.Security.PublicKeyFactory.CreateKey(System.Convert.FromBase64String(encoded));
    }
}
