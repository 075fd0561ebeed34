/*
 * Shows a message form with a read-only rich-text message and up to three buttons, and reports
 * which button closed it. Callers run SetUp, show the form, then read Response. Each button
 * handler stores its own value before closing, so any other way of closing leaves Response at
 * Cancel.
 */
using System;
using System.Windows.Forms;

namespace SharpPicLumen
{
    public partial class frmMsgBox : Form
    {
        /// <summary>
        /// Starts at Cancel, the value reported when the form closes without a button click.
        /// </summary>
        public cUtils.eButtons Response = cUtils.eButtons.Cancel;

        public frmMsgBox()
        {
            InitializeComponent();
        }

        public void setMsg(string msg)
        {
            // Convert HTML to RTF and set it.
            txtMsg.Rtf = cUtils.ConvertHtmlToRtf(msg);
        }
        public void setTitle(string title)
        {
            this.Text = title;

        }
        /// <summary>
        /// An empty label hides its button. Labels are given right to left, so a single label lands
        /// on the rightmost button.
        /// </summary>
        public void setButtons(string Button3, string Button2 = "", string Button1 = "")
        {
            if (Button1 == "")
            {
                this.btnOne.Visible = false;
            }
            else
            {
                this.btnOne.Text = Button1;
            }
            if (Button2 == "")
            {
                this.btnTwo.Visible = false;
            }
            else
            {
                this.btnTwo.Text = Button2;
            }
            if (Button3 == "")
            {
                this.btnThree.Visible = false;
            }
            else
            {
                this.btnThree.Text = Button3;
            }
        }

        public void SetUp(string msg, string title, string Button3, string Button2 = "", string Button1 = "")
        {
            setMsg(msg);
            setTitle(title);
            setButtons(Button3, Button2, Button1);
        }

        private void btnOne_Click(object sender, EventArgs e)
        {
            Response = cUtils.eButtons.One;
            Close();
        }

        private void btnTwo_Click(object sender, EventArgs e)
        {
            Response = cUtils.eButtons.Two;
            Close();
        }

        private void btnThree_Click(object sender, EventArgs e)
        {
            Response = cUtils.eButtons.Three;
            Close();
        }

    }
}
