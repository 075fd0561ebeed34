using Microsoft.Win32;
using SharpPicLumen;

// WinForms runs on one thread: the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace SharpPicLumen.Tests
{
    /// <summary>
    /// Drives the forms as a user would: controls found by name, clicks, and the message loop
    /// pumped until the program has done its work. The user's settings are put back afterwards.
    /// </summary>
    public abstract class FormTests : IDisposable
    {
        private const string SettingsKey = @"Software\SharpPicLumen";
        private readonly Dictionary<string, object> savedSettings = [];

        protected FormTests()
        {
            // The page's messages and the navigation result come back through the UI thread's
            // context, as they do under Application.Run.
            SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
            using RegistryKey? key = Registry.CurrentUser.OpenSubKey(SettingsKey);
            foreach (string name in key?.GetValueNames() ?? [])
            {
                savedSettings[name] = key!.GetValue(name);
            }
        }

        public void Dispose()
        {
            using RegistryKey key = Registry.CurrentUser.CreateSubKey(SettingsKey);
            foreach (KeyValuePair<string, object> setting in savedSettings)
            {
                key.SetValue(setting.Key, setting.Value);
            }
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

        protected static frmMain NewMainForm()
        {
            frmMain form = new frmMain();
            form.Show();
            return form;
        }

        protected static DataGridView Grid(frmMain form) => Find<DataGridView>(form, "gvPrompts");

        protected static string[] GridPrompts(frmMain form)
            => Grid(form).Rows.Cast<DataGridViewRow>().Select(row => (string)row.Cells["colPrompt"].Value).ToArray();

        protected static void Click(frmMain form, string button) => Find<Button>(form, button).PerformClick();

        protected static void FillGrid(frmMain form, string text)
        {
            // A button on a hidden tab ignores clicks, so the text tab is opened first.
            Find<TabControl>(form, "tcPrompts").SelectedIndex = 0;
            Find<RichTextBox>(form, "txtPrompts").Text = text;
            Click(form, "btnFillGrid");
        }

        /// <summary>
        /// Answers the next frmMsgBox from inside its modal loop: clicks the named button, or
        /// closes the window when the name is "close". check sees the dialog first.
        /// </summary>
        protected static void Answer(string button, Action<frmMsgBox>? check = null)
        {
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 20 };
            timer.Tick += (sender, e) =>
            {
                frmMsgBox? box = Application.OpenForms.Cast<Form>().ToList().OfType<frmMsgBox>().FirstOrDefault();
                if (box == null || !box.Visible)
                {
                    return;
                }
                timer.Stop();
                timer.Dispose();
                check?.Invoke(box);
                if (button == "close")
                {
                    box.Close();
                }
                else
                {
                    Find<Button>(box, button).PerformClick();
                }
            };
            timer.Start();
        }
    }

    public class StartTests : FormTests
    {
        [Fact]
        public void NewMainWindowHasTitleDownloadFolderAndWebViewLog()
        {
            using frmMain form = NewMainForm();
            RichTextBox log = Find<RichTextBox>(form, "txtLog");
            PumpUntil(() => log.Text.Contains("Navigation failed with error: CannotConnect"));

            Assert.StartsWith("SharpPicLumen v", form.Text);
            Assert.True(Directory.Exists(Find<TextBox>(form, "txtDownloadPath").Text));
            Assert.Contains("ERROR : Error initializing scripts: page scripts are not decoded", log.Text);
        }
    }
}
