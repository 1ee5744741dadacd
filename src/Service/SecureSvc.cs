using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace welmeRen.Service
{
    /// <summary>
    /// AES over UTF-8 text; the ciphertext travels as Base64.
    /// </summary>
    internal class SecureSvc : ISecureSvc
    {
        private const string Key = "welmeRen.SecureSvc";
        private static readonly byte[] Salt = { 0x49, 0x76, 0x61, 0x6e, 0x20, 0x4d, 0x65, 0x64, 0x76, 0x65, 0x64, 0x65, 0x76 };
        /// <summary>
        /// No BOM, and invalid bytes throw, so garbled output after decryption raises an exception
        /// instead of being replaced.
        /// </summary>
        private static readonly Encoding Utf8 = new UTF8Encoding(false, true);

        public string Encrypt(string input) => Encrypt(input, Key);

        public string Decrypt(string input) => Decrypt(input, Key);

        public string Encrypt(string clearText, string Password)
        {
            byte[] clearBytes = Utf8.GetBytes(clearText);
            using (var aes = CreateAes(Password))
            using (var ms = new MemoryStream())
            {
                // The CryptoStream must be closed before ms.ToArray, so the final padded block is
                // written out.
                using (var cs = new CryptoStream(ms, aes.CreateEncryptor(), CryptoStreamMode.Write))
                {
                    cs.Write(clearBytes, 0, clearBytes.Length);
                }
                return System.Convert.ToBase64String(ms.ToArray());
            }
        }

        public string Decrypt(string cipherText, string Password)
        {
            byte[] cipherBytes = System.Convert.FromBase64String(cipherText);
            using (var aes = CreateAes(Password))
            using (var ms = new MemoryStream())
            {
                // With a wrong password the padding check fails when the stream closes, which
                // throws.
                using (var cs = new CryptoStream(ms, aes.CreateDecryptor(), CryptoStreamMode.Write))
                {
                    cs.Write(cipherBytes, 0, cipherBytes.Length);
                }
                return Utf8.GetString(ms.ToArray());
            }
        }

        private static Aes CreateAes(string password)
        {
            var aes = Aes.Create();
            // Key and IV both come from the password and the fixed salt. The same text and
            // password therefore always give the same output.
            using (var pdb = new Rfc2898DeriveBytes(password, Salt))
            {
                // A 32-byte key selects AES-256; the IV is the next 16 derived bytes.
                aes.Key = pdb.GetBytes(32);
                aes.IV = pdb.GetBytes(16);
            }
            return aes;
        }
    }
}
