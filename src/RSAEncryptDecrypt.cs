using System;
using System.IO;
using System.Linq;
using System.Numerics;
using System.Text;

namespace Spotter
{
    /// <summary>
    /// Reads replies of the update server, which encrypts them with its private key: base64 text of
    /// PKCS#1 v1.5 blocks, each as long as the key's modulus.
    /// </summary>
    internal static class RSAEncryptDecrypt
    {
        /// <summary>
        /// Decrypts data with a PEM public key (SubjectPublicKeyInfo); empty when the data does not
        /// decrypt with that key.
        /// </summary>
        public static string RsaDecrypt(string data, string pemPublicKey)
        {
            try
            {
                string base64Key = string.Concat(pemPublicKey.Split('\n').Select(l => l.Trim()).Where(l => !l.StartsWith("-----")));
                BinaryReader reader = new BinaryReader(new MemoryStream(Convert.FromBase64String(base64Key)));
                ReadHeader(reader, 0x30);                           // SubjectPublicKeyInfo
                reader.ReadBytes(ReadHeader(reader, 0x30));         // algorithm
                ReadHeader(reader, 0x03);                           // subjectPublicKey bit string
                reader.ReadByte();                                  // unused bits
                ReadHeader(reader, 0x30);                           // RSAPublicKey
                byte[] modulus = reader.ReadBytes(ReadHeader(reader, 0x02));
                byte[] exponent = reader.ReadBytes(ReadHeader(reader, 0x02));
                BigInteger n = ToBigInteger(modulus);
                BigInteger e = ToBigInteger(exponent);
                int blockSize = modulus.SkipWhile(b => b == 0).Count();

                byte[] cipher = Convert.FromBase64String(data);
                if (cipher.Length == 0 || cipher.Length % blockSize != 0)
                    return string.Empty;

                MemoryStream plain = new MemoryStream();
                for (int offset = 0; offset < cipher.Length; offset += blockSize)
                {
                    BigInteger m = BigInteger.ModPow(ToBigInteger(cipher.Skip(offset).Take(blockSize).ToArray()), e, n);
                    byte[] block = m.ToByteArray().Reverse().SkipWhile(b => b == 0).ToArray();
                    // The leading zero is gone; a private key block is 01 FF .. FF 00 data.
                    int separator = Array.IndexOf(block, (byte)0);
                    if (block.Length != blockSize - 1 || block[0] != 1 || separator < 9 || block.Skip(1).Take(separator - 1).Any(b => b != 0xFF))
                        return string.Empty;
                    plain.Write(block, separator + 1, block.Length - separator - 1);
                }
                return Encoding.UTF8.GetString(plain.ToArray());
            }
            catch (Exception)
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// Reads a DER tag, which must be the expected one, and returns its length.
        /// </summary>
        private static int ReadHeader(BinaryReader reader, byte tag)
        {
            if (reader.ReadByte() != tag)
                throw new FormatException("Unexpected DER tag");
            int length = reader.ReadByte();
            if (length > 0x80)
            {
                int count = length & 0x7F;
                length = 0;
                for (int i = 0; i < count; i++)
                    length = (length << 8) | reader.ReadByte();
            }
            return length;
        }

        private static BigInteger ToBigInteger(byte[] bigEndian)
        {
            return new BigInteger(bigEndian.Reverse().Concat(new byte[] { 0 }).ToArray());
        }
    }
}
