using System.Security.Cryptography;

namespace SharpPicLumen
{
    /// <summary>
    /// Encrypts files with AES. The page scripts in scripts\*.js.enc are the project's hidden
    /// resources; they are not decoded here, so DecryptFile only refuses.
    /// </summary>
    public static class FileEncryption
    {
        /// <summary>
        /// The key that frmEncrypt writes with. The scripts' own key is not part of these files.
        /// </summary>
        public static readonly string Password = "SharpPicLumen";

        private const int SaltSize = 16;
        private const int Iterations = 100000;

        /// <summary>
        /// Writes the salt, the IV and then the AES-256-CBC ciphertext of inputFile to outputFile.
        /// The key is derived from the password with PBKDF2.
        /// </summary>
        public static void EncryptFile(string inputFile, string outputFile, string password)
        {
            using (Rfc2898DeriveBytes keyDerivation = new Rfc2898DeriveBytes(password, SaltSize, Iterations))
            using (Aes aes = Aes.Create())
            {
                aes.Key = keyDerivation.GetBytes(32);
                aes.GenerateIV();
                using (FileStream output = File.Create(outputFile))
                {
                    output.Write(keyDerivation.Salt, 0, SaltSize);
                    output.Write(aes.IV, 0, aes.IV.Length);
                    using (CryptoStream crypto = new CryptoStream(output, aes.CreateEncryptor(), CryptoStreamMode.Write))
                    using (FileStream input = File.OpenRead(inputFile))
                    {
                        input.CopyTo(crypto);
                    }
                }
            }
        }

        /// <summary>
        /// Not available: the page scripts are not decoded in this build.
        /// </summary>
        public static string DecryptFile(string inputFile, string password)
        {
            throw new NotSupportedException("page scripts are not decoded in this build (" + inputFile + ")");
        }
    }
}
