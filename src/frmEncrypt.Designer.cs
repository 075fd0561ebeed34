namespace SharpPicLumen
{
    partial class frmEncrypt
    {
        /// <summary>
        ///  Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        ///  Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        ///  Required method for Designer support - do not modify
        ///  the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            btnEncrypt = new Button();
            lblResult = new Label();
            SuspendLayout();
            // 
            // btnEncrypt
            // 
            btnEncrypt.Dock = DockStyle.Top;
            btnEncrypt.Location = new Point(0, 0);
            btnEncrypt.Name = "btnEncrypt";
            btnEncrypt.Size = new Size(484, 40);
            btnEncrypt.TabIndex = 0;
            btnEncrypt.Text = "Escolher Ficheiro e Encriptar";
            btnEncrypt.UseVisualStyleBackColor = true;
            btnEncrypt.Click += btnEncrypt_Click;
            // 
            // lblResult
            // 
            lblResult.Dock = DockStyle.Fill;
            lblResult.Location = new Point(0, 40);
            lblResult.Name = "lblResult";
            lblResult.Size = new Size(484, 41);
            lblResult.TabIndex = 1;
            lblResult.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // frmEncrypt
            // 
            AutoScaleDimensions = new SizeF(7F, 15F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(484, 81);
            Controls.Add(lblResult);
            Controls.Add(btnEncrypt);
            Name = "frmEncrypt";
            Text = "Encriptar Ficheiro";
            ResumeLayout(false);
        }

        #endregion

        private Button btnEncrypt;
        private Label lblResult;
    }
}
