using System.ComponentModel;

namespace SharpPicLumen
{
    partial class frmMain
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
            components = new System.ComponentModel.Container();
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(frmMain));
            mnuForTXT = new ContextMenuStrip(components);
            mnuCopy = new ToolStripMenuItem();
            mnuCut = new ToolStripMenuItem();
            mnuPaste = new ToolStripMenuItem();
            toolStripMenuItem1 = new ToolStripSeparator();
            mnuSelectAll = new ToolStripMenuItem();
            scWebViewPanel = new SplitContainer();
            webView = new Microsoft.Web.WebView2.WinForms.WebView2();
            tableLayoutPanel1 = new TableLayoutPanel();
            scCollapse = new SplitContainer();
            tableLayoutPanel2 = new TableLayoutPanel();
            label1 = new Label();
            tableLayoutPanel3 = new TableLayoutPanel();
            txtDownloadPath = new TextBox();
            btnDownloadPath = new Button();
            label2 = new Label();
            udNumberOfLoops = new NumericUpDown();
            label3 = new Label();
            cbLoopMode = new ComboBox();
            txtHelp = new RichTextBox();
            label4 = new Label();
            label5 = new Label();
            cbFileType = new ComboBox();
            txtFileName = new TextBox();
            tcPrompts = new TabControl();
            tpRawPrompts = new TabPage();
            txtPrompts = new RichTextBox();
            btnFillGrid = new Button();
            tpGridPrompt = new TabPage();
            gvPrompts = new DataGridView();
            colGerados = new DataGridViewTextBoxColumn();
            colAGerar = new DataGridViewTextBoxColumn();
            colPrompt = new DataGridViewTextBoxColumn();
            mnuForGrid = new ContextMenuStrip(components);
            apagarPromptToolStripMenuItem = new ToolStripMenuItem();
            marcarComoProximoPromptToolStripMenuItem = new ToolStripMenuItem();
            btnListToText = new Button();
            tpLog = new TabPage();
            txtLog = new RichTextBox();
            lblOptions = new LinkLabel();
            tableLayoutPanel4 = new TableLayoutPanel();
            btnStartPause = new Button();
            btnStop = new Button();
            statusStrip1 = new StatusStrip();
            stsLabel = new ToolStripStatusLabel();
            toolStripStatusLabel1 = new ToolStripStatusLabel();
            stsCounter = new ToolStripStatusLabel();
            mnuForTXT.SuspendLayout();
            scWebViewPanel.Panel1.SuspendLayout();
            scWebViewPanel.Panel2.SuspendLayout();
            ((ISupportInitialize)scWebViewPanel).BeginInit();
            scWebViewPanel.SuspendLayout();
            ((ISupportInitialize)webView).BeginInit();
            tableLayoutPanel1.SuspendLayout();
            ((ISupportInitialize)scCollapse).BeginInit();
            scCollapse.Panel1.SuspendLayout();
            scCollapse.Panel2.SuspendLayout();
            scCollapse.SuspendLayout();
            tableLayoutPanel2.SuspendLayout();
            tableLayoutPanel3.SuspendLayout();
            ((ISupportInitialize)udNumberOfLoops).BeginInit();
            tcPrompts.SuspendLayout();
            tpRawPrompts.SuspendLayout();
            tpGridPrompt.SuspendLayout();
            ((ISupportInitialize)gvPrompts).BeginInit();
            mnuForGrid.SuspendLayout();
            tpLog.SuspendLayout();
            tableLayoutPanel4.SuspendLayout();
            statusStrip1.SuspendLayout();
            SuspendLayout();
            // 
            // mnuForTXT
            // 
            mnuForTXT.Items.AddRange(new ToolStripItem[] { mnuCopy, mnuCut, mnuPaste, toolStripMenuItem1, mnuSelectAll });
            mnuForTXT.Name = "mnuForTXT";
            mnuForTXT.Size = new Size(166, 98);
            // 
            // mnuCopy
            // 
            mnuCopy.Name = "mnuCopy";
            mnuCopy.Size = new Size(165, 22);
            mnuCopy.Text = "Copiar";
            mnuCopy.Click += mnuCopy_Click;
            // 
            // mnuCut
            // 
            mnuCut.Name = "mnuCut";
            mnuCut.Size = new Size(165, 22);
            mnuCut.Text = "Cortar";
            mnuCut.Click += mnuCut_Click;
            // 
            // mnuPaste
            // 
            mnuPaste.Name = "mnuPaste";
            mnuPaste.Size = new Size(165, 22);
            mnuPaste.Text = "Colar";
            mnuPaste.Click += mnuPaste_Click;
            // 
            // toolStripMenuItem1
            // 
            toolStripMenuItem1.Name = "toolStripMenuItem1";
            toolStripMenuItem1.Size = new Size(162, 6);
            // 
            // mnuSelectAll
            // 
            mnuSelectAll.Name = "mnuSelectAll";
            mnuSelectAll.Size = new Size(165, 22);
            mnuSelectAll.Text = "Seleccionar Tudo";
            mnuSelectAll.Click += mnuSelectAll_Click;
            // 
            // scWebViewPanel
            // 
            scWebViewPanel.Dock = DockStyle.Fill;
            scWebViewPanel.Location = new Point(0, 0);
            scWebViewPanel.Name = "scWebViewPanel";
            // 
            // scWebViewPanel.Panel1
            // 
            scWebViewPanel.Panel1.Controls.Add(webView);
            // 
            // scWebViewPanel.Panel2
            // 
            scWebViewPanel.Panel2.Controls.Add(tableLayoutPanel1);
            scWebViewPanel.Size = new Size(1251, 874);
            scWebViewPanel.SplitterDistance = 853;
            scWebViewPanel.TabIndex = 4;
            // 
            // webView
            // 
            webView.AllowExternalDrop = true;
            webView.CreationProperties = null;
            webView.DefaultBackgroundColor = Color.White;
            webView.Dock = DockStyle.Fill;
            webView.Location = new Point(0, 0);
            webView.Name = "webView";
            webView.Size = new Size(853, 874);
            webView.TabIndex = 0;
            webView.ZoomFactor = 1D;
            webView.WebMessageReceived += webView_WebMessageReceived;
            // 
            // tableLayoutPanel1
            // 
            tableLayoutPanel1.ColumnCount = 1;
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tableLayoutPanel1.Controls.Add(scCollapse, 0, 1);
            tableLayoutPanel1.Controls.Add(lblOptions, 0, 0);
            tableLayoutPanel1.Controls.Add(tableLayoutPanel4, 0, 2);
            tableLayoutPanel1.Dock = DockStyle.Fill;
            tableLayoutPanel1.Location = new Point(0, 0);
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            tableLayoutPanel1.RowCount = 3;
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 90F));
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 10F));
            tableLayoutPanel1.Size = new Size(394, 874);
            tableLayoutPanel1.TabIndex = 0;
            // 
            // scCollapse
            // 
            scCollapse.BorderStyle = BorderStyle.FixedSingle;
            scCollapse.Dock = DockStyle.Fill;
            scCollapse.Location = new Point(3, 23);
            scCollapse.Name = "scCollapse";
            scCollapse.Orientation = Orientation.Horizontal;
            // 
            // scCollapse.Panel1
            // 
            scCollapse.Panel1.AutoScroll = true;
            scCollapse.Panel1.Controls.Add(tableLayoutPanel2);
            // 
            // scCollapse.Panel2
            // 
            scCollapse.Panel2.Controls.Add(tcPrompts);
            scCollapse.Size = new Size(388, 762);
            scCollapse.SplitterDistance = 183;
            scCollapse.TabIndex = 2;
            // 
            // tableLayoutPanel2
            // 
            tableLayoutPanel2.ColumnCount = 2;
            tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle());
            tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle());
            tableLayoutPanel2.Controls.Add(label1, 0, 0);
            tableLayoutPanel2.Controls.Add(tableLayoutPanel3, 1, 0);
            tableLayoutPanel2.Controls.Add(label2, 0, 1);
            tableLayoutPanel2.Controls.Add(udNumberOfLoops, 1, 1);
            tableLayoutPanel2.Controls.Add(label3, 0, 4);
            tableLayoutPanel2.Controls.Add(cbLoopMode, 1, 4);
            tableLayoutPanel2.Controls.Add(txtHelp, 0, 5);
            tableLayoutPanel2.Controls.Add(label4, 0, 2);
            tableLayoutPanel2.Controls.Add(label5, 0, 3);
            tableLayoutPanel2.Controls.Add(cbFileType, 1, 2);
            tableLayoutPanel2.Controls.Add(txtFileName, 1, 3);
            tableLayoutPanel2.Dock = DockStyle.Fill;
            tableLayoutPanel2.Location = new Point(0, 0);
            tableLayoutPanel2.Name = "tableLayoutPanel2";
            tableLayoutPanel2.RowCount = 6;
            tableLayoutPanel2.RowStyles.Add(new RowStyle());
            tableLayoutPanel2.RowStyles.Add(new RowStyle());
            tableLayoutPanel2.RowStyles.Add(new RowStyle());
            tableLayoutPanel2.RowStyles.Add(new RowStyle());
            tableLayoutPanel2.RowStyles.Add(new RowStyle());
            tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            tableLayoutPanel2.Size = new Size(386, 181);
            tableLayoutPanel2.TabIndex = 0;
            // 
            // label1
            // 
            label1.Dock = DockStyle.Fill;
            label1.Location = new Point(3, 0);
            label1.Name = "label1";
            label1.Size = new Size(139, 64);
            label1.TabIndex = 0;
            label1.Text = "Download Path :";
            label1.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // tableLayoutPanel3
            // 
            tableLayoutPanel3.ColumnCount = 1;
            tableLayoutPanel3.ColumnStyles.Add(new ColumnStyle());
            tableLayoutPanel3.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 20F));
            tableLayoutPanel3.Controls.Add(txtDownloadPath, 0, 0);
            tableLayoutPanel3.Controls.Add(btnDownloadPath, 0, 1);
            tableLayoutPanel3.Dock = DockStyle.Top;
            tableLayoutPanel3.Location = new Point(148, 3);
            tableLayoutPanel3.Name = "tableLayoutPanel3";
            tableLayoutPanel3.RowCount = 2;
            tableLayoutPanel3.RowStyles.Add(new RowStyle());
            tableLayoutPanel3.RowStyles.Add(new RowStyle());
            tableLayoutPanel3.Size = new Size(244, 58);
            tableLayoutPanel3.TabIndex = 3;
            // 
            // txtDownloadPath
            // 
            txtDownloadPath.Dock = DockStyle.Top;
            txtDownloadPath.Location = new Point(3, 3);
            txtDownloadPath.Name = "txtDownloadPath";
            txtDownloadPath.ReadOnly = true;
            txtDownloadPath.Size = new Size(347, 23);
            txtDownloadPath.TabIndex = 1;
            // 
            // btnDownloadPath
            // 
            btnDownloadPath.Dock = DockStyle.Top;
            btnDownloadPath.Location = new Point(3, 32);
            btnDownloadPath.Name = "btnDownloadPath";
            btnDownloadPath.Size = new Size(347, 23);
            btnDownloadPath.TabIndex = 2;
            btnDownloadPath.Text = "...";
            btnDownloadPath.UseVisualStyleBackColor = true;
            btnDownloadPath.Click += btnDownloadPath_Click;
            btnDownloadPath.ParentChanged += btnDownloadPath_ParentChanged;
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Dock = DockStyle.Fill;
            label2.Location = new Point(3, 64);
            label2.Name = "label2";
            label2.Size = new Size(139, 29);
            label2.TabIndex = 4;
            label2.Text = "Número de Repetições:";
            label2.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // udNumberOfLoops
            // 
            udNumberOfLoops.AutoSize = false;
            udNumberOfLoops.Location = new Point(148, 67);
            udNumberOfLoops.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
            udNumberOfLoops.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            udNumberOfLoops.Name = "udNumberOfLoops";
            udNumberOfLoops.Size = new Size(41, 23);
            udNumberOfLoops.TabIndex = 5;
            udNumberOfLoops.Value = new decimal(new int[] { 1, 0, 0, 0 });
            udNumberOfLoops.ValueChanged += udNumberOfLoops_ValueChanged;
            // 
            // label3
            // 
            label3.Dock = DockStyle.Top;
            label3.Location = new Point(3, 151);
            label3.Name = "label3";
            label3.Size = new Size(139, 23);
            label3.TabIndex = 6;
            label3.Text = "Modo da Repetição : ";
            label3.TextAlign = ContentAlignment.MiddleCenter;
            label3.Visible = false;
            // 
            // cbLoopMode
            // 
            cbLoopMode.DropDownStyle = ComboBoxStyle.DropDownList;
            cbLoopMode.FormattingEnabled = true;
            cbLoopMode.Items.AddRange(new object[] { "Modo Cíclico", "Modo Sequencial" });
            cbLoopMode.Location = new Point(148, 154);
            cbLoopMode.Name = "cbLoopMode";
            cbLoopMode.Size = new Size(127, 23);
            cbLoopMode.TabIndex = 7;
            cbLoopMode.Visible = false;
            cbLoopMode.SelectedIndexChanged += cbLoopMode_SelectedIndexChanged;
            // 
            // txtHelp
            // 
            txtHelp.BorderStyle = BorderStyle.None;
            tableLayoutPanel2.SetColumnSpan(txtHelp, 2);
            txtHelp.Dock = DockStyle.Fill;
            txtHelp.Location = new Point(3, 183);
            txtHelp.Name = "txtHelp";
            txtHelp.ReadOnly = true;
            txtHelp.Size = new Size(389, 14);
            txtHelp.TabIndex = 8;
            txtHelp.Text = "";
            txtHelp.Visible = false;
            // 
            // label4
            // 
            label4.AutoSize = true;
            label4.Dock = DockStyle.Fill;
            label4.Location = new Point(3, 93);
            label4.Name = "label4";
            label4.Size = new Size(139, 29);
            label4.TabIndex = 9;
            label4.Text = "Guardar Imagem como : ";
            label4.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // label5
            // 
            label5.AutoSize = true;
            label5.Dock = DockStyle.Fill;
            label5.Location = new Point(3, 122);
            label5.Name = "label5";
            label5.Size = new Size(139, 29);
            label5.TabIndex = 10;
            label5.Text = "Nome do Ficheiro";
            label5.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // cbFileType
            // 
            cbFileType.DropDownStyle = ComboBoxStyle.DropDownList;
            cbFileType.FormattingEnabled = true;
            cbFileType.Items.AddRange(new object[] { "WEBP", "JPEG", "PNG" });
            cbFileType.Location = new Point(148, 96);
            cbFileType.Name = "cbFileType";
            cbFileType.Size = new Size(121, 23);
            cbFileType.TabIndex = 11;
            cbFileType.SelectedIndexChanged += cbFileType_SelectedIndexChanged;
            // 
            // txtFileName
            // 
            txtFileName.Dock = DockStyle.Fill;
            txtFileName.Location = new Point(148, 125);
            txtFileName.Name = "txtFileName";
            txtFileName.Size = new Size(244, 23);
            txtFileName.TabIndex = 12;
            txtFileName.TextChanged += txtFileName_TextChanged;
            // 
            // tcPrompts
            // 
            tcPrompts.Controls.Add(tpRawPrompts);
            tcPrompts.Controls.Add(tpGridPrompt);
            tcPrompts.Controls.Add(tpLog);
            tcPrompts.Dock = DockStyle.Fill;
            tcPrompts.Location = new Point(0, 0);
            tcPrompts.Name = "tcPrompts";
            tcPrompts.SelectedIndex = 0;
            tcPrompts.Size = new Size(386, 573);
            tcPrompts.TabIndex = 0;
            // 
            // tpRawPrompts
            // 
            tpRawPrompts.Controls.Add(txtPrompts);
            tpRawPrompts.Controls.Add(btnFillGrid);
            tpRawPrompts.Location = new Point(4, 24);
            tpRawPrompts.Name = "tpRawPrompts";
            tpRawPrompts.Padding = new Padding(3);
            tpRawPrompts.Size = new Size(378, 545);
            tpRawPrompts.TabIndex = 0;
            tpRawPrompts.Text = "Prompt (Texto)";
            tpRawPrompts.UseVisualStyleBackColor = true;
            // 
            // txtPrompts
            // 
            txtPrompts.AutoWordSelection = true;
            txtPrompts.BorderStyle = BorderStyle.FixedSingle;
            txtPrompts.ContextMenuStrip = mnuForTXT;
            txtPrompts.Dock = DockStyle.Fill;
            txtPrompts.Location = new Point(3, 3);
            txtPrompts.Name = "txtPrompts";
            txtPrompts.Size = new Size(372, 516);
            txtPrompts.TabIndex = 3;
            txtPrompts.Text = "";
            // 
            // btnFillGrid
            // 
            btnFillGrid.Dock = DockStyle.Bottom;
            btnFillGrid.Location = new Point(3, 519);
            btnFillGrid.Name = "btnFillGrid";
            btnFillGrid.Size = new Size(372, 23);
            btnFillGrid.TabIndex = 2;
            btnFillGrid.Text = "Preencher Tabela";
            btnFillGrid.UseVisualStyleBackColor = true;
            btnFillGrid.Click += btnFillGrid_Click;
            // 
            // tpGridPrompt
            // 
            tpGridPrompt.Controls.Add(gvPrompts);
            tpGridPrompt.Controls.Add(btnListToText);
            tpGridPrompt.Location = new Point(4, 24);
            tpGridPrompt.Name = "tpGridPrompt";
            tpGridPrompt.Padding = new Padding(3);
            tpGridPrompt.Size = new Size(378, 545);
            tpGridPrompt.TabIndex = 1;
            tpGridPrompt.Text = "Prompt (Tabela)";
            tpGridPrompt.UseVisualStyleBackColor = true;
            // 
            // gvPrompts
            // 
            gvPrompts.AllowUserToAddRows = false;
            gvPrompts.AllowUserToOrderColumns = true;
            gvPrompts.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            gvPrompts.Columns.AddRange(new DataGridViewColumn[] { colGerados, colAGerar, colPrompt });
            gvPrompts.ContextMenuStrip = mnuForGrid;
            dataGridViewCellStyle1.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = SystemColors.Window;
            dataGridViewCellStyle1.Font = new Font("Segoe UI", 9F);
            dataGridViewCellStyle1.ForeColor = SystemColors.ControlText;
            dataGridViewCellStyle1.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = DataGridViewTriState.True;
            gvPrompts.DefaultCellStyle = dataGridViewCellStyle1;
            gvPrompts.Dock = DockStyle.Fill;
            gvPrompts.Location = new Point(3, 3);
            gvPrompts.MultiSelect = false;
            gvPrompts.Name = "gvPrompts";
            gvPrompts.RowTemplate.Resizable = DataGridViewTriState.True;
            gvPrompts.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            gvPrompts.Size = new Size(372, 516);
            gvPrompts.TabIndex = 0;
            gvPrompts.Click += gvPrompts_Click;
            // 
            // colGerados
            // 
            colGerados.DataPropertyName = "NrGenerated";
            colGerados.HeaderText = "Gerados";
            colGerados.Name = "colGerados";
            colGerados.ReadOnly = true;
            // 
            // colAGerar
            // 
            colAGerar.DataPropertyName = "NrTobeGenerated";
            colAGerar.HeaderText = "A Gerar";
            colAGerar.Name = "colAGerar";
            colAGerar.Visible = false;
            // 
            // colPrompt
            // 
            colPrompt.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            colPrompt.DataPropertyName = "Prompt";
            dataGridViewCellStyle2.WrapMode = DataGridViewTriState.True;
            colPrompt.DefaultCellStyle = dataGridViewCellStyle2;
            colPrompt.HeaderText = "Prompt";
            colPrompt.Name = "colPrompt";
            colPrompt.SortMode = DataGridViewColumnSortMode.NotSortable;
            colPrompt.Width = 53;
            // 
            // mnuForGrid
            // 
            mnuForGrid.Items.AddRange(new ToolStripItem[] { apagarPromptToolStripMenuItem, marcarComoProximoPromptToolStripMenuItem });
            mnuForGrid.Name = "mnuForGrid";
            mnuForGrid.Size = new Size(236, 48);
            mnuForGrid.Opened += mnuForGrid_Opened;
            // 
            // apagarPromptToolStripMenuItem
            // 
            apagarPromptToolStripMenuItem.Name = "apagarPromptToolStripMenuItem";
            apagarPromptToolStripMenuItem.Size = new Size(235, 22);
            apagarPromptToolStripMenuItem.Text = "Apagar Prompt";
            apagarPromptToolStripMenuItem.Click += apagarPromptToolStripMenuItem_Click;
            // 
            // marcarComoProximoPromptToolStripMenuItem
            // 
            marcarComoProximoPromptToolStripMenuItem.Name = "marcarComoProximoPromptToolStripMenuItem";
            marcarComoProximoPromptToolStripMenuItem.Size = new Size(235, 22);
            marcarComoProximoPromptToolStripMenuItem.Text = "Marcar como Proximo Prompt";
            marcarComoProximoPromptToolStripMenuItem.Click += marcarComoProximoPromptToolStripMenuItem_Click;
            // 
            // btnListToText
            // 
            btnListToText.Dock = DockStyle.Bottom;
            btnListToText.Location = new Point(3, 519);
            btnListToText.Name = "btnListToText";
            btnListToText.Size = new Size(372, 23);
            btnListToText.TabIndex = 1;
            btnListToText.Text = "Converter Lista Para Texto";
            btnListToText.UseVisualStyleBackColor = true;
            btnListToText.Click += btnListToText_Click;
            // 
            // tpLog
            // 
            tpLog.Controls.Add(txtLog);
            tpLog.Location = new Point(4, 24);
            tpLog.Name = "tpLog";
            tpLog.Padding = new Padding(3);
            tpLog.Size = new Size(378, 545);
            tpLog.TabIndex = 2;
            tpLog.Text = "Logs";
            tpLog.UseVisualStyleBackColor = true;
            // 
            // txtLog
            // 
            txtLog.BorderStyle = BorderStyle.FixedSingle;
            txtLog.Dock = DockStyle.Fill;
            txtLog.Location = new Point(3, 3);
            txtLog.Name = "txtLog";
            txtLog.ReadOnly = true;
            txtLog.Size = new Size(372, 539);
            txtLog.TabIndex = 0;
            txtLog.Text = "";
            // 
            // lblOptions
            // 
            lblOptions.AutoSize = true;
            lblOptions.Anchor = AnchorStyles.Right;
            lblOptions.Location = new Point(3, 0);
            lblOptions.Name = "lblOptions";
            lblOptions.Size = new Size(388, 20);
            lblOptions.TabIndex = 3;
            lblOptions.TabStop = true;
            lblOptions.Text = "Options";
            lblOptions.TextAlign = ContentAlignment.MiddleRight;
            lblOptions.LinkClicked += lblOptions_LinkClicked;
            lblOptions.MouseClick += lblOptions_MouseClick;
            // 
            // tableLayoutPanel4
            // 
            tableLayoutPanel4.ColumnCount = 2;
            tableLayoutPanel4.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            tableLayoutPanel4.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            tableLayoutPanel4.Controls.Add(btnStartPause, 0, 0);
            tableLayoutPanel4.Controls.Add(btnStop, 1, 0);
            tableLayoutPanel4.Dock = DockStyle.Fill;
            tableLayoutPanel4.Location = new Point(3, 791);
            tableLayoutPanel4.Name = "tableLayoutPanel4";
            tableLayoutPanel4.RowCount = 1;
            tableLayoutPanel4.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tableLayoutPanel4.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            tableLayoutPanel4.Size = new Size(388, 80);
            tableLayoutPanel4.TabIndex = 4;
            // 
            // btnStartPause
            // 
            btnStartPause.Dock = DockStyle.Fill;
            btnStartPause.Location = new Point(3, 3);
            btnStartPause.Name = "btnStartPause";
            btnStartPause.Size = new Size(188, 74);
            btnStartPause.TabIndex = 2;
            btnStartPause.Text = "Start";
            btnStartPause.UseVisualStyleBackColor = true;
            btnStartPause.Click += btnStart_Click;
            // 
            // btnStop
            // 
            btnStop.Dock = DockStyle.Fill;
            btnStop.Location = new Point(197, 3);
            btnStop.Name = "btnStop";
            btnStop.Size = new Size(188, 74);
            btnStop.TabIndex = 3;
            btnStop.Text = "Stop";
            btnStop.UseVisualStyleBackColor = true;
            btnStop.Click += btnStop_Click;
            // 
            // statusStrip1
            // 
            statusStrip1.Items.AddRange(new ToolStripItem[] { stsLabel, toolStripStatusLabel1, stsCounter });
            statusStrip1.Location = new Point(0, 874);
            statusStrip1.Name = "statusStrip1";
            statusStrip1.Size = new Size(1251, 22);
            statusStrip1.TabIndex = 5;
            statusStrip1.Text = "statusStrip1";
            // 
            // stsLabel
            // 
            stsLabel.BorderStyle = Border3DStyle.Bump;
            stsLabel.Name = "stsLabel";
            stsLabel.Size = new Size(12, 17);
            stsLabel.Text = "_";
            // 
            // toolStripStatusLabel1
            // 
            toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            toolStripStatusLabel1.Size = new Size(0, 17);
            // 
            // stsCounter
            // 
            stsCounter.Name = "stsCounter";
            stsCounter.Size = new Size(12, 17);
            stsCounter.Text = "_";
            stsCounter.TextAlign = ContentAlignment.MiddleRight;
            // 
            // frmMain
            // 
            AutoScaleDimensions = new SizeF(7F, 15F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(1251, 896);
            Controls.Add(scWebViewPanel);
            Controls.Add(statusStrip1);
            Icon = (Icon)resources.GetObject("$this.Icon");
            Name = "frmMain";
            Text = "Sharp PicLumen";
            mnuForTXT.ResumeLayout(false);
            scWebViewPanel.Panel1.ResumeLayout(false);
            scWebViewPanel.Panel2.ResumeLayout(false);
            ((ISupportInitialize)scWebViewPanel).EndInit();
            scWebViewPanel.ResumeLayout(false);
            ((ISupportInitialize)webView).EndInit();
            tableLayoutPanel1.ResumeLayout(false);
            tableLayoutPanel1.PerformLayout();
            scCollapse.Panel1.ResumeLayout(false);
            scCollapse.Panel2.ResumeLayout(false);
            ((ISupportInitialize)scCollapse).EndInit();
            scCollapse.ResumeLayout(false);
            tableLayoutPanel2.ResumeLayout(false);
            tableLayoutPanel2.PerformLayout();
            tableLayoutPanel3.ResumeLayout(false);
            tableLayoutPanel3.PerformLayout();
            ((ISupportInitialize)udNumberOfLoops).EndInit();
            tcPrompts.ResumeLayout(false);
            tpRawPrompts.ResumeLayout(false);
            tpGridPrompt.ResumeLayout(false);
            ((ISupportInitialize)gvPrompts).EndInit();
            mnuForGrid.ResumeLayout(false);
            tpLog.ResumeLayout(false);
            tableLayoutPanel4.ResumeLayout(false);
            statusStrip1.ResumeLayout(false);
            statusStrip1.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion

        private SplitContainer scWebViewPanel;
        private Microsoft.Web.WebView2.WinForms.WebView2 webView;
        private TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.ContextMenuStrip mnuForTXT;
        private System.Windows.Forms.ToolStripMenuItem mnuCopy;
        private System.Windows.Forms.ToolStripMenuItem mnuCut;
        private System.Windows.Forms.ToolStripMenuItem mnuPaste;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem mnuSelectAll;
        private System.Windows.Forms.SplitContainer scCollapse;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private System.Windows.Forms.TextBox txtDownloadPath;
        private System.Windows.Forms.Button btnDownloadPath;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.NumericUpDown udNumberOfLoops;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox cbLoopMode;
        private System.Windows.Forms.RichTextBox txtHelp;
        private System.Windows.Forms.TabControl tcPrompts;
        private System.Windows.Forms.TabPage tpRawPrompts;
        private System.Windows.Forms.RichTextBox txtPrompts;
        private System.Windows.Forms.Button btnFillGrid;
        private System.Windows.Forms.TabPage tpGridPrompt;
        private DataGridView gvPrompts;
        private TabPage tpLog;
        private RichTextBox txtLog;
        private LinkLabel lblOptions;
        private TableLayoutPanel tableLayoutPanel4;
        private Button btnStartPause;
        private Button btnStop;
        private StatusStrip statusStrip1;
        private ToolStripStatusLabel stsLabel;
        private ToolStripStatusLabel toolStripStatusLabel1;
        private ToolStripStatusLabel stsCounter;
        private Label label4;
        private Label label5;
        private ComboBox cbFileType;
        private TextBox txtFileName;
        private Button btnListToText;
        private ContextMenuStrip mnuForGrid;
        private ToolStripMenuItem apagarPromptToolStripMenuItem;
        private ToolStripMenuItem marcarComoProximoPromptToolStripMenuItem;
        private DataGridViewTextBoxColumn colGerados;
        private DataGridViewTextBoxColumn colAGerar;
        private DataGridViewTextBoxColumn colPrompt;
    }
}
