/*
 * Drives a queue of prompts through the generator page shown in an embedded WebView2. Prompts
 * typed into txtPrompts become rows of promptList, and btnStart_Click sends the first one through
 * SendPromptToWebView. Scripts injected into the page post JSON messages back to
 * webView_WebMessageReceived. Each "Generated" status that arrives while status is Generating
 * makes getNextPromptAndSendToWebView send the next prompt, and the run advances this way until
 * the cyclic or sequential rule ends it through btnStop_Click. "image" messages go to
 * DownloadImage, which re-encodes the picture with SkiaSharp, and settings are read from the
 * current user's registry in the constructor and written back by each control's change handler.
 */
using Microsoft.Win32;
using Microsoft.Web.WebView2.Core;
using SkiaSharp;
using System.ComponentModel;
using System.Net;
using System.Text.Json;
using System.Diagnostics;

namespace SharpPicLumen
{
    public partial class frmMain : Form
    {

        /// <summary>
        /// Guard for InitializeWebView; EnsureWebViewInitialized clears it to force a full re-run.
        /// </summary>
        private bool isWebViewInitialized = false;
        /// <summary>
        /// Time of the last successful initialization. MinValue makes the first cooldown check in
        /// EnsureWebViewInitialized see a huge gap, so no wait happens before any initialization
        /// has succeeded.
        /// </summary>
        private DateTime lastInitialization = DateTime.MinValue;
        private const int REINITIALIZATION_COOLDOWN = 5000; // 5 seconds cooldown

        /// <summary>
        /// Number of passes in cyclic mode, and the NrTobeGenerated given to every row that
        /// btnFillGrid_Click adds.
        /// </summary>
        int NrOfLoops = 1;
        /// <summary>
        /// These values match the item order of cbLoopMode, whose SelectedIndex is stored straight
        /// into LoopMode.
        /// </summary>
        const int LOOPMODE_CYCLIC = 0;
        const int LOOPMODE_SEQUENTIAL = 1;
        int LoopMode = LOOPMODE_CYCLIC;
        /// <summary>
        /// These values match the item order of cbFileType (WEBP, JPEG, PNG); DownloadImage
        /// switches on them.
        /// </summary>
        const int FILETYPE_WEBP = 0;
        const int FILETYPE_JPEG = 1;
        const int FILETYPE_PNG = 2;
        /// <summary>
        /// Index into promptList of the next prompt to send. It moves when a prompt is sent, not
        /// when its image arrives; btnStop_Click resets it and the grid menu can move it.
        /// </summary>
        int currentPromptIndex = 0;
        /// <summary>
        /// One-based number of the current cyclic pass; btnStop_Click and the end of a run put it
        /// back to 1.
        /// </summary>
        int LoopsMade = 1;
        int FileType = FILETYPE_WEBP;
        /// <summary>
        /// Base of saved image names, kept in step with txtFileName by its TextChanged handler.
        /// </summary>
        string FileName = "imagem";
        /// <summary>
        /// Queued while idle or paused, Generating while a run is active, Generated after a stop;
        /// only Generating lets a "Generated" status message pull the next prompt.
        /// </summary>
        eStatus status = eStatus.Queued;

        /// <summary>
        /// Bound to gvPrompts in the constructor, so rows added or removed show up at once.
        /// PromptList raises no property-change events, which is why each change to NrGenerated is
        /// followed by gvPrompts.Refresh.
        /// </summary>
        BindingList<PromptList> promptList = [];


        public frmMain()
        {
            // InitializeComponent must run first so that the controls used below exist.
            InitializeComponent();
            // InitializeWebView runs synchronously only up to its first await and then hands back
            // its task, so the constructor carries on while the page loads later on the UI thread.
            InitializeWebView();


            // Set default values
            string defaultPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.MyPictures), "PicLumen");
            // A value already in the registry wins; otherwise the default is written there and
            // returned.
            defaultPath = getValueFromRegistry("DownloadPath", defaultPath);
            if (!Directory.Exists(defaultPath))
            {
                // CreateDirectory also builds any missing parent folders.
                Directory.CreateDirectory(defaultPath);
            }
            txtDownloadPath.Text = defaultPath;
            // NrOfLoops holds the repeat count shown in udNumberOfLoops (1–1000); the registry
            // keeps it as NrOfPrompts. A stored value outside that range makes the Value
            // assignment throw.
            NrOfLoops = getValueFromRegistry("NrOfPrompts", NrOfLoops);
            udNumberOfLoops.Value = NrOfLoops;
            LoopMode = getValueFromRegistry("LoopMode", LoopMode);
            // Assigning SelectedIndex fires the combo's change handler, which copies the value
            // back into the field and the registry. A stored LoopMode other than 0 or 1, or a
            // FileType outside 0–2, makes the assignment throw.
            cbLoopMode.SelectedIndex = LoopMode;
            FileType = getValueFromRegistry("FileType", FileType);
            cbFileType.SelectedIndex = FileType;
            FileName = getValueFromRegistry("FileName", FileName);
            // Setting Text raises txtFileName_TextChanged, which writes FileName back to the
            // registry.
            txtFileName.Text = FileName;


