/*
 * Checks cUtils.MyShowMessage from the caller's side and renders ConvertHtmlToRtf output in a
 * RichTextBox. Answer arms a timer that acts on the dialog inside its modal loop, so each answer
 * is queued before the call that blocks.
 */
namespace SharpPicLumen.Tests
{
    public class DialogTests : FormTests
    {
        [Theory]
        [InlineData("btnOne", cUtils.eButtons.One)]
        [InlineData("btnTwo", cUtils.eButtons.Two)]
        [InlineData("btnThree", cUtils.eButtons.Three)]
        [InlineData("close", cUtils.eButtons.Cancel)]
        public void MyShowMessageReturnsTheButtonClicked(string button, cUtils.eButtons expected)
        {
            Answer(button);
            // Labels are passed right to left, so btnThree carries "Três" and answers Three, while
            // "close" shuts the window and yields Cancel.
            Assert.Equal(expected, cUtils.MyShowMessage("<b>Pergunta</b>", "Título", "Três", "Dois", "Um"));
        }

        [Fact]
        public void MyShowMessageShowsOnlyTheGivenLabels()
        {
            Answer("btnThree", box =>
            {
                Assert.False(Find<Button>(box, "btnOne").Visible);
                Assert.Equal("Sim", Find<Button>(box, "btnTwo").Text);
                Assert.Equal("Não", Find<Button>(box, "btnThree").Text);
                Assert.Equal("Atenção !!!", box.Text);
                Assert.Equal("Apagar ?", Find<RichTextBox>(box, "txtMsg").Text.Trim());
            });
            // The empty third label hides btnOne, and the h1 and center markup leave only the
            // text, with the paragraph breaks around it trimmed.
            cUtils.MyShowMessage("<h1><center>Apagar ?</center></h1>", "Atenção !!!", "Não", "Sim", "");
        }

        [Fact]
        public void HtmlLineRendersAsItsTextWithBoldColouredTag()
        {
            RichTextBox box = new RichTextBox
            {
                Rtf = cUtils.ConvertHtmlToRtf("<h3>Atenção</h3><br/>\r\n<b><color=#FF0000>NÃO</color></b> : a\\b {c} <i>ç</i><br/>")
            };

            // The CR LF in the input is dropped, each br/ becomes a line break, and the escaped \
            // { } come back as plain characters.
            Assert.Equal("Atenção\nNÃO : a\\b {c} ç\n", box.Text);
            box.Select(box.Text.IndexOf("NÃO"), 3);
            Assert.True(box.SelectionFont.Bold);
            Assert.Equal(Color.Red.ToArgb(), box.SelectionColor.ToArgb());
            box.Select(box.Text.IndexOf(':'), 1);
            Assert.False(box.SelectionFont.Bold);
        }
    }
}
