/*
 * Tests that the licence dialog refuses a badly signed code and that the update checks handle RSA
 * correctly. Each RSA test makes a fresh 1024-bit key and passes its public half on as PEM text.
 * It then encrypts with the private exponent by hand, so the code under test must recover the
 * plaintext using only the public key.
 */
using System;
using System.IO;
using System.Linq;
using System.Numerics;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;
using Xunit;

namespace Spotter.Tests
{
    public class LicenceAndUpdatesTests
    {
        [Fact]
        public void LicenceCodeIsRefusedAndTheProgramStaysTrial()
        {
            using (LicenseForm form = new LicenseForm(false))
            {
                form.Show();
                TextBox code = form.Controls.OfType<TextBox>().Single();
                code.Text = "<License><Id>1</Id><Type>PRO</Type><ProductFeatures><Feature name=\"IssueDate\">133000000000000000</Feature></ProductFeatures><Signature>AAAA</Signature></License>";
                Button save = form.Controls.OfType<Button>().Single(b => b.Text == "Save");
                save.Enabled = true;    // as after a code file is opened
                save.PerformClick();

                // Refusal shows as the text box replaced by a message, with the dialog not closed
                // as OK and the licence type still trial.
                Assert.StartsWith("This code is not valid.", code.Text);
                Assert.NotEqual(DialogResult.OK, form.DialogResult);
                Assert.Equal(Portable.Licensing.LicenseType.Trial, SpotterForm.LicenseType);
            }
        }

        /// <summary>
        /// Builds the PEM public key: modulus and exponent as DER integers in a sequence, wrapped
        /// with the fixed algorithm identifier into a bit string that opens with one zero byte.
        /// </summary>
        private static RSAParameters NewKey(out string pem)
        {
            using (RSACryptoServiceProvider rsa = new RSACryptoServiceProvider(1024))
            {
                RSAParameters key = rsa.ExportParameters(true);
                byte[] publicKey = Der(0x30, Der(0x02, Signed(key.Modulus)).Concat(Der(0x02, Signed(key.Exponent))).ToArray());
                byte[] algorithm = Der(0x30, new byte[] { 0x06, 0x09, 0x2A, 0x86, 0x48, 0x86, 0xF7, 0x0D, 0x01, 0x01, 0x01, 0x05, 0x00 });
                byte[] info = Der(0x30, algorithm.Concat(Der(0x03, new byte[] { 0 }.Concat(publicKey).ToArray())).ToArray());
                pem = "-----BEGIN PUBLIC KEY-----\r\n" + Convert.ToBase64String(info) + "\r\n-----END PUBLIC KEY-----";
                return key;
            }
        }

        /// <summary>
        /// Prepends a zero byte so the big-endian value never reads as negative; a 128-byte modulus
        /// becomes 129 bytes.
        /// </summary>
        private static byte[] Signed(byte[] unsigned) => new byte[] { 0 }.Concat(unsigned).ToArray();

        private static byte[] Der(byte tag, byte[] content)
        {
            // Short form below 128, otherwise 0x81 and one length byte; above 255 the two-byte
            // 0x82 form replaces it. For example, a 129-byte integer gets the header 0x02 0x81
            // 0x81.
            byte[] length = content.Length < 0x80 ? new[] { (byte)content.Length } : new byte[] { 0x81, (byte)content.Length };
            if (content.Length > 0xFF)
                length = new byte[] { 0x82, (byte)(content.Length >> 8), (byte)content.Length };
            return new[] { tag }.Concat(length).Concat(content).ToArray();
        }

        /// <summary>
        /// Encrypts with the private key, as the update server does: one PKCS#1 type 1 block.
        /// </summary>
        private static string PrivateEncrypt(string text, RSAParameters key)
        {
            byte[] data = Encoding.UTF8.GetBytes(text);
            int size = key.Modulus.Length;
            byte[] block = new byte[size];
            // Block layout is 00 01, then 0xFF padding, then a single 00 separator before the
            // data.
            block[1] = 1;
            // For 24 bytes of data in a 128-byte block, 0xFF fills indices 2 to 102, index 103
            // stays 0 and the data takes indices 104 to 127.
            for (int i = 2; i < size - data.Length - 1; i++)
                block[i] = 0xFF;
            data.CopyTo(block, size - data.Length);
            // BigInteger reads little-endian two's complement, so each big-endian array is
            // reversed and given a trailing zero to stay positive.
            BigInteger n = new BigInteger(key.Modulus.Reverse().Concat(new byte[] { 0 }).ToArray());
            BigInteger d = new BigInteger(key.D.Reverse().Concat(new byte[] { 0 }).ToArray());
            BigInteger m = new BigInteger(block.Reverse().Concat(new byte[] { 0 }).ToArray());
            // Converts back to big-endian with leading zeros stripped, then left-pads to the
            // modulus length.
            byte[] cipher = BigInteger.ModPow(m, d, n).ToByteArray().Reverse().SkipWhile(b => b == 0).ToArray();
            return Convert.ToBase64String(new byte[size - cipher.Length].Concat(cipher).ToArray());
        }

        [Fact]
        public void RsaDecryptReadsWhatThePrivateKeyEncrypted()
        {
            RSAParameters key = NewKey(out string pem);

            Assert.Equal("{\"UpgradeVersion\":\"2.0\"}", RSAEncryptDecrypt.RsaDecrypt(PrivateEncrypt("{\"UpgradeVersion\":\"2.0\"}", key), pem));
            // Zero bytes decrypt to zero, which holds no type 1 block, so the result must be an
            // empty string.
            Assert.Equal(string.Empty, RSAEncryptDecrypt.RsaDecrypt(Convert.ToBase64String(new byte[128]), pem));
        }

        [Fact]
        public void UpdatePayloadIsAcceptedOnlyWithTheVendorsDownloadAddress()
        {
            RSAParameters key = NewKey(out string pem);
            UpdatesChecker checker = new UpdatesChecker("Spotter");
            // The public key field gets the test key, so payloads encrypted here can be validated.
            typeof(UpdatesChecker).GetField("_transmitPubKey", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(checker, pem);
            MethodInfo validate = typeof(UpdatesChecker).GetMethod("ValidatePayload", BindingFlags.NonPublic | BindingFlags.Instance);
            Func<string, string> upgradeUrl = url => ((UpdatePayload)validate.Invoke(checker, new object[] {
                PrivateEncrypt("{\"UpgradeURL\":\"" + url + "\",\"UpgradeVersion\":\"2.0\"}", key) })).UpgradeURL;

            // Only an address on the vendor's download site comes back; any other host gives an
            // empty string.
            Assert.Equal("https://www.telvara.com/download/setup.dmg", upgradeUrl("https://www.telvara.com/download/setup.dmg"));
            Assert.Equal(string.Empty, upgradeUrl("https://www.elsewhere.example/setup.dmg"));
        }
    }
}
