/*
 * Exercises the prompt list on frmMain: filling the grid from the text box, moving the list back
 * to text, deleting and marking rows from the grid's menu, the text box's edit menu, settings kept
 * between windows and the options link. Each question the form asks is answered by an Answer
 * queued before the click that raises it. Reflection is used to call the link label's protected
 * mouse handlers.
 */
using System.Reflection;

namespace SharpPicLumen.Tests
{
    public class PromptListTests : FormTests
    {
        [Fact]
        public void FillGridMakesOneRowPerRealLine()
        {
            using frmMain form = NewMainForm();
            // Set before filling, so each new row takes this repetition count in colAGerar.
            Find<NumericUpDown>(form, "udNumberOfLoops").Value = 3;

            // Empty and whitespace-only lines yield no row, and the trailing newline adds nothing
            // either.
            FillGrid(form, "primeiro\n\n   \nsegundo\n");

            Assert.Equal(["primeiro", "segundo"], GridPrompts(form));
            Assert.All(Grid(form).Rows.Cast<DataGridViewRow>(),
                row => Assert.Equal(3, row.Cells["colAGerar"].Value));
            // After filling, the form switches to the list tab and empties the text box.
            Assert.Equal(1, Find<TabControl>(form, "tcPrompts").SelectedIndex);
            Assert.Equal("", Find<RichTextBox>(form, "txtPrompts").Text);
        }

        [Theory]
        [InlineData("btnOne", new[] { "a", "b", "c" })]   // Sim adds
        [InlineData("btnTwo", new[] { "c" })]             // Não replaces
        [InlineData("btnThree", new[] { "a", "b" })]      // Cancelar leaves the list
        public void FillGridIntoNonEmptyListAsks(string button, string[] expected)
        {
            using frmMain form = NewMainForm();
            FillGrid(form, "a\nb");

            // Queued only before the second fill, since the first fill goes into an empty list and
            // asks nothing.
            Answer(button);
            FillGrid(form, "c");

            Assert.Equal(expected, GridPrompts(form));
        }

        /// <summary>
        /// Moving the list to text writes each prompt followed by a blank line, giving
        /// "a\n\nb\n\n". Sim also empties the grid, and Cancelar stops before any text is written.
        /// </summary>
        [Theory]
        [InlineData("btnOne", "a\n\nb\n\n", new string[0])]   // Sim clears the list
        [InlineData("btnTwo", "a\n\nb\n\n", new[] { "a", "b" })]
        [InlineData("btnThree", "", new[] { "a", "b" })]      // Cancelar
        public void GridToTextAsksWhetherToClear(string button, string expectedText, string[] expectedRows)
        {
            using frmMain form = NewMainForm();
            FillGrid(form, "a\nb");

            Answer(button);
            Click(form, "btnListToText");

            RichTextBox text = Find<RichTextBox>(form, "txtPrompts");
            Assert.Equal(expectedText, text.Text);
            Assert.Equal(expectedRows, GridPrompts(form));
            if (expectedRows.Length == 0)
            {
                // Filling from that text gives back the same two prompts, so the blank lines
                // written by the move are skipped on the way back.
                Click(form, "btnFillGrid");
                Assert.Equal(["a", "b"], GridPrompts(form));
            }
        }

        [Fact]
        public void DeletePromptRemovesTheSelectedRowOnlyAfterSim()
        {
            using frmMain form = NewMainForm();
            FillGrid(form, "a\nb\nc");
            // The delete item acts on the selected row, and its confirmation is modal, so each
            // answer is queued first; the refusal must leave all three rows.
            Grid(form).Rows[1].Selected = true;
            ToolStripItem delete = Grid(form).ContextMenuStrip.Items["apagarPromptToolStripMenuItem"];

            Answer("btnThree");   // Não
            delete.PerformClick();
            Assert.Equal(["a", "b", "c"], GridPrompts(form));

            Answer("btnTwo");     // Sim
            delete.PerformClick();
            Assert.Equal(["a", "c"], GridPrompts(form));
        }

