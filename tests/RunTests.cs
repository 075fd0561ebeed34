/*
 * Drives prompt runs and page messages on frmMain with no page loaded. PostFromPage raises
 * WebMessageReceived as the page's scripts would, and the tests follow the run through the log,
 * the grid's counts and the status counter. A "Generated" status moves a run to its next send, an
 * "image" message saves a picture, and other types go to the log. SkiaSharp makes the test picture
 * and checks the saved files.
 */
using System.Reflection;
using System.Text.RegularExpressions;
using Microsoft.Web.WebView2.Core;
using Microsoft.Web.WebView2.WinForms;
using SkiaSharp;

namespace SharpPicLumen.Tests
{
    public class RunTests : FormTests
    {
        /// <summary>Raises WebMessageReceived as the page's scripts would.</summary>
        private static void PostFromPage(frmMain form, string message)
        {
            WebView2 webView = Find<WebView2>(form, "webView");
            // A field-like event keeps its handlers in a private field of the same name, which
            // lets the test invoke them from outside; with no handler attached the value is null
            // and the call throws.
            FieldInfo handlers = typeof(WebView2).GetField("WebMessageReceived", BindingFlags.Instance | BindingFlags.NonPublic)!;
            ((EventHandler<CoreWebView2WebMessageReceivedEventArgs>)handlers.GetValue(webView)!)
                .Invoke(webView, new CoreWebView2WebMessageReceivedEventArgs(message));
        }

        private static string Log(frmMain form) => Find<RichTextBox>(form, "txtLog").Text;

        /// <summary>
        /// Each send logs one such line, so the count is the number of prompts sent so far.
        /// </summary>
        private static int Sends(frmMain form) => Regex.Matches(Log(form), "Sending prompt: ").Count;

        private static string Counter(frmMain form) => Find<StatusStrip>(form, "statusStrip1").Items["stsCounter"].Text;

        private static int Generated(frmMain form, int row) => (int)Grid(form).Rows[row].Cells["colGerados"].Value;

        private static frmMain NewRun(int repetitions)
        {
            frmMain form = NewMainForm();
            Find<NumericUpDown>(form, "udNumberOfLoops").Value = repetitions;
            // Index 0 of the loop mode list is cyclic; the sequential test sets its mode through
            // the registry instead.
            Find<ComboBox>(form, "cbLoopMode").SelectedIndex = 0;   // cyclic
            return form;
        }

        [Fact]
        public void StartPauseAndStop()
        {
            using frmMain form = NewRun(2);
            Find<RichTextBox>(form, "txtPrompts").Text = "a\nb";
            Button startPause = Find<Button>(form, "btnStartPause");

            // Start with an empty grid fills it from the text box, then sends row 0 at once: the
            // row turns LightBlue, counts one, and the counter reads loop 1 of 2.
            startPause.PerformClick();
            Assert.Equal(["a", "b"], GridPrompts(form));
            Assert.Equal(Color.LightBlue, Grid(form).Rows[0].DefaultCellStyle.BackColor);
            Assert.Equal(1, Generated(form, 0));
            Assert.Equal("Loop 1 de 2", Counter(form));
            Assert.Equal("Pause", startPause.Text);

            // While paused, a Generated status sends nothing, so the count stays at one.
            startPause.PerformClick();
            Assert.Equal("Start", startPause.Text);
            PostFromPage(form, "{\"type\":\"status\",\"url\":\"Generated\"}");
            Assert.Equal(1, Sends(form));

            // Resuming sends the next row, b, straight away rather than waiting for another
            // status.
            startPause.PerformClick();
            Assert.Equal(2, Sends(form));
            Assert.Equal(1, Generated(form, 1));
            Assert.Equal(Color.LightBlue, Grid(form).Rows[1].DefaultCellStyle.BackColor);

            // Stop resets every row's count, the highlight and the loop counter to 0.
            Click(form, "btnStop");
            Assert.Equal([0, 0], new[] { Generated(form, 0), Generated(form, 1) });
            Assert.Equal(Color.White, Grid(form).Rows[1].DefaultCellStyle.BackColor);
            Assert.Equal("Loop 0 de 2", Counter(form));
            Assert.Equal("Start", startPause.Text);
        }

        [Fact]
        public void GeneratedStatusChainsTheRunUntilEveryLoopIsDone()
        {
            using frmMain form = NewRun(2);
            // With three prompts and two loops the run has six sends. Start makes the first and
            // each Generated status the next, so sends 2 and 3 finish loop 1 and sends 4 to 6 make
            // up loop 2.
            FillGrid(form, "a\nb\nc");
            Click(form, "btnStartPause");

            for (int send = 2; send <= 6; send++)
            {
                PostFromPage(form, "{\"type\":\"status\",\"url\":\"Generated\"}");
                Assert.Equal(send, Sends(form));
                Assert.Equal(send <= 3 ? "Loop 1 de 2" : "Loop 2 de 2", Counter(form));
            }
            // After the sixth send the last row has gone out once in each loop.
            Assert.Equal(2, Generated(form, 2));

            // A status after the last send sends nothing more: the run ends, logs that all prompts
            // are processed, and resets the counts, the counter and the button.
            PostFromPage(form, "{\"type\":\"status\",\"url\":\"Generated\"}");
            Assert.Equal(6, Sends(form));
            Assert.Contains("All prompts processed", Log(form));
            Assert.Equal("Loop 0 de 2", Counter(form));
            Assert.Equal("Start", Find<Button>(form, "btnStartPause").Text);
            Assert.Equal(0, Generated(form, 2));

            // Once the run has ended, further statuses are ignored.
            PostFromPage(form, "{\"type\":\"status\",\"url\":\"Generated\"}");
            Assert.Equal(6, Sends(form));
        }

