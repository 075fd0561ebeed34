using SharpPicLumen;

// WinForms runs on one thread: the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace SharpPicLumen.Tests
{
    /// <summary>
    /// Drives the forms as a user would: controls found by name, clicks, and the message loop
    /// pumped until the program has done its work.
    /// </summary>
    public abstract class FormTests
    {
        protected FormTests()
        {
            // The page's messages and the navigation result come back through the UI thread's
            // context, as they do under Application.Run.
            SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
        }

        protected static T Find<T>(Control root, string name) where T : Control
            => (T)root.Controls.Find(name, true).Single();

        protected static void PumpUntil(Func<bool> done, int timeoutMs = 5000)
        {
            DateTime end = DateTime.Now.AddMilliseconds(timeoutMs);
            while (!done() && DateTime.Now < end)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
            Assert.True(done(), "timed out");
        }
    }

    public class StartTests : FormTests
    {
        [Fact]
        public void NewMainWindowHasTitleDownloadFolderAndWebViewLog()
        {
            using frmMain form = new frmMain();
            form.Show();
            RichTextBox log = Find<RichTextBox>(form, "txtLog");
            PumpUntil(() => log.Text.Contains("Navigation failed with error: CannotConnect"));

            Assert.StartsWith("SharpPicLumen v", form.Text);
            Assert.True(Directory.Exists(Find<TextBox>(form, "txtDownloadPath").Text));
            Assert.Contains("ERROR : Error initializing scripts: page scripts are not decoded", log.Text);
        }
    }
}