            // RTF help text for the two loop modes, shown in txtHelp, which the designer leaves
            // hidden.
            txtHelp.Rtf = @"{\rtf1\ansi
\b Modo Cíclico\b0\par
Executa cada prompt uma vez por iteração, alternando entre elas, até completar o número total de vezes definido (x).\par\par
\b Modo Sequencial\b0\par
Executa uma prompt completamente (x vezes) antes de passar para a próxima, repetindo o processo para todas as prompts.\par
}";


            // With auto generation off, only the designer's three columns show, filled through
            // their DataPropertyName values NrGenerated, NrTobeGenerated and Prompt.
            gvPrompts.AutoGenerateColumns = false;
            gvPrompts.DataSource = promptList;

            string Versao = Application.ProductVersion;
            // ProductVersion can carry build metadata after a plus sign; for example, "1.2.0+abc"
            // becomes "1.2.0" in the title.
            if (Versao.Contains("+"))
            {
                Versao = Versao.Substring(0, Versao.IndexOf("+"));
            }
            this.Text = "SharpPicLumen v" + Versao + " by Nova Workshop - Get more tools in this site ಠ_ರೃ ... ";

        }

        /// <summary>
        /// Reads a string setting from HKCU\Software\SharpPicLumen. A missing value or missing key
        /// is seeded with DefaultValue so that later reads find it. Any registry error is shown and
        /// logged, and DefaultValue is returned.
        /// </summary>
        private string getValueFromRegistry(string valueName, string DefaultValue)
        {
            string NewValue = DefaultValue;
            string CompanyName = @"Software\SharpPicLumen";

            try
            {
                using (RegistryKey key = Registry.CurrentUser.OpenSubKey(CompanyName))
                {
                    if (key != null)
                    {
                        // GetValue returns null when the name is absent, and that is the signal to
                        // write the default.
                        object registryValue = key.GetValue(valueName);
                        if (registryValue != null)
                        {
                            NewValue = registryValue.ToString();
                        }
                        else
                        {
                            // OpenSubKey without a second argument gives a read-only key, so a
                            // separate writable handle is needed to store the default.
                            using (RegistryKey writableKey = Registry.CurrentUser.OpenSubKey(CompanyName, true))
                            {
                                writableKey.SetValue(valueName, DefaultValue);
                            }
                        }
                    }
                    else
                    {
                        // CreateSubKey opens the key writable, creating it first if it does not
                        // exist.
                        using (RegistryKey newKey = Registry.CurrentUser.CreateSubKey(CompanyName))
                        {
                            newKey.SetValue(valueName, DefaultValue);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message);
                myDebug("Error : " + ex.Message, eDebugtype.ERROR);
            }
            return NewValue;
        }



        /// <summary>
        /// Integer version of the string reader. The setters store integers, which are read back
        /// here through ToString and int.Parse. Stored text that is not a number makes Parse throw,
        /// which lands in the catch and leaves the default.
        /// </summary>
        private int getValueFromRegistry(string valueName, int DefaultValue)
        {
            int NewValue = DefaultValue;
            string CompanyName = @"Software\SharpPicLumen";

            try
            {
                using (RegistryKey key = Registry.CurrentUser.OpenSubKey(CompanyName))
                {
                    if (key != null)
                    {
                        if (key.GetValue(valueName) != null)
                        {
                            NewValue = int.Parse(key.GetValue(valueName).ToString());
                        }
                        else
                        {
                            using (RegistryKey writableKey = Registry.CurrentUser.OpenSubKey(CompanyName, true))
                            {
                                writableKey.SetValue(valueName, DefaultValue);
                            }
                        }
                    }
                    else
                    {
                        using (RegistryKey newKey = Registry.CurrentUser.CreateSubKey(CompanyName))
                        {
                            newKey.SetValue(valueName, DefaultValue);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message);
                myDebug("Error : " + ex.Message, eDebugtype.ERROR);
            }

            return NewValue;
        }

        /// <summary>
        /// Writes a string setting, creating the key on first use. Failures are shown and logged,
        /// not thrown.
        /// </summary>
        private void setValueToRegistry(string valueName, string value)
        {
            string CompanyName = @"Software\SharpPicLumen";

            try
            {
                // Opened writable (second argument true), since SetValue on a read-only key
                // throws.
                using (RegistryKey key = Registry.CurrentUser.OpenSubKey(CompanyName, true))
                {
                    if (key != null)
                    {
                        key.SetValue(valueName, value);
                    }
                    else
                    {
                        using (RegistryKey newKey = Registry.CurrentUser.CreateSubKey(CompanyName))
                        {
                            newKey.SetValue(valueName, value);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message);
                myDebug("Error : " + ex.Message, eDebugtype.ERROR);
            }
        }

        /// <summary>
        /// Invalidates the split container so it repaints after a scroll.
        /// </summary>
        private void scCollapse_Scroll(object sender, ScrollEventArgs e)
        {
            (sender as SplitContainer)!.Invalidate();
        }

        /// <summary>
        /// Integer setter. SetValue with an int stores a DWORD, which the integer reader gets back
        /// as text and parses.
        /// </summary>
        private void setValueToRegistry(string valueName, int value)
        {
            string CompanyName = @"Software\SharpPicLumen";

            try
            {
                using (RegistryKey key = Registry.CurrentUser.OpenSubKey(CompanyName, true))
                {
                    if (key != null)
                    {
                        key.SetValue(valueName, value);
                    }
                    else
                    {
                        using (RegistryKey newKey = Registry.CurrentUser.CreateSubKey(CompanyName))
                        {
                            newKey.SetValue(valueName, value);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message);
                myDebug("Error : " + ex.Message, eDebugtype.ERROR);
            }
        }

        /// <summary>
        /// Decrypts the two page scripts with FileEncryption and runs them in the current document,
        /// piclumen.js first and then SendPromptToWebView.js. Errors are logged and rethrown, so
        /// InitializeWebView fails as well.
        /// </summary>
        private async Task InitializeWebViewScripts()
        {
            try
            {


                string script = FileEncryption.DecryptFile(@"scripts\piclumen.js.enc", FileEncryption.Password);
                // ExecuteScriptAsync runs against whatever document is loaded at that moment, and
                // a later navigation drops what it defined. That is why
                // WebView_NavigationCompleted injects the scripts again.
                await webView.CoreWebView2.ExecuteScriptAsync(script);
                script = FileEncryption.DecryptFile(@"scripts\SendPromptToWebView.js.enc", FileEncryption.Password);
                await webView.CoreWebView2.ExecuteScriptAsync(script);

                myDebug("Scripts initialized successfully", eDebugtype.INFO);
            }
            catch (Exception ex)
            {
                myDebug($"Error initializing scripts: {ex.Message}", eDebugtype.ERROR);
                throw;
            }
        }
        /// <summary>
        /// Creates the CoreWebView2, points it at the generator page, hooks navigation completion
        /// and injects the scripts. isWebViewInitialized makes any further call do nothing until
        /// the flag is cleared.
        /// </summary>
        private async Task InitializeWebView()
        {
            if (isWebViewInitialized)
                return;

            try
            {
                // Passing null uses the default environment. CoreWebView2 stays null until this
                // completes, which the Start and send paths check.
                await webView.EnsureCoreWebView2Async(null);
                // Setting Source starts navigation without waiting for it, so the injection below
                // may run before the page itself has loaded.
                webView.Source = new Uri("https://piclumen.com/app/image-generator/create");

                // Add navigation completed event
                webView.NavigationCompleted += WebView_NavigationCompleted;

                await InitializeWebViewScripts();
                // Set only after the scripts ran without throwing; a failure leaves the flag
                // false, so a later call tries again.
                isWebViewInitialized = true;
                lastInitialization = DateTime.Now;
                myDebug("WebView initialized successfully", eDebugtype.INFO);
            }
            catch (Exception ex)
            {
                myDebug($"Error in InitializeWebView: {ex.Message}", eDebugtype.ERROR);
                throw;
            }
        }

        /// <summary>
        /// Re-injects the scripts after each successful navigation, including the first load of the
        /// generator page. Failed navigations are only logged.
        /// </summary>
        private async void WebView_NavigationCompleted(object? sender, CoreWebView2NavigationCompletedEventArgs e)
        {
            if (!e.IsSuccess)
            {
                myDebug($"Navigation failed with error: {e.WebErrorStatus}", eDebugtype.ERROR);
                return;
            }

            await InitializeWebViewScripts();
        }

        /// <summary>
        /// Asks the page whether the prompt textarea, a button, window.sendPrompt and
        /// window.waitForImageGenerationToFinish exist, and returns true only when all four do. Any
        /// script, JSON or missing-key failure is logged and counted as false, so false means
        /// either a page that is not ready or an answer that could not be read.
        /// </summary>
        private async Task<bool> CheckWebViewState()
        {
            try
            {
                var checkScript = @"
                (async () => {
                    try {
                        return {
                            hasInput: !!document.getElementsByClassName('n-input__textarea-el')[0],
                            hasButton: !!document.getElementsByClassName('n-button__content')[0],
                            hasSendPrompt: typeof window.sendPrompt === 'function',
                            hasWaitFunction: typeof window.waitForImageGenerationToFinish === 'function'
                        };
                    } catch (err) {
                        return { error: err.toString() };
                    }
                })()";

                var checkResult = await webView.CoreWebView2.ExecuteScriptAsync(checkScript);
                // ExecuteScriptAsync returns the script's result as JSON text, so it is parsed
                // into named elements.
                var resultDict = JsonSerializer.Deserialize<Dictionary<string, JsonElement>>(checkResult);

                if (resultDict.ContainsKey("error"))
                {
                    myDebug($"Error checking WebView state: {resultDict["error"]}", eDebugtype.ERROR);
                    return false;
                }

                // The indexer throws on a missing key and GetBoolean throws on a non-boolean
                // member; both cases end in the catch below.
                var isValid = resultDict["hasInput"].GetBoolean() &&
                             resultDict["hasButton"].GetBoolean() &&
                             resultDict["hasSendPrompt"].GetBoolean() &&
                             resultDict["hasWaitFunction"].GetBoolean();

                if (!isValid)
                {
                    myDebug("WebView state is invalid, needs reinitialization", eDebugtype.WARNING);
                }

                return isValid;
            }
            catch (Exception ex)
            {
                myDebug($"Error checking WebView state: {ex.Message}", eDebugtype.ERROR);
                return false;
            }
        }

        /// <summary>
        /// Waits out the cooldown, then reinitializes only when CheckWebViewState reports false.
        /// isWebViewInitialized is cleared first, because otherwise InitializeWebView would return
        /// at once.
        /// </summary>
        private async Task EnsureWebViewInitialized()
        {
            var timeSinceLastInit = (DateTime.Now - lastInitialization).TotalMilliseconds;
            if (timeSinceLastInit < REINITIALIZATION_COOLDOWN)
            {
                myDebug("Waiting for reinitialization cooldown...", eDebugtype.WARNING);
                // The delay is the whole cooldown, not the remainder. A check made 2 s after
                // initialization waits another 5 s, which is 7 s after initialization in total.
                await Task.Delay(REINITIALIZATION_COOLDOWN);
            }

            try
            {
                if (!await CheckWebViewState())
                {
                    myDebug("Reinitializing WebView...", eDebugtype.WARNING);
                    isWebViewInitialized = false;
                    await InitializeWebView();
                }
            }
            catch (Exception ex)
            {
                myDebug($"Error ensuring WebView initialization: {ex.Message}", eDebugtype.ERROR);
                throw;
            }
        }

        /// <summary>
        /// Injects the same two scripts as InitializeWebViewScripts, read from the Scripts folder,
        /// without catching anything, so a decryption or script error reaches the caller.
        /// </summary>
        private async Task StartMonitoringNewImages()
        {
            // First inject the image monitoring script
            string scriptToMonitorImageGeneration = FileEncryption.DecryptFile(@"Scripts\piclumen.js.enc", FileEncryption.Password);
            await webView.CoreWebView2.ExecuteScriptAsync(scriptToMonitorImageGeneration);

            myDebug("Image monitoring initialized", eDebugtype.INFO);

            // Then inject the WebView prompting script
            string script = FileEncryption.DecryptFile(@"Scripts\SendPromptToWebView.js.enc", FileEncryption.Password);
            await webView.CoreWebView2.ExecuteScriptAsync(script);
        }

        /// <summary>
        /// Entry point for every message the page posts. Names are matched case-insensitively, so
        /// "type"/"url" bind as well as "Type"/"Url". Url carries the payload for every kind: the
        /// image address, the status word or the log text. Unknown types and empty payloads are
        /// ignored, and exceptions are logged rather than leaving this async void handler.
        /// </summary>
        private async void webView_WebMessageReceived(object sender, CoreWebView2WebMessageReceivedEventArgs e)
        {
            try
            {
                string message = e.TryGetWebMessageAsString();
                myDebug("Received message: " + message, eDebugtype.INFO);

                var options = new JsonSerializerOptions
                {
                    PropertyNameCaseInsensitive = true
                };

                var data = JsonSerializer.Deserialize<JsonMessage>(message, options);


                if (data?.Type == "image" && !string.IsNullOrEmpty(data.Url))
                {
                    myDebug("Downloading image: " + data.Url, eDebugtype.INFO);
                    // DownloadImage fetches and saves the file synchronously, before this handler
                    // returns.
                    DownloadImage(data.Url, SanitizeFileName(Path.GetFileName(data.Url)));
                }

                else if (data?.Type == "status" && !string.IsNullOrEmpty(data.Url))
                {
                    // This check keeps a run going, because each finished generation pulls the
                    // next prompt. Pause and Stop change status, so a "Generated" that arrives
                    // after either of them is ignored.
                    if (data.Url == "Generated" && status == eStatus.Generating)
                    {
                        await getNextPromptAndSendToWebView();
                    }
                }
                else if (data?.Type == "ERROR" && !string.IsNullOrEmpty(data.Url))
                {
                    myDebug("Error from Browser: " + data.Url, eDebugtype.ERROR);
                }
                else if (data?.Type == "INFO" && !string.IsNullOrEmpty(data.Url))
                {
                    myDebug("Info from Browser: " + data.Url, eDebugtype.INFO);
                }
                else if (data?.Type == "WARNING" && !string.IsNullOrEmpty(data.Url))
                {
                    myDebug("Warning from Browser: " + data.Url, eDebugtype.WARNING);
                }
            }
            catch (Exception exp)
            {
                myDebug($"Error in WebMessageReceived: {exp}", eDebugtype.ERROR);
            }
        }


        /// <summary>
        /// Takes the prompt at currentPromptIndex, highlights its row, advances the index by the
        /// loop-mode rule, bumps NrGenerated and sends the prompt. It runs once from btnStart_Click
        /// and then once per "Generated" status message. When the index passes the end, it either
        /// starts the next cyclic pass or ends the run through btnStop_Click.
        /// </summary>
        private async Task getNextPromptAndSendToWebView()
        {
            try
            {

                if (currentPromptIndex == 0)
                    myDebug("Starting prompt processing", eDebugtype.INFO);
                // Still null until EnsureCoreWebView2Async has finished.
                if (webView.CoreWebView2 == null)
                {
                    MessageBox.Show("WebView not initialized.");
                    myDebug("WebView not initialized.", eDebugtype.ERROR);
                    return;
                }
                if (promptList.Count == 0)
                {
                    MessageBox.Show("Nenhum prompt encontrado.");
                    myDebug("Nenhum prompt encontrado.", eDebugtype.ERROR);
                    return;
                }
                // Cyclic wrap: with 3 prompts and NrOfLoops = 2 the sends go to indices 0,1,2,
                // then LoopsMade becomes 2 and 0,1,2 run again. The next wrap finds LoopsMade >= 2
                // and stops, so there are 6 sends in all.
                if (currentPromptIndex >= promptList.Count)
                {
                    currentPromptIndex = 0;

                    // check if LOOPMODE_CYCLIC 
                    if (LoopMode == LOOPMODE_CYCLIC)
                    {
                        if (LoopsMade >= NrOfLoops)
                        {
                            LoopsMade = 1;
                            // btnStop_Click also resets the index, the row colours, the counter
                            // and every NrGenerated, with null arguments it does not read.
                            btnStop_Click(null, null);
                            myDebug("All prompts processed", eDebugtype.INFO);
                            return;
                        }
                        else
                        {
                            LoopsMade++;
                            // On the second of two passes, for example, the status bar shows "Loop
                            // 2 de 2".
                            UpdateCounter(LoopsMade, NrOfLoops);
                        }
                    }
                    else
                    {
                        // Sequential: every prompt has had all its sends.
                        btnStop_Click(null, null);
                        myDebug("All prompts processed", eDebugtype.INFO);
                        return;
                    }

                }

                // Get prompt  
                var currentPrompt = promptList[currentPromptIndex];
                // Uses the WARNING level, so the line appears orange in the log and the status
                // bar; the number shown is one-based.
                myDebug($"Processing prompt {currentPromptIndex + 1}/{promptList.Count}: {currentPrompt.Prompt}", eDebugtype.WARNING);

                // Update UI to show which prompt is being processed
                for (int i = 0; i < promptList.Count; i++)
                {
                    // Grid rows follow promptList order because the grid is bound to it. Only the
                    // current row turns blue; every other row, including one marked BlueViolet,
                    // goes back to white.
                    if (i == currentPromptIndex)
                    {
                        gvPrompts.Rows[i].DefaultCellStyle.BackColor = Color.LightBlue;
                    }
                    else
                    {
                        gvPrompts.Rows[i].DefaultCellStyle.BackColor = Color.White;
                    }
                }

                // In sequential mode the index moves on with the send that brings NrGenerated up
                // to NrTobeGenerated; the increment comes below, hence the + 1. The LoopsMade stop
                // above applies only to cyclic mode; sequential mode stops at the wrap.
                if (LoopMode == LOOPMODE_SEQUENTIAL)
                {
                    // With NrTobeGenerated 3, the sends at NrGenerated 0 and 1 keep the index, and
                    // the send at 2 (2 + 1 >= 3) moves it on, so each prompt gets three sends.
                    if (currentPrompt.NrGenerated + 1 >= currentPrompt.NrTobeGenerated)
                    {
                        currentPromptIndex++;
                    }
                }
                else
                {
                    // Cyclic mode moves on after every send, so each pass sends each prompt once.
                    currentPromptIndex++;
                }

                // Counted when the prompt is sent, before the page reports any result; the grid
                // shows the new count after the Refresh below.
                currentPrompt.NrGenerated++;


                // SendPromptToWebView catches and shows its own errors, so the catch below does
                // not see them.
                await SendPromptToWebView(currentPrompt.Prompt);
                gvPrompts.Refresh();



            }
            catch (Exception ex)
            {
                myDebug("Error in prompt processing: " + ex.Message, eDebugtype.ERROR);
                MessageBox.Show("Error: " + ex.Message);
            }
        }

        /// <summary>
        /// Log levels for myDebug, each shown in its own colour.
        /// </summary>
        private enum eDebugtype
        {
            INFO, WARNING, ERROR
        }

        /// <summary>
        /// Appends a coloured line to txtLog and mirrors the message in the status bar. htmlColor
        /// colours the log tag; foreColor only affects the status text.
        /// </summary>
        private void myDebug(string message, eDebugtype type = eDebugtype.INFO)
        {
            string typeName = "";
            string htmlColor = "";
            Color foreColor = Color.Black;
            switch (type)
            {
                case eDebugtype.INFO:
                    typeName = "INFO";
                    htmlColor = "#0000FF";
                    foreColor = Color.Blue;
                    break;
                case eDebugtype.WARNING:
                    typeName = "WARNING";
                    htmlColor = "#FFA500";
                    foreColor = Color.Orange;
                    break;
                case eDebugtype.ERROR:
                    typeName = "ERROR";
                    htmlColor = "#FF0000";
                    foreColor = Color.Red;
                    break;
                default:
                    typeName = "INFO";
                    htmlColor = "#0000FF";
                    foreColor = Color.Red;
                    break;
            }

            // For example, ERROR with "x" gives "<b><color=#FF0000>ERROR</color></b> : x<br/>",
            // which cUtils.ConvertHtmlToRtf turns into RTF.
            string str = $"<b><color={htmlColor}>{typeName}</color></b> : {message}<br/>";
            // Moving the caret to the end and replacing the empty selection appends the line
            // without rewriting earlier text. The second move and ScrollToCaret keep the newest
            // line in view.
            txtLog.SelectionStart = txtLog.TextLength;

            txtLog.SelectedRtf = cUtils.ConvertHtmlToRtf(str);
            txtLog.SelectionStart = txtLog.TextLength;
            txtLog.ScrollToCaret();
            stsLabel.Text = message;
            stsLabel.ForeColor = foreColor;
        }



        /// <summary>
        /// Start and Pause share one button and are told apart by its caption. Pause only sets
        /// status to Queued, so incoming "Generated" messages stop the chain, while
        /// currentPromptIndex, LoopsMade and NrGenerated are kept and Start resumes from the next
        /// prompt. If the list is empty, Start first tries to fill it from txtPrompts.
        /// </summary>
        private async void btnStart_Click(object sender, EventArgs e)
        {
            try
            {
                if (btnStartPause.Text == "Pause")
                {
                    btnStartPause.Text = "Start";
                    status = eStatus.Queued;
                    myDebug("Em Pausa, Carregue em Start para começar.", eDebugtype.WARNING);
                    return;
                }

                myDebug("Starting prompt processing", eDebugtype.INFO);

                // Basic validation
                if (webView.CoreWebView2 == null)
                {
                    MessageBox.Show("WebView not initialized.");
                    myDebug("WebView not initialized.", eDebugtype.ERROR);
                    return;
                }
                if (promptList.Count == 0)
                {
                    // Called with null arguments, which btnFillGrid_Click does not read. Empty or
                    // cancelled input leaves the list empty, and Start then returns.
                    btnFillGrid_Click(null, null);
                    if (promptList.Count == 0)
                    {
                        return;
                    }
                }

                UpdateCounter(LoopsMade, NrOfLoops);
                btnStartPause.Text = "Pause";
                // Generating must be set before the first send, because the "Generated" reply is
                // checked against it.
                status = eStatus.Generating;

                await getNextPromptAndSendToWebView();


            }
            catch (Exception ex)
            {
                myDebug("Error in prompt processing: " + ex.Message, eDebugtype.ERROR);
                MessageBox.Show("Error: " + ex.Message);
            }
        }

        /// <summary>
        /// Sends one prompt by running sendPrompt, which CheckWebViewState expects on window, with
        /// the prompt placed inside a JavaScript template literal. Errors are shown and logged, not
        /// thrown.
        /// </summary>
        private async Task SendPromptToWebView(string prompt)
        {
            myDebug("Sending prompt: " + prompt, eDebugtype.INFO);

            try
            {
                // More careful escaping
                prompt = prompt.Replace("\\", "\\\\");  // Escape backslashes first
                prompt = prompt.Replace("`", "\\`");    // Escape backticks
                prompt = prompt.Replace("$", "\\$");    // Escape template placeholders
                prompt = prompt.Replace("'", "\\'");    // Escape single quotes
                await webView.CoreWebView2.ExecuteScriptAsync($"sendPrompt(`{prompt}`);");
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error sending prompt to WebView.");
                myDebug("Error sending prompt to WebView : " + ex.Message, eDebugtype.ERROR);
            }
        }

        /// <summary>
        /// Replaces each character from Path.GetInvalidFileNameChars with '_'; for example,
        /// "a?b.png" becomes "a_b.png".
        /// </summary>
        private string SanitizeFileName(string filename)
        {
            foreach (char c in Path.GetInvalidFileNameChars())
            {
                filename = filename.Replace(c, '_');
            }

            return filename;
        }
        /// <summary>
        /// Downloads the image bytes, decodes them with SkiaSharp and writes them again under
        /// txtDownloadPath at quality 100, in the format chosen in cbFileType. The name is built
        /// from FileName, currentPromptIndex and LoopsMade as they stand when the message arrives.
        /// Errors are logged and shown, and the method then returns.
        /// </summary>
        private void DownloadImage(string url, string filename)
        {


            try
            {
                using (WebClient client = new WebClient())
                {
                    // DownloadData blocks until the whole response is in memory.
                    using (MemoryStream stream = new MemoryStream(client.DownloadData(url)))
                    {
                        using (SKCodec codec = SKCodec.Create(stream))
                        {
                            using (SKBitmap bitmap = SKBitmap.Decode(codec))
                            {
                                // For example, FileName "imagem", currentPromptIndex 2 and
                                // LoopsMade 1 give "imagem_002_001"; "000" pads each number to
                                // three digits.
                                string saveFileName = $"{FileName}_{currentPromptIndex.ToString("000")}_{LoopsMade.ToString("000")}";

                                // format the image after they file type
                                string extension = string.Empty;
                                SKEncodedImageFormat format;
                                switch (FileType)
                                {
                                    case FILETYPE_WEBP:
                                        extension = ".webp";
                                        format = SKEncodedImageFormat.Webp;
                                        break;
                                    case FILETYPE_JPEG:
                                        extension = ".jpg";
                                        format = SKEncodedImageFormat.Jpeg;
                                        break;
                                    case FILETYPE_PNG:
                                        extension = ".png";
                                        format = SKEncodedImageFormat.Png;
                                        break;
                                    // Any FileType outside 0–2 falls back to PNG.
                                    default:
                                        extension = ".png";
                                        format = SKEncodedImageFormat.Png;
                                        break;
                                }
                                string fullfilename = Path.Combine(txtDownloadPath.Text, saveFileName + extension);
                                // if filename exists, add a number to the filename in the form of 001, 002, 003, etc.
                                if (File.Exists(fullfilename))
                                {
                                    // If imagem_002_001.png exists, the loop tries
                                    // imagem_002_001_001.png, then _002, and keeps the first free
                                    // name.
                                    int i = 1;
                                    while (File.Exists(fullfilename))
                                    {
                                        fullfilename = Path.Combine(txtDownloadPath.Text, saveFileName + "_" + i.ToString("000") + extension);
                                        i++;
                                    }
                                }
                                // Only the logged text gets doubled backslashes; the file itself
                                // is written to fullfilename unchanged.
                                string NomeComBarrasNormais = fullfilename.Replace("\\", "\\\\");
                                myDebug("Saving to: " + NomeComBarrasNormais, eDebugtype.INFO);
                                using (SKImage image = SKImage.FromBitmap(bitmap))
                                {
                                    using (SKData data = image.Encode(format, 100))
                                    {
                                        // The name was chosen to be free, so OpenWrite creates a
                                        // new file here.
                                        using (FileStream fileStream = File.OpenWrite(fullfilename))
                                        {
                                            data.SaveTo(fileStream);
                                        }
                                    }
                                }
                                myDebug("Image saved successfully", eDebugtype.INFO);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {

                myDebug("Download/conversion error: " + ex.Message, eDebugtype.ERROR);
                MessageBox.Show("Error processing image: " + ex.Message);
            }

        }


        private void lblOptions_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Shows or hides the settings panel that sits above the prompt tabs.
            scCollapse.Panel1Collapsed = !scCollapse.Panel1Collapsed;

        }

        private void btnDownloadPath_Click(object sender, EventArgs e)
        {
            using (FolderBrowserDialog dialog = new FolderBrowserDialog())
            {
                dialog.Description = "Selecione a pasta de download";
                // The dialog opens on the current folder. The new path is persisted only when the
                // user presses OK.
                dialog.SelectedPath = txtDownloadPath.Text;

                if (dialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    txtDownloadPath.Text = dialog.SelectedPath;
                    setValueToRegistry("DownloadPath", dialog.SelectedPath);
                }
            }
        }

        private void mnuCopy_Click(object sender, EventArgs e)
        {
            // Clipboard.SetText throws on an empty string, hence the length check.
            if (txtPrompts.SelectedText.Length > 0) Clipboard.SetText(txtPrompts.SelectedText);
        }

        private void mnuCut_Click(object sender, EventArgs e)
        {
            if (txtPrompts.SelectedText.Length > 0)
            {
                Clipboard.SetText(txtPrompts.SelectedText);
                // After the text is copied, replacing the selection with empty text removes it.
                txtPrompts.SelectedText = "";
            }
        }

        private void mnuPaste_Click(object sender, EventArgs e)
        {
            txtPrompts.Paste();
        }

        private void mnuSelectAll_Click(object sender, EventArgs e)
        {
            txtPrompts.SelectAll();
        }

        private void btnDownloadPath_ParentChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Rows already in the grid keep the NrTobeGenerated they were given. The new value affects
        /// only rows added later and the cyclic pass limit.
        /// </summary>
        private void udNumberOfLoops_ValueChanged(object sender, EventArgs e)
        {
            NrOfLoops = (int)udNumberOfLoops.Value;
            setValueToRegistry("NrOfPrompts", NrOfLoops);
        }

        private void cbLoopMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A change made during a run takes effect on the next send.
            LoopMode = cbLoopMode.SelectedIndex;
            setValueToRegistry("LoopMode", LoopMode);

        }

        /// <summary>
        /// Turns each non-blank line of txtPrompts into a row with NrTobeGenerated set to NrOfLoops
        /// and NrGenerated 0, then switches to the grid tab and clears the text box. If rows
        /// already exist, the user is asked first: answer Two clears them, Three or Cancel abandons
        /// the fill, and any other answer appends.
        /// </summary>
        private void btnFillGrid_Click(object sender, EventArgs e)
        {
            // Splits only on '\n', the line break RichTextBox uses in Text. RemoveEmptyEntries
            // drops blank lines, so "a\n\nb" gives two entries.
            string[] lines = txtPrompts.Text.Split(['\n'], StringSplitOptions.RemoveEmptyEntries);
            int nLines = lines.Length;

            if (nLines == 0)
            {
                MessageBox.Show("Nenhum prompt encontrado.");
                myDebug("Nenhum prompt encontrado.", eDebugtype.ERROR);
                return;
            }
            if (promptList.Count > 0)
            {
                // Warn User if overwrite or augment list
                var answer = cUtils.MyShowMessage("<h3>A Lista não está vazia,  quer adicionar estes prompts ao fim da lista ?</h3><br/>\r\n" +
                    "<b><color=#FF0000>SIM</color></b> : Adiciona prompts à lista existente<br/>\r\n" +
                    "<b><color=#FF0000>NÃO</color></b> : Limpa a lista existente e adiciona os prompts novos<br/>\r\n" +
                    "<b><color=#FF0000>CANCELAR</color></b> : Cancela o Processo<br/>", "Atenção !!!", "Cancelar", "Não", "Sim");
                if (answer == cUtils.eButtons.Two)
                {
                    promptList.Clear();

                }
                else if (answer == cUtils.eButtons.Three || answer == cUtils.eButtons.Cancel)
                {
                    return;
                }
            }

            for (int i = 0; i < nLines; i++)
            {
                // Lines made only of spaces survive the split and are skipped here; the stored
                // prompt keeps its surrounding spaces.
                if (lines[i].Trim() != "")
                {
                    promptList.Add(new PromptList { Prompt = lines[i], NrTobeGenerated = NrOfLoops, NrGenerated = 0 });
                }
            }
            tcPrompts.SelectedIndex = 1;
            myDebug($"Added {nLines} prompts to the list", eDebugtype.INFO);
            txtPrompts.Clear();
        }

        /// <summary>
        /// Ends a run and resets it: status Generated, index 0, pass 1, white rows, a counter of
        /// "Loop 0 de N" and every NrGenerated back to 0. getNextPromptAndSendToWebView calls it
        /// with null arguments at the end of a run.
        /// </summary>
        private void btnStop_Click(object sender, EventArgs e)
        {
            status = eStatus.Generated;
            currentPromptIndex = 0;
            LoopsMade = 1;


            // reset prompt color
            btnStartPause.Text = "Start";
            for (int i = 0; i < promptList.Count; i++)
            {
                // Rows match promptList one for one, so the list's count bounds the grid index.
                gvPrompts.Rows[i].DefaultCellStyle.BackColor = Color.White;
            }
            UpdateCounter(0, NrOfLoops);
            myDebug("Generation process stopped", eDebugtype.WARNING);

            // Prompt List NrGenerated reset to 0
            if (promptList != null && promptList.Count > 0)
            {
                foreach (PromptList item in promptList)
                {
                    item.NrGenerated = 0;
                }
                gvPrompts.Refresh();

            }

        }

        /// <summary>
        /// The parameters hide the fields of the same names, and callers pass the values to show;
        /// for example, (2, 5) gives "Loop 2 de 5".
        /// </summary>
        private void UpdateCounter(int LoopsMade, int NrOfLoops)
        {
            stsCounter.Text = $"Loop {LoopsMade} de {NrOfLoops}";
        }

        private void cbFileType_SelectedIndexChanged(object sender, EventArgs e)
        {
            FileType = cbFileType.SelectedIndex;
            setValueToRegistry("FileType", FileType);
        }

        private void txtFileName_TextChanged(object sender, EventArgs e)
        {
            FileName = txtFileName.Text;
            // Written on each keystroke, so the registry holds the current text.
            setValueToRegistry("FileName", FileName);
        }

        /// <summary>
        /// Copies every prompt back into txtPrompts, each followed by a blank line that
        /// btnFillGrid_Click's split drops again. Three or Cancel abandons the conversion, One also
        /// clears the list afterwards, and any other answer keeps it; the text tab is then shown.
        /// </summary>
        private void btnListToText_Click(object sender, EventArgs e)
        {
            var answer = cUtils.MyShowMessage("<h1><center>Deseja Limpar a lista depois de convertida ?</center></h1>", "Atenção !!!", "Cancelar", "Não", "Sim");
            if (answer == cUtils.eButtons.Three || answer == cUtils.eButtons.Cancel)
            {
                return;
            }
            for (int i = 0; i < promptList.Count; i++)
            {
                // Prompts are appended after any text already in the box.
                txtPrompts.Text += promptList[i].Prompt + "\n\n";
            }
            if (answer == cUtils.eButtons.One)
            {
                promptList.Clear();
            }
            tcPrompts.SelectedIndex = 0;

        }

        private void gvPrompts_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Selects the row under the mouse when the grid menu opens, so that delete and mark act on
        /// that row; with MultiSelect off, the old selection is dropped. A click outside any row
        /// gives RowIndex -1 and leaves the selection as it was.
        /// </summary>
        private void mnuForGrid_Opened(object sender, EventArgs e)
        {
            // Seleccionar a linha em causa
            var position = gvPrompts.HitTest(gvPrompts.PointToClient(Cursor.Position).X, gvPrompts.PointToClient(Cursor.Position).Y);
            if (position.RowIndex >= 0)
            {
                gvPrompts.Rows[position.RowIndex].Selected = true;
            }

        }

        /// <summary>
        /// Asks before removing the selected row; answer Two removes it from promptList and
        /// therefore from the grid. This relies on a selected row, which mnuForGrid_Opened
        /// supplies.
        /// </summary>
        private void apagarPromptToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // get prompt
            string prompt = gvPrompts.SelectedRows[0].Cells["colPrompt"].Value.ToString();
            int position = gvPrompts.SelectedRows[0].Index;
            switch (cUtils.MyShowMessage("<h1><center>Deseja apagar o prompt seleccionado ?</center></h1> <br/> Prompt : <i>" + prompt + "</i>", "Atenção !!!", "Não", "Sim", ""))
            {
                case cUtils.eButtons.One:
                    break;
                case cUtils.eButtons.Two:
                    gvPrompts.Invalidate();
                    promptList.RemoveAt(position);
                    gvPrompts.Refresh();
                    break;
                case cUtils.eButtons.Three:
                    break;
                default:
                    break;
            }


        }

        /// <summary>
        /// Makes the selected row the next prompt to send by moving currentPromptIndex, and marks
        /// it BlueViolet until the next send repaints the rows.
        /// </summary>
        private void marcarComoProximoPromptToolStripMenuItem_Click(object sender, EventArgs e)
        {
            currentPromptIndex = gvPrompts.SelectedRows[0].Index;
            for (int i = 0; i < promptList.Count; i++)
            {
                if (i == currentPromptIndex)
                {
                    gvPrompts.Rows[i].DefaultCellStyle.BackColor = Color.BlueViolet;
                }
            }

        }

        private void lblOptions_MouseClick(object sender, MouseEventArgs e)
        {

            // Opens frmEncrypt as a modal dialog only on a right click while a debugger is
            // attached; a left click goes to lblOptions_LinkClicked.
            if (e.Button == MouseButtons.Right && Debugger.IsAttached)
            {
                frmEncrypt encryptForm = new frmEncrypt();
                encryptForm.StartPosition = FormStartPosition.CenterParent;
                encryptForm.ShowDialog();
            }
        }



        /// <summary>
        /// Both members are nullable because the page may leave either out. The handler compares
        /// Type with each known kind and ignores an empty Url.
        /// </summary>
        private class JsonMessage
        {
            public string? Type { get; set; }
            public string? Url { get; set; }
        }

        /// <summary>
        /// One grid row: the prompt text, the number of sends wanted and the number already sent.
        /// The required members make every object initializer set all three.
        /// </summary>
        public class PromptList
        {
            public required string Prompt { get; set; }
            public required int NrTobeGenerated { get; set; }
            public required int NrGenerated { get; set; }
        }

        private enum eStatus
        {
            Queued, Generating, Generated
        }
    }
}
