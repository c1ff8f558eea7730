// Stand-in for RSAEncryptionLib (RSAEncryption helper used by the licence check in IDLicense.cs).
// Real RSA through System.Security.Cryptography; it holds only the key handed to it (none is made or shipped).
using System.Numerics;
using System.Security.Cryptography;

namespace RSAEncryptionLib;

public class RSAEncryption
{
    private RSACryptoServiceProvider rsa;

    /// <summary>True once a key with its private part has been loaded.</summary>
    public bool IsPrivateKeyLoaded => rsa != null && !rsa.PublicOnly;

    /// <summary>Loads a key in the framework's &lt;RSAKeyValue&gt; XML form; throws if the text is not a valid key.</summary>
    public void LoadPrivateFromString(string xmlKey)
    {
        var r = new RSACryptoServiceProvider();
        r.FromXmlString(xmlKey);
        rsa = r;
    }

    /// <summary>Decrypts data encrypted with the public key (PKCS#1 v1.5), block by block of the key size.</summary>
    public byte[] PrivateDecryption(byte[] data) => Blocks(data, b => rsa.Decrypt(b, false));

    /// <summary>Recovers data "encrypted" with the private key (PKCS#1 type 1 padding), using the public part of the loaded key.</summary>
    public byte[] PublicDecryption(byte[] data)
    {
        var p = rsa.ExportParameters(false);
        var n = FromBigEndian(p.Modulus);
        var e = FromBigEndian(p.Exponent);
        return Blocks(data, b =>
        {
            byte[] m = BigInteger.ModPow(FromBigEndian(b), e, n).ToByteArray().Reverse().SkipWhile(x => x == 0).ToArray();
            // m = 01 FF..FF 00 data (the leading 00 was dropped)
            int sep = Array.IndexOf(m, (byte)0, 1);
            if (m.Length == 0 || m[0] != 1 || sep < 0) throw new CryptographicException("Bad padding");
            return m.Skip(sep + 1).ToArray();
        });
    }

    private byte[] Blocks(byte[] data, Func<byte[], byte[]> one)
    {
        if (rsa == null) throw new CryptographicException("No key loaded");
        int size = rsa.KeySize / 8;
        var result = new List<byte>();
        for (int i = 0; i < data.Length; i += size)
            result.AddRange(one(data.Skip(i).Take(size).ToArray()));
        return result.ToArray();
    }

    private static BigInteger FromBigEndian(byte[] b) => new(b.Reverse().Concat(new byte[] { 0 }).ToArray());
}
