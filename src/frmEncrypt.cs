/*
 * Lets a user pick a file and writes its encrypted form beside it, at the same path plus ".enc",
 * through FileEncryption.EncryptFile with the shared Password. The label then shows either the
 * output path or the exception message.
 */
namespace SharpPicLumen
{
    /// <summary>
    /// Developer tool: writes an encrypted copy of a chosen file, as &lt;file&gt;.enc beside it.
    /// </summary>
    public partial class frmEncrypt : Form
    {
        public frmEncrypt()
        {
            InitializeComponent();
        }

        private void btnEncrypt_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog dialog = new OpenFileDialog())
            {
                dialog.Title = "Selecione o ficheiro a encriptar";
                if (dialog.ShowDialog() != DialogResult.OK)
                {
                    return;
                }
                string outputFile = dialog.FileName + ".enc";
                try
                {
                    FileEncryption.EncryptFile(dialog.FileName, outputFile, FileEncryption.Password);
                    lblResult.Text = "Encriptado para: " + outputFile;
                }
                catch (Exception ex)
                {
                    // Any failure, such as an unreadable input or an output that cannot be
                    // created, is shown in the label instead of being thrown, so the form stays
                    // open.
                    lblResult.Text = "Erro: " + ex.Message;
                }
            }
        }
    }
}
