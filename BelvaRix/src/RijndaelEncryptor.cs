// BelvaRix's own RijndaelEncryptor, written from its callers: Rijndael (AES-256, CBC)
// with key and IV derived from the static PassPhrase, text in and Base64 out. A wrong passphrase fails to decrypt.
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace BelvaRix
{
    /// <summary>
    /// Encrypts text symmetrically. MaakRijndael derives the key and IV from PassPhrase, Verwerk
    /// pushes the bytes through the transform, and Encrypt and Decrypt wrap this with UTF-8 and
    /// Base64. PassPhrase must be set before either call, because Rfc2898DeriveBytes rejects a null
    /// password.
    /// </summary>
    public static class RijndaelEncryptor
    {
        /// <summary>
        /// Salt for the key derivation; a different salt gives different keys, so earlier
        /// ciphertext would no longer decrypt.
        /// </summary>
        private static readonly byte[] Zout = Encoding.ASCII.GetBytes("BelvaRix.Rijndael");

        public static string PassPhrase { get; set; }

        public static string Encrypt(string tekst)
        {
            using (RijndaelManaged rijndael = MaakRijndael())
                return Convert.ToBase64String(Verwerk(rijndael.CreateEncryptor(), Encoding.UTF8.GetBytes(tekst)));
        }

        /// <summary>
        /// Input that is not Base64 throws FormatException before any decryption starts.
        /// </summary>
        public static string Decrypt(string versleuteld)
        {
            using (RijndaelManaged rijndael = MaakRijndael())
                return Encoding.UTF8.GetString(Verwerk(rijndael.CreateDecryptor(), Convert.FromBase64String(versleuteld)));
        }

        private static RijndaelManaged MaakRijndael()
        {
            // Runs 1000 PBKDF2 iterations. The first 32 derived bytes become the 256-bit key and
            // the next 16 the IV, so the order of the two GetBytes calls matters.
            using (Rfc2898DeriveBytes sleutel = new Rfc2898DeriveBytes(PassPhrase, Zout, 1000))
                return new RijndaelManaged { KeySize = 256, BlockSize = 128, Mode = CipherMode.CBC, Padding = PaddingMode.PKCS7, Key = sleutel.GetBytes(32), IV = sleutel.GetBytes(16) };
        }

        private static byte[] Verwerk(ICryptoTransform transform, byte[] invoer)
        {
            using (transform)
            using (MemoryStream uitvoer = new MemoryStream())
            {
                // Disposing the CryptoStream writes the final padded block, so uitvoer is read
                // only after this using ends.
                using (CryptoStream cs = new CryptoStream(uitvoer, transform, CryptoStreamMode.Write))
                    cs.Write(invoer, 0, invoer.Length);
                return uitvoer.ToArray();
            }
        }
    }
}
