namespace SharpPicLumen.Tests
{
    public class EncryptionTests : IDisposable
    {
        private readonly string folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName())).FullName;

        public void Dispose() => Directory.Delete(folder, true);

        private byte[] Encrypt(string text, string name)
        {
            string input = Path.Combine(folder, "input.txt");
            string output = Path.Combine(folder, name);
            File.WriteAllText(input, text);
            FileEncryption.EncryptFile(input, output, FileEncryption.Password);
            return File.ReadAllBytes(output);
        }

        [Fact]
        public void EncryptFileWritesSaltIvAndPaddedCiphertextThatDiffersEachTime()
        {
            const string text = "um gato azul, sol";
            byte[] first = Encrypt(text, "first.enc");
            byte[] second = Encrypt(text, "second.enc");

            // 16 bytes of salt, 16 of IV, then the 17 bytes padded to two blocks.
            Assert.Equal(32 + 32, first.Length);
            Assert.NotEqual(first, second);
            Assert.DoesNotContain("gato", System.Text.Encoding.ASCII.GetString(first));
            // A length that is already whole blocks gets a whole block of padding.
            Assert.Equal(32 + 32, Encrypt("sixteen bytes!!!", "blocks.enc").Length);
        }
    }
}
