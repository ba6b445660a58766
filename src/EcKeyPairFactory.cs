internal sealed class EcKeyPairFactory {
    private readonly Org.BouncyCastle.Crypto.IAsymmetricCipherKeyPairGenerator _generator;

    public EcKeyPairFactory() : this(256) {
    }

    public EcKeyPairFactory(int strength) : this(strength, Org.BouncyCastle.Security.SecureRandom.GetInstance(StringCache.GetString(-319201263)).GenerateSeed(32)) {
    }

    public EcKeyPairFactory(int strength, byte[] seed) {
        Org.BouncyCastle.Security.SecureRandom random = Org.BouncyCastle.Security.SecureRandom.GetInstance(StringCache.GetString(-319201263));
        random.SetSeed(seed);
        Org.BouncyCastle.Crypto.KeyGenerationParameters parameters = new Org.BouncyCastle.Crypto.KeyGenerationParameters(random, strength);
        _generator = new Org.BouncyCastle.Crypto.Generators.ECKeyPairGenerator();
        _generator.Init(parameters);
    }

    public static EcKeyPairFactory Create() {
        return new EcKeyPairFactory();
    }

    public RsaKeyHolder GenerateKeyPair() {
        return new RsaKeyHolder(_generator.GenerateKeyPair());
    }
}