        [Fact]
        public void MarkAsNextMakesStartSendThatRow()
        {
            using frmMain form = NewMainForm();
            FillGrid(form, "a\nb\nc");
            Grid(form).Rows[2].Selected = true;

            // Marking the last row as next makes the first Start send "c" instead of the top row,
            // counting one generation for that row only.
            Grid(form).ContextMenuStrip.Items["marcarComoProximoPromptToolStripMenuItem"].PerformClick();
            Click(form, "btnStartPause");

            Assert.Contains("Sending prompt: c", Find<RichTextBox>(form, "txtLog").Text);
            Assert.Equal(1, Grid(form).Rows[2].Cells["colGerados"].Value);
            Assert.Equal(0, Grid(form).Rows[0].Cells["colGerados"].Value);
        }

        [Fact]
        public void TextMenuSelectsCopiesCutsAndPastes()
        {
            using frmMain form = NewMainForm();
            RichTextBox text = Find<RichTextBox>(form, "txtPrompts");
            // The menu items work on the box's selection and the system clipboard, so this test
            // overwrites the clipboard's contents.
            ToolStripItemCollection menu = text.ContextMenuStrip.Items;
            text.Text = "um dois";

            menu["mnuSelectAll"].PerformClick();
            Assert.Equal("um dois", text.SelectedText);
            menu["mnuCopy"].PerformClick();
            Assert.Equal("um dois", Clipboard.GetText());

            text.Select(0, 3);
            menu["mnuCut"].PerformClick();
            Assert.Equal("dois", text.Text);
            Assert.Equal("um ", Clipboard.GetText());

            // Paste goes at the caret, here the end of the text, so the cut "um " is appended
            // rather than restored where it was.
            text.Select(text.TextLength, 0);
            menu["mnuPaste"].PerformClick();
            Assert.Equal("doisum ", text.Text);
        }

        [Fact]
        public void SettingsAreWrittenAndReadBack()
        {
            // The values set here must outlive this window and be read back by a new one, while
            // FormTests writes the user's saved values back afterwards.
            using (frmMain form = NewMainForm())
            {
                NumericUpDown repetitions = Find<NumericUpDown>(form, "udNumberOfLoops");
                Assert.True(repetitions.Height >= repetitions.PreferredHeight, "the repetitions box is too thin to use");
                repetitions.Value = 7;
                // Index 2 of the file-type list is PNG, as the reopened window's text shows.
                Find<ComboBox>(form, "cbFileType").SelectedIndex = 2;
                Find<TextBox>(form, "txtFileName").Text = "foto";
            }

            using frmMain reopened = NewMainForm();
            Assert.Equal(7, Find<NumericUpDown>(reopened, "udNumberOfLoops").Value);
            Assert.Equal("PNG", Find<ComboBox>(reopened, "cbFileType").Text);
            Assert.Equal("foto", Find<TextBox>(reopened, "txtFileName").Text);
        }

        [Fact]
        public void OptionsLinkFoldsAndOpensTheOptions()
        {
            using frmMain form = NewMainForm();
            LinkLabel options = Find<LinkLabel>(form, "lblOptions");
            SplitContainer panels = Find<SplitContainer>(form, "scCollapse");
            // A user's click reaches the label as a mouse-down and a mouse-up in its middle.
            MethodInfo onMouseDown = typeof(LinkLabel).GetMethod("OnMouseDown", BindingFlags.Instance | BindingFlags.NonPublic)!;
            MethodInfo onMouseUp = typeof(LinkLabel).GetMethod("OnMouseUp", BindingFlags.Instance | BindingFlags.NonPublic)!;
            void ClickOptions()
            {
                // Both events carry the same point, the label's centre, so the link area is hit on
                // the way down and up alike.
                MouseEventArgs click = new MouseEventArgs(MouseButtons.Left, 1, options.Width / 2, options.Height / 2, 0);
                onMouseDown.Invoke(options, [click]);
                onMouseUp.Invoke(options, [click]);
            }

            ClickOptions();
            // The link toggles: the first click collapses Panel1, and the second shows it again.
            Assert.True(panels.Panel1Collapsed);
            ClickOptions();
            Assert.False(panels.Panel1Collapsed);
        }
    }
}