        [Fact]
        public void SequentialModeSendsEachPromptItsCountThenStops()
        {
            // Written before the form is made because these values are read at start-up; FormTests
            // writes its saved values back afterwards.
            using (Microsoft.Win32.RegistryKey key = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(@"Software\SharpPicLumen"))
            {
                key.SetValue("LoopMode", 1);   // sequential, read at start-up
                key.SetValue("NrOfPrompts", 2);
            }
            using frmMain form = NewMainForm();
            FillGrid(form, "a\nb");
            Click(form, "btnStartPause");

            // Start plus three statuses give the four sends a, a, b, b, each prompt NrOfPrompts
            // times in a row, and the remaining statuses find nothing left to send.
            for (int i = 0; i < 5; i++)
            {
                PostFromPage(form, "{\"type\":\"status\",\"url\":\"Generated\"}");
            }

            Assert.Equal(["a", "a", "b", "b"], Regex.Matches(Log(form), "Sending prompt: (\\w)").Cast<Match>().Select(m => m.Groups[1].Value));
            Assert.Contains("All prompts processed", Log(form));
            Assert.Equal("Start", Find<Button>(form, "btnStartPause").Text);
        }

        [Theory]
        [InlineData(0, ".webp", SKEncodedImageFormat.Webp)]
        [InlineData(1, ".jpg", SKEncodedImageFormat.Jpeg)]
        [InlineData(2, ".png", SKEncodedImageFormat.Png)]
        public void ImageMessageSavesThePictureInTheChosenFormat(int fileType, string extension, SKEncodedImageFormat format)
        {
            // An 8×6 orange PNG in a fresh temporary folder is posted as the page's picture,
            // addressed by its file URI.
            string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(folder);
            string picture = Path.Combine(folder, "page.png");
            using (SKBitmap bitmap = new SKBitmap(8, 6))
            {
                bitmap.Erase(SKColors.Orange);
                File.WriteAllBytes(picture, SKImage.FromBitmap(bitmap).Encode(SKEncodedImageFormat.Png, 100).ToArray());
            }
            using frmMain form = NewMainForm();
            Find<TextBox>(form, "txtDownloadPath").Text = folder;   // as the folder dialog sets it
            Find<ComboBox>(form, "cbFileType").SelectedIndex = fileType;
            Find<TextBox>(form, "txtFileName").Text = "foto";

            string message = "{\"type\":\"image\",\"url\":\"" + new Uri(picture).AbsoluteUri + "\"}";
            PostFromPage(form, message);
            // The same picture is posted twice under the same name settings; the second save gets
            // an extra _001 suffix instead of overwriting the first.
            PostFromPage(form, message);

            foreach (string saved in new[] { "foto_000_001", "foto_000_001_001" })
            {
                using SKCodec codec = SKCodec.Create(Path.Combine(folder, saved + extension));
                // The saved file is re-encoded rather than copied: its header must name the chosen
                // format, and the 8×6 size must be kept.
                Assert.Equal(format, codec.EncodedFormat);
                Assert.Equal(new SKSizeI(8, 6), codec.Info.Size);
            }
            Directory.Delete(folder, true);
        }

        [Fact]
        public void PageLogMessagesLandInTheLog()
        {
            using frmMain form = NewMainForm();

            // Each type is logged with its level and a prefix naming the browser, and the ERROR
            // with an empty url adds no line, as the single match below checks.
            PostFromPage(form, "{\"type\":\"ERROR\",\"url\":\"falhou\"}");
            PostFromPage(form, "{\"type\":\"INFO\",\"url\":\"pronto\"}");
            PostFromPage(form, "{\"type\":\"WARNING\",\"url\":\"lento\"}");
            PostFromPage(form, "{\"type\":\"ERROR\",\"url\":\"\"}");
            // Text that is not JSON makes the handler log the JsonException instead of letting it
            // escape the event.
            PostFromPage(form, "isto não é JSON");

            string log = Log(form);
            Assert.Contains("ERROR : Error from Browser: falhou", log);
            Assert.Contains("INFO : Info from Browser: pronto", log);
            Assert.Contains("WARNING : Warning from Browser: lento", log);
            Assert.Single(Regex.Matches(log, "Error from Browser"));
            Assert.Contains("ERROR : Error in WebMessageReceived: System.Text.Json.JsonException", log);
        }
    }
}
