using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace SecurityHash {
    public class SecurityHash {

        #region "PWD NEW HASH"
        /// <summary>
        /// Generates random password
        /// </summary>
        /// <param name="length">lenght of password</param>
        /// <returns>Random generated password</returns>
        public static string GenerateRandomPassword(int length) {
            // sets of allowable password characters for password

            const string allowableChars = "ABCDEFGHiJKLMNOPQRSTUVWXYZabcdefghijklmnopqrstuvwxyz0123456789!@#$%^&*()_+|?.>,<';:}{~`/";

            // create a char array from those characters
            char[] eachChar = allowableChars.ToCharArray();

            // set RandomText initially to blank string
            string randomText = "";

            // cryptographic random generator for random generation
            using (RNGCryptoServiceProvider rng = new RNGCryptoServiceProvider()) {
                byte[] buffer = new byte[4];
                for (int i = 0; i < length; i++) {
                    // add random characters to the randomText
                    rng.GetBytes(buffer);
                    randomText += eachChar[BitConverter.ToUInt32(buffer, 0) % (uint)allowableChars.Length];
                }
            }
            return randomText;
        }

        public static string GenerateRandomNumuricPassword(int length) {
            // sets of allowable password characters for password

            const string allowableChars = "0123456789";

            // create a char array from those characters
            char[] eachChar = allowableChars.ToCharArray();

            // set RandomText initially to blank string
            string randomText = "";

            // cryptographic random generator for random generation
            using (RNGCryptoServiceProvider rng = new RNGCryptoServiceProvider()) {
                byte[] buffer = new byte[4];
                for (int i = 0; i < length; i++) {
                    // add random characters to the randomText
                    rng.GetBytes(buffer);
                    randomText += eachChar[BitConverter.ToUInt32(buffer, 0) % (uint)allowableChars.Length];
                }
            }
            return randomText;
        }

        /// <summary>
        /// Hashes the given password
        /// </summary>
        /// <param name="plainText">PWD as a plaintext</param>
        /// <param name="userName">salt as a username</param>
        /// <param name="hashAlgorithm">name criptography algorithm</param>
        /// <param name="saltBytes">bytes of Salt</param>
        /// <returns>Hashed Pwd</returns>
        public static string ComputeHash(string plainText, string userName, string hashAlgorithm, byte[] saltBytes) {
            if (saltBytes == null) {
                // the min and max range for password maker
                int minSaltSize = 4, maxSaltSize = 8;
                Random rand = new Random();

                int saltSize = rand.Next(minSaltSize, maxSaltSize);

                // Allocate a byte array, which will hold the salt.
                saltBytes = new byte[saltSize];

                // Initialize a random number generator.
                RNGCryptoServiceProvider rng = new RNGCryptoServiceProvider();
                rng.GetNonZeroBytes(saltBytes);
            }

            // change text into bytes
            byte[] plainTextBytes = Encoding.UTF8.GetBytes(plainText + ":" + userName.ToLower());
            byte[] plainTextWithSaltBytes = new byte[plainTextBytes.Length + saltBytes.Length];

            for (int i = 0; i < plainTextBytes.Length; i++) {
                plainTextWithSaltBytes[i] = plainTextBytes[i];
            }
            for (int i = 0; i < saltBytes.Length; i++) {
                plainTextWithSaltBytes[plainTextBytes.Length + i] = saltBytes[i];
            }

            if (hashAlgorithm == null) {
                hashAlgorithm = "";
            }

            HashAlgorithm hash;

            // Compute Hash of the plainText
            switch (hashAlgorithm.ToUpper()) {
                case "SHA1":
                    hash = new SHA1Managed();
                    break;
                case "SHA256":
                    hash = new SHA256Managed();
                    break;
                case "SHA384":
                    hash = new SHA384Managed();
                    break;
                case "SHA512":
                    hash = new SHA512Managed();
                    break;
                default:
                    hash = new MD5CryptoServiceProvider();
                    break;
            }

            byte[] hashBytes = hash.ComputeHash(plainTextWithSaltBytes);

            // create lenght of hash + SaltBytes
            byte[] hashWithSaltBytes = new byte[hashBytes.Length + saltBytes.Length];
            for (int i = 0; i < hashBytes.Length; i++) {
                hashWithSaltBytes[i] = hashBytes[i];
            }

            for (int i = 0; i < saltBytes.Length; i++) {
                hashWithSaltBytes[hashBytes.Length + i] = saltBytes[i];
            }

            string hashValue = Convert.ToBase64String(hashWithSaltBytes);

            return hashValue;
        }

        /// <summary>
        /// Verify hashValue with plain text
        /// </summary>
        /// <param name="plainText">Pwd as a plain text</param>
        /// <param name="userName">Salt as a username</param>
        /// <param name="hashAlgorithm">which algorithm</param>
        /// <param name="hashValue">The pwd wants to validate over plaintext</param>
        /// <returns>if true validated</returns>
        public static bool VerifyHash(string plainText, string userName, string salt, string hashAlgorithm, string hashValue) {

            byte[] hashWithSaltBytes = Convert.FromBase64String(hashValue);
            int hashSizeInBits;

            if (hashAlgorithm == null) {
                hashAlgorithm = "";
            }

            // Size of hash is based on the specified algorithm.
            switch (hashAlgorithm.ToUpper()) {
                case "SHA1":
                    hashSizeInBits = 160;
                    break;
                case "SHA256":
                    hashSizeInBits = 256;
                    break;
                case "SHA384":
                    hashSizeInBits = 384;
                    break;
                case "SHA512":
                    hashSizeInBits = 512;
                    break;
                default: // Must be MD5
                    hashSizeInBits = 128;
                    break;
            }

            // Convert size of hash from bits to bytes.
            int hashSizeInBytes = hashSizeInBits / 8;

            // Make sure that the specified hash value is long enough.
            if (hashWithSaltBytes.Length < hashSizeInBytes) {
                return false;
            }
            // Allocate array to hold original salt bytes retrieved from hash.
            byte[] saltBytes = Encoding.UTF8.GetBytes(salt);
            for (int i = 0; i < saltBytes.Length; i++) {
                saltBytes[i] = hashWithSaltBytes[hashSizeInBytes + i];
            }

            // Compute a new hash string.
            string expectedHashString = ComputeHash(plainText, userName, hashAlgorithm, saltBytes);

            // If the computed hash matches the specified hash,
            // the plain text value must be correct.
            return (hashValue == expectedHashString);
        }
        #endregion
    }

    public class SecurityEncryptDecrypt {

        private static readonly string PasswordHash = "<password-hash-placeholder>";
        private static readonly string SaltKey = "<salt-key-placeholder>";
        private static readonly string VIKey = "<iv-key-placeholder>";

        #region Encrypt

        public static string Encrypt(string plainText) {
            string sharedSecret = "<shared-secret-placeholder>";
            var plainBytes = System.Text.Encoding.Unicode.GetBytes(plainText);
            using (Aes aes = Aes.Create()) {

                Rfc2898DeriveBytes rfc2898DeriveBytes = new Rfc2898DeriveBytes(sharedSecret, Encoding.UTF8.GetBytes("<salt-bytes-placeholder>"));
                aes.Key = rfc2898DeriveBytes.GetBytes(256 / 8);
                aes.IV = rfc2898DeriveBytes.GetBytes(128 / 8);

                using (MemoryStream ms = new MemoryStream()) {
                    using (CryptoStream cs = new CryptoStream(ms, aes.CreateEncryptor(), CryptoStreamMode.Write)) {
                        cs.Write(plainBytes, 0, plainBytes.Length);
                        cs.Close();
                    }
                    plainText = Convert.ToBase64String(ms.ToArray());
                }
            }
            return plainText;
        }

        #endregion

        #region Decrypt

        public static string Decrypt(string encryptedText) {
            string sharedSecret = "<shared-secret-placeholder>";
            encryptedText = encryptedText.Replace(" ", "+");
            var encryptedBytes = Convert.FromBase64String(encryptedText);
            using (Aes aes = Aes.Create()) {
                Rfc2898DeriveBytes rfc2898DeriveBytes = new Rfc2898DeriveBytes(sharedSecret, Encoding.UTF8.GetBytes("<salt-bytes-placeholder>"));
                aes.Key = rfc2898DeriveBytes.GetBytes(256 / 8);
                aes.IV = rfc2898DeriveBytes.GetBytes(128 / 8);

                using (var ms = new MemoryStream()) {
                    using (var cs = new CryptoStream(ms, aes.CreateDecryptor(), CryptoStreamMode.Write)) {

                        cs.Write(encryptedBytes, 0, encryptedBytes.Length);
                        cs.Close();
                    }
                    encryptedText = System.Text.Encoding.Unicode.GetString(ms.ToArray());
                }
            }
            return encryptedText;
        }

        #endregion

    }

}
