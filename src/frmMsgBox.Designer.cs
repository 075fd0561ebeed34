using System.Drawing;
using System.Windows.Forms;

namespace SharpPicLumen
{
	public partial class frmMsgBox
	{
        private System.ComponentModel.IContainer components;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region<< Designer generated code >>
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMsgBox));
            tableLayoutPanel1 = new TableLayoutPanel();
            btnThree = new Button();
            txtMsg = new RichTextBox();
            btnOne = new Button();
            btnTwo = new Button();
            tableLayoutPanel1.SuspendLayout();
            SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            tableLayoutPanel1.ColumnCount = 3;
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 33.33333F));
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 33.33333F));
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 33.33333F));
            tableLayoutPanel1.Controls.Add(btnThree, 2, 1);
            tableLayoutPanel1.Controls.Add(txtMsg, 0, 0);
            tableLayoutPanel1.Controls.Add(btnOne, 0, 1);
            tableLayoutPanel1.Controls.Add(btnTwo, 1, 1);
            tableLayoutPanel1.Dock = DockStyle.Fill;
            tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            tableLayoutPanel1.RowCount = 2;
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 83.854164F));
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 16.145836F));
            tableLayoutPanel1.Size = new System.Drawing.Size(713, 231);
            tableLayoutPanel1.TabIndex = 0;
            // 
            // btnThree
            // 
            btnThree.Dock = DockStyle.Fill;
            btnThree.Location = new System.Drawing.Point(477, 196);
            btnThree.Name = "btnThree";
            btnThree.Size = new System.Drawing.Size(233, 32);
            btnThree.TabIndex = 3;
            btnThree.UseVisualStyleBackColor = true;
            btnThree.Click += btnThree_Click;
            // 
            // txtMsg
            // 
            txtMsg.BorderStyle = BorderStyle.FixedSingle;
            tableLayoutPanel1.SetColumnSpan(txtMsg, 3);
            txtMsg.Dock = DockStyle.Fill;
            txtMsg.Location = new System.Drawing.Point(3, 3);
            txtMsg.Name = "txtMsg";
            txtMsg.ReadOnly = true;
            txtMsg.Size = new System.Drawing.Size(707, 187);
            txtMsg.TabIndex = 0;
            txtMsg.Text = "";
            // 
            // btnOne
            // 
            btnOne.Dock = DockStyle.Fill;
            btnOne.Location = new System.Drawing.Point(3, 196);
            btnOne.Name = "btnOne";
            btnOne.Size = new System.Drawing.Size(231, 32);
            btnOne.TabIndex = 1;
            btnOne.UseVisualStyleBackColor = true;
            btnOne.Click += btnOne_Click;
            // 
            // btnTwo
            // 
            btnTwo.Dock = DockStyle.Fill;
            btnTwo.Location = new System.Drawing.Point(240, 196);
            btnTwo.Name = "btnTwo";
            btnTwo.Size = new System.Drawing.Size(231, 32);
            btnTwo.TabIndex = 2;
            btnTwo.UseVisualStyleBackColor = true;
            btnTwo.Click += btnTwo_Click;
            // 
            // frmMsgBox
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(713, 231);
            Controls.Add(tableLayoutPanel1);
            Icon = (Icon)resources.GetObject("$this.Icon");
            Name = "frmMsgBox";
            tableLayoutPanel1.ResumeLayout(false);
            ResumeLayout(false);
        }
        #endregion<< Designer generated code >>
        private TableLayoutPanel tableLayoutPanel1;
        private RichTextBox txtMsg;
        private Button btnOne;
        private Button btnTwo;
        private Button btnThree;
    }

}
