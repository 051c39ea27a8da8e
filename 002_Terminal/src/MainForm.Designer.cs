namespace Terminal
{
    using System;
    partial class MainForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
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
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.splitContainerRTBoxes = new System.Windows.Forms.SplitContainer();
            this.rt = new System.Windows.Forms.RichTextBox();
            this.contextMenuStripRTB = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItemCopy = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemPaste = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItemCopyAll = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemClear = new System.Windows.Forms.ToolStripMenuItem();
            this.splitContainerAdvancedOptions = new System.Windows.Forms.SplitContainer();
            this.listBoxHistory = new System.Windows.Forms.ListBox();
            this.contextMenuStripHistory = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItemExecuteSelected = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemExecuteSelectedRepeat = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItemClearAll = new System.Windows.Forms.ToolStripMenuItem();
            this.panelHistory = new System.Windows.Forms.Panel();
            this.labelHistoryItemDelay = new System.Windows.Forms.Label();
            this.labelHistoryRepeatCount = new System.Windows.Forms.Label();
            this.buttonHistoryClearAll = new System.Windows.Forms.Button();
            this.buttonRepeatSelected = new System.Windows.Forms.Button();
            this.checkBoxImmediateSend = new System.Windows.Forms.CheckBox();
            this.numericUpDownHistoryItemDelay = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownHistoryRepeatCount = new System.Windows.Forms.NumericUpDown();
            this.listBoxCommands = new System.Windows.Forms.ListBox();
            this.contextMenuStripCommandList = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItemExecuteSelectedCMD = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemCopyToHistoryCMD = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItemClearAllCMD = new System.Windows.Forms.ToolStripMenuItem();
            this.panelListCommands = new System.Windows.Forms.Panel();
            this.buttonCommandClearAll = new System.Windows.Forms.Button();
            this.buttonCopyEntry = new System.Windows.Forms.Button();
            this.buttonLoadCommands = new System.Windows.Forms.Button();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.tslFindString = new System.Windows.Forms.ToolStripLabel();
            this.toolStripSearchTextBox = new System.Windows.Forms.ToolStripTextBox();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.statusStrip = new System.Windows.Forms.StatusStrip();
            this.tssl1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.tssl2 = new System.Windows.Forms.ToolStripStatusLabel();
            this.tsslLastString = new System.Windows.Forms.ToolStripStatusLabel();
            this.textBoxSendLine = new System.Windows.Forms.TextBox();
            this.labelSend = new System.Windows.Forms.Label();
            this.checkBoxClearAfterSend = new System.Windows.Forms.CheckBox();
            this.numericUpDownRepeatDelay = new System.Windows.Forms.NumericUpDown();
            this.labelDelayMS = new System.Windows.Forms.Label();
            this.panelRepeat = new System.Windows.Forms.Panel();
            this.buttonRepeat = new System.Windows.Forms.Button();
            this.panelSendLine = new System.Windows.Forms.Panel();
            this.checkBoxCapitalLetterOnly = new System.Windows.Forms.CheckBox();
            this.timerLineAutoClose = new System.Windows.Forms.Timer(this.components);
            this.timerRepeatSendTimer = new System.Windows.Forms.Timer(this.components);
            this.toolStripMenu = new System.Windows.Forms.ToolStrip();
            this.tsbOpen = new System.Windows.Forms.ToolStripButton();
            this.tsbClose = new System.Windows.Forms.ToolStripButton();
            this.btnSetup = new System.Windows.Forms.ToolStripButton();
            this.tsbReceiveFile = new System.Windows.Forms.ToolStripButton();
            this.tsbSendFile = new System.Windows.Forms.ToolStripButton();
            this.tsbClear = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonSearchPrev = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonSearchNext = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonShowAdvancedOptions = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparatorAOHA = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripLabelHistory = new System.Windows.Forms.ToolStripLabel();
            this.toolStripSeparatorHLHA = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButtonHistoryA = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparatorHAHB = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButtonHistoryB = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparatorHBHC = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButtonHistoryC = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparatorHC = new System.Windows.Forms.ToolStripSeparator();
            this.tabPageLog = new System.Windows.Forms.TabPage();
            this.rtLog = new System.Windows.Forms.RichTextBox();
            this.tabPageTerminal = new System.Windows.Forms.TabPage();
            this.tabControl = new System.Windows.Forms.TabControl();
            this.splitContainerRTBoxes.Panel1.SuspendLayout();
            this.splitContainerRTBoxes.Panel2.SuspendLayout();
            this.splitContainerRTBoxes.SuspendLayout();
            this.contextMenuStripRTB.SuspendLayout();
            this.splitContainerAdvancedOptions.Panel1.SuspendLayout();
            this.splitContainerAdvancedOptions.Panel2.SuspendLayout();
            this.splitContainerAdvancedOptions.SuspendLayout();
            this.contextMenuStripHistory.SuspendLayout();
            this.panelHistory.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownHistoryItemDelay)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownHistoryRepeatCount)).BeginInit();
            this.contextMenuStripCommandList.SuspendLayout();
            this.panelListCommands.SuspendLayout();
            this.statusStrip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownRepeatDelay)).BeginInit();
            this.panelRepeat.SuspendLayout();
            this.panelSendLine.SuspendLayout();
            this.toolStripMenu.SuspendLayout();
            this.tabPageLog.SuspendLayout();
            this.tabPageTerminal.SuspendLayout();
            this.tabControl.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainerRTBoxes
            // 
            this.splitContainerRTBoxes.BackColor = System.Drawing.Color.Transparent;
            this.splitContainerRTBoxes.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainerRTBoxes.Cursor = System.Windows.Forms.Cursors.SizeWE;
            resources.ApplyResources(this.splitContainerRTBoxes, "splitContainerRTBoxes");
            this.splitContainerRTBoxes.Name = "splitContainerRTBoxes";
            // 
            // splitContainerRTBoxes.Panel1
            // 
            resources.ApplyResources(this.splitContainerRTBoxes.Panel1, "splitContainerRTBoxes.Panel1");
            this.splitContainerRTBoxes.Panel1.Controls.Add(this.rt);
            // 
            // splitContainerRTBoxes.Panel2
            // 
            resources.ApplyResources(this.splitContainerRTBoxes.Panel2, "splitContainerRTBoxes.Panel2");
            this.splitContainerRTBoxes.Panel2.Controls.Add(this.splitContainerAdvancedOptions);
            this.splitContainerRTBoxes.Panel2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.splitContainerRTBoxes.Panel2Collapsed = true;
            // 
            // rt
            // 
            this.rt.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.rt.CausesValidation = false;
            this.rt.ContextMenuStrip = this.contextMenuStripRTB;
            this.rt.DetectUrls = false;
            resources.ApplyResources(this.rt, "rt");
            this.rt.Name = "rt";
            this.rt.MouseDown += new System.Windows.Forms.MouseEventHandler(this.rt_MouseDown);
            this.rt.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.rt_KeyPress);
            // 
            // contextMenuStripRTB
            // 
            this.contextMenuStripRTB.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemCopy,
            this.toolStripMenuItemPaste,
            this.toolStripSeparator8,
            this.toolStripMenuItemCopyAll,
            this.toolStripMenuItemClear});
            this.contextMenuStripRTB.Name = "contextMenuStrip";
            resources.ApplyResources(this.contextMenuStripRTB, "contextMenuStripRTB");
            // 
            // toolStripMenuItemCopy
            // 
            this.toolStripMenuItemCopy.Name = "toolStripMenuItemCopy";
            resources.ApplyResources(this.toolStripMenuItemCopy, "toolStripMenuItemCopy");
            this.toolStripMenuItemCopy.Click += new System.EventHandler(this.toolStripMenuItemCopy_Click);
            // 
            // toolStripMenuItemPaste
            // 
            this.toolStripMenuItemPaste.Name = "toolStripMenuItemPaste";
            resources.ApplyResources(this.toolStripMenuItemPaste, "toolStripMenuItemPaste");
            this.toolStripMenuItemPaste.Click += new System.EventHandler(this.toolStripMenuItemPaste_Click);
            // 
            // toolStripSeparator8
            // 
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            resources.ApplyResources(this.toolStripSeparator8, "toolStripSeparator8");
            // 
            // toolStripMenuItemCopyAll
            // 
            this.toolStripMenuItemCopyAll.Name = "toolStripMenuItemCopyAll";
            resources.ApplyResources(this.toolStripMenuItemCopyAll, "toolStripMenuItemCopyAll");
            this.toolStripMenuItemCopyAll.Click += new System.EventHandler(this.toolStripMenuItemCopyAll_Click);
            // 
            // toolStripMenuItemClear
            // 
            this.toolStripMenuItemClear.Name = "toolStripMenuItemClear";
            resources.ApplyResources(this.toolStripMenuItemClear, "toolStripMenuItemClear");
            this.toolStripMenuItemClear.Click += new System.EventHandler(this.toolStripMenuItemClear_Click);
            // 
            // splitContainerAdvancedOptions
            // 
            this.splitContainerAdvancedOptions.BackColor = System.Drawing.SystemColors.ControlDarkDark;
            this.splitContainerAdvancedOptions.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainerAdvancedOptions.Cursor = System.Windows.Forms.Cursors.Arrow;
            resources.ApplyResources(this.splitContainerAdvancedOptions, "splitContainerAdvancedOptions");
            this.splitContainerAdvancedOptions.Name = "splitContainerAdvancedOptions";
            // 
            // splitContainerAdvancedOptions.Panel1
            // 
            this.splitContainerAdvancedOptions.Panel1.Controls.Add(this.listBoxHistory);
            this.splitContainerAdvancedOptions.Panel1.Controls.Add(this.panelHistory);
            // 
            // splitContainerAdvancedOptions.Panel2
            // 
            this.splitContainerAdvancedOptions.Panel2.Controls.Add(this.listBoxCommands);
            this.splitContainerAdvancedOptions.Panel2.Controls.Add(this.panelListCommands);
            // 
            // listBoxHistory
            // 
            resources.ApplyResources(this.listBoxHistory, "listBoxHistory");
            this.listBoxHistory.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(247)))), ((int)(((byte)(252)))));
            this.listBoxHistory.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.listBoxHistory.ContextMenuStrip = this.contextMenuStripHistory;
            this.listBoxHistory.FormattingEnabled = true;
            this.listBoxHistory.Name = "listBoxHistory";
            this.listBoxHistory.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.listBoxHistory.UseTabStops = false;
            this.listBoxHistory.DoubleClick += new System.EventHandler(this.listBoxHistory_DoubleClick);
            this.listBoxHistory.MouseDown += new System.Windows.Forms.MouseEventHandler(this.listBoxHistory_MouseDown);
            this.listBoxHistory.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.listBoxHistory_KeyPress);
            this.listBoxHistory.Click += new System.EventHandler(this.listBoxHistory_Click);
            // 
            // contextMenuStripHistory
            // 
            this.contextMenuStripHistory.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemExecuteSelected,
            this.toolStripMenuItemExecuteSelectedRepeat,
            this.toolStripMenuItemDelete,
            this.toolStripSeparator7,
            this.toolStripMenuItemClearAll});
            this.contextMenuStripHistory.Name = "contextMenuStripHistory";
            resources.ApplyResources(this.contextMenuStripHistory, "contextMenuStripHistory");
            // 
            // toolStripMenuItemExecuteSelected
            // 
            this.toolStripMenuItemExecuteSelected.Name = "toolStripMenuItemExecuteSelected";
            resources.ApplyResources(this.toolStripMenuItemExecuteSelected, "toolStripMenuItemExecuteSelected");
            this.toolStripMenuItemExecuteSelected.Click += new System.EventHandler(this.toolStripMenuItemExecuteSelected_Click);
            // 
            // toolStripMenuItemExecuteSelectedRepeat
            // 
            this.toolStripMenuItemExecuteSelectedRepeat.Name = "toolStripMenuItemExecuteSelectedRepeat";
            resources.ApplyResources(this.toolStripMenuItemExecuteSelectedRepeat, "toolStripMenuItemExecuteSelectedRepeat");
            this.toolStripMenuItemExecuteSelectedRepeat.Click += new System.EventHandler(this.toolStripMenuItemExecuteSelectedRepeat_Click);
            // 
            // toolStripMenuItemDelete
            // 
            this.toolStripMenuItemDelete.Name = "toolStripMenuItemDelete";
            resources.ApplyResources(this.toolStripMenuItemDelete, "toolStripMenuItemDelete");
            this.toolStripMenuItemDelete.Click += new System.EventHandler(this.toolStripMenuItemDelete_Click);
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            resources.ApplyResources(this.toolStripSeparator7, "toolStripSeparator7");
            // 
            // toolStripMenuItemClearAll
            // 
            this.toolStripMenuItemClearAll.Name = "toolStripMenuItemClearAll";
            resources.ApplyResources(this.toolStripMenuItemClearAll, "toolStripMenuItemClearAll");
            this.toolStripMenuItemClearAll.Click += new System.EventHandler(this.toolStripMenuItemClearAllItems_Click);
            // 
            // panelHistory
            // 
            this.panelHistory.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.panelHistory.Controls.Add(this.labelHistoryItemDelay);
            this.panelHistory.Controls.Add(this.labelHistoryRepeatCount);
            this.panelHistory.Controls.Add(this.buttonHistoryClearAll);
            this.panelHistory.Controls.Add(this.buttonRepeatSelected);
            this.panelHistory.Controls.Add(this.checkBoxImmediateSend);
            this.panelHistory.Controls.Add(this.numericUpDownHistoryItemDelay);
            this.panelHistory.Controls.Add(this.numericUpDownHistoryRepeatCount);
            this.panelHistory.Cursor = System.Windows.Forms.Cursors.Default;
            resources.ApplyResources(this.panelHistory, "panelHistory");
            this.panelHistory.Name = "panelHistory";
            // 
            // labelHistoryItemDelay
            // 
            resources.ApplyResources(this.labelHistoryItemDelay, "labelHistoryItemDelay");
            this.labelHistoryItemDelay.Name = "labelHistoryItemDelay";
            // 
            // labelHistoryRepeatCount
            // 
            resources.ApplyResources(this.labelHistoryRepeatCount, "labelHistoryRepeatCount");
            this.labelHistoryRepeatCount.Name = "labelHistoryRepeatCount";
            // 
            // buttonHistoryClearAll
            // 
            resources.ApplyResources(this.buttonHistoryClearAll, "buttonHistoryClearAll");
            this.buttonHistoryClearAll.Cursor = System.Windows.Forms.Cursors.Default;
            this.buttonHistoryClearAll.Name = "buttonHistoryClearAll";
            this.buttonHistoryClearAll.UseMnemonic = false;
            this.buttonHistoryClearAll.UseVisualStyleBackColor = true;
            this.buttonHistoryClearAll.Click += new System.EventHandler(this.buttonHistoryClearAll_Click);
            // 
            // buttonRepeatSelected
            // 
            resources.ApplyResources(this.buttonRepeatSelected, "buttonRepeatSelected");
            this.buttonRepeatSelected.Cursor = System.Windows.Forms.Cursors.Default;
            this.buttonRepeatSelected.Name = "buttonRepeatSelected";
            this.buttonRepeatSelected.UseMnemonic = false;
            this.buttonRepeatSelected.UseVisualStyleBackColor = true;
            this.buttonRepeatSelected.Click += new System.EventHandler(this.buttonRepeatSelected_Click);
            // 
            // checkBoxImmediateSend
            // 
            resources.ApplyResources(this.checkBoxImmediateSend, "checkBoxImmediateSend");
            this.checkBoxImmediateSend.Name = "checkBoxImmediateSend";
            this.checkBoxImmediateSend.UseVisualStyleBackColor = true;
            // 
            // numericUpDownHistoryItemDelay
            // 
            resources.ApplyResources(this.numericUpDownHistoryItemDelay, "numericUpDownHistoryItemDelay");
            this.numericUpDownHistoryItemDelay.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.numericUpDownHistoryItemDelay.Increment = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numericUpDownHistoryItemDelay.Maximum = new decimal(new int[] {
            60000,
            0,
            0,
            0});
            this.numericUpDownHistoryItemDelay.Minimum = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.numericUpDownHistoryItemDelay.Name = "numericUpDownHistoryItemDelay";
            this.numericUpDownHistoryItemDelay.Value = new decimal(new int[] {
            100,
            0,
            0,
            0});
            // 
            // numericUpDownHistoryRepeatCount
            // 
            resources.ApplyResources(this.numericUpDownHistoryRepeatCount, "numericUpDownHistoryRepeatCount");
            this.numericUpDownHistoryRepeatCount.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.numericUpDownHistoryRepeatCount.Maximum = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
            this.numericUpDownHistoryRepeatCount.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDownHistoryRepeatCount.Name = "numericUpDownHistoryRepeatCount";
            this.numericUpDownHistoryRepeatCount.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            // 
            // listBoxCommands
            // 
            this.listBoxCommands.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(247)))), ((int)(((byte)(252)))));
            this.listBoxCommands.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.listBoxCommands.ContextMenuStrip = this.contextMenuStripCommandList;
            resources.ApplyResources(this.listBoxCommands, "listBoxCommands");
            this.listBoxCommands.FormattingEnabled = true;
            this.listBoxCommands.Name = "listBoxCommands";
            this.listBoxCommands.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.listBoxCommands.DoubleClick += new System.EventHandler(this.listBoxCommands_DoubleClick);
            this.listBoxCommands.MouseDown += new System.Windows.Forms.MouseEventHandler(this.listBoxCommands_MouseDown);
            this.listBoxCommands.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.listBoxCommands_KeyPress);
            this.listBoxCommands.Click += new System.EventHandler(this.listBoxCommands_Click);
            // 
            // contextMenuStripCommandList
            // 
            this.contextMenuStripCommandList.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemExecuteSelectedCMD,
            this.toolStripMenuItemCopyToHistoryCMD,
            this.toolStripSeparator9,
            this.toolStripMenuItemClearAllCMD});
            this.contextMenuStripCommandList.Name = "contextMenuStripCommandList";
            resources.ApplyResources(this.contextMenuStripCommandList, "contextMenuStripCommandList");
            // 
            // toolStripMenuItemExecuteSelectedCMD
            // 
            this.toolStripMenuItemExecuteSelectedCMD.Name = "toolStripMenuItemExecuteSelectedCMD";
            resources.ApplyResources(this.toolStripMenuItemExecuteSelectedCMD, "toolStripMenuItemExecuteSelectedCMD");
            this.toolStripMenuItemExecuteSelectedCMD.Click += new System.EventHandler(this.toolStripMenuItemExecuteSelectedCMD_Click);
            // 
            // toolStripMenuItemCopyToHistoryCMD
            // 
            this.toolStripMenuItemCopyToHistoryCMD.Name = "toolStripMenuItemCopyToHistoryCMD";
            resources.ApplyResources(this.toolStripMenuItemCopyToHistoryCMD, "toolStripMenuItemCopyToHistoryCMD");
            this.toolStripMenuItemCopyToHistoryCMD.Click += new System.EventHandler(this.toolStripMenuItemCopyToHistory_Click);
            // 
            // toolStripSeparator9
            // 
            this.toolStripSeparator9.Name = "toolStripSeparator9";
            resources.ApplyResources(this.toolStripSeparator9, "toolStripSeparator9");
            // 
            // toolStripMenuItemClearAllCMD
            // 
            this.toolStripMenuItemClearAllCMD.Name = "toolStripMenuItemClearAllCMD";
            resources.ApplyResources(this.toolStripMenuItemClearAllCMD, "toolStripMenuItemClearAllCMD");
            this.toolStripMenuItemClearAllCMD.Click += new System.EventHandler(this.toolStripMenuItemClearAllCMD_Click);
            // 
            // panelListCommands
            // 
            this.panelListCommands.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.panelListCommands.Controls.Add(this.buttonCommandClearAll);
            this.panelListCommands.Controls.Add(this.buttonCopyEntry);
            this.panelListCommands.Controls.Add(this.buttonLoadCommands);
            this.panelListCommands.Cursor = System.Windows.Forms.Cursors.Default;
            resources.ApplyResources(this.panelListCommands, "panelListCommands");
            this.panelListCommands.Name = "panelListCommands";
            // 
            // buttonCommandClearAll
            // 
            resources.ApplyResources(this.buttonCommandClearAll, "buttonCommandClearAll");
            this.buttonCommandClearAll.Cursor = System.Windows.Forms.Cursors.Default;
            this.buttonCommandClearAll.Name = "buttonCommandClearAll";
            this.buttonCommandClearAll.UseMnemonic = false;
            this.buttonCommandClearAll.UseVisualStyleBackColor = true;
            this.buttonCommandClearAll.Click += new System.EventHandler(this.buttonCommandClearAll_Click);
            // 
            // buttonCopyEntry
            // 
            resources.ApplyResources(this.buttonCopyEntry, "buttonCopyEntry");
            this.buttonCopyEntry.Cursor = System.Windows.Forms.Cursors.Default;
            this.buttonCopyEntry.Image = global::Terminal.Properties.Resources.symbol_copyEntry;
            this.buttonCopyEntry.Name = "buttonCopyEntry";
            this.buttonCopyEntry.UseMnemonic = false;
            this.buttonCopyEntry.UseVisualStyleBackColor = true;
            this.buttonCopyEntry.Click += new System.EventHandler(this.buttonCopyEntry_Click);
            // 
            // buttonLoadCommands
            // 
            resources.ApplyResources(this.buttonLoadCommands, "buttonLoadCommands");
            this.buttonLoadCommands.Cursor = System.Windows.Forms.Cursors.Default;
            this.buttonLoadCommands.Image = global::Terminal.Properties.Resources.symbol_file;
            this.buttonLoadCommands.Name = "buttonLoadCommands";
            this.buttonLoadCommands.UseMnemonic = false;
            this.buttonLoadCommands.UseVisualStyleBackColor = true;
            this.buttonLoadCommands.Click += new System.EventHandler(this.buttonLoadCommands_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            resources.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            resources.ApplyResources(this.toolStripSeparator3, "toolStripSeparator3");
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            resources.ApplyResources(this.toolStripSeparator4, "toolStripSeparator4");
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            resources.ApplyResources(this.toolStripSeparator5, "toolStripSeparator5");
            // 
            // tslFindString
            // 
            this.tslFindString.Name = "tslFindString";
            resources.ApplyResources(this.tslFindString, "tslFindString");
            // 
            // toolStripSearchTextBox
            // 
            this.toolStripSearchTextBox.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(253)))), ((int)(((byte)(253)))), ((int)(((byte)(253)))));
            this.toolStripSearchTextBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.toolStripSearchTextBox, "toolStripSearchTextBox");
            this.toolStripSearchTextBox.Margin = new System.Windows.Forms.Padding(2, 0, 2, 3);
            this.toolStripSearchTextBox.Name = "toolStripSearchTextBox";
            this.toolStripSearchTextBox.TextChanged += new System.EventHandler(this.toolStripSearchTextBox_TextChanged);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            resources.ApplyResources(this.toolStripSeparator6, "toolStripSeparator6");
            // 
            // statusStrip
            // 
            this.statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tssl1,
            this.tssl2,
            this.tsslLastString});
            resources.ApplyResources(this.statusStrip, "statusStrip");
            this.statusStrip.Name = "statusStrip";
            // 
            // tssl1
            // 
            this.tssl1.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Right;
            this.tssl1.Name = "tssl1";
            resources.ApplyResources(this.tssl1, "tssl1");
            // 
            // tssl2
            // 
            resources.ApplyResources(this.tssl2, "tssl2");
            this.tssl2.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Right;
            this.tssl2.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tssl2.Name = "tssl2";
            // 
            // tsslLastString
            // 
            this.tsslLastString.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsslLastString.Name = "tsslLastString";
            resources.ApplyResources(this.tsslLastString, "tsslLastString");
            // 
            // textBoxSendLine
            // 
            resources.ApplyResources(this.textBoxSendLine, "textBoxSendLine");
            this.textBoxSendLine.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
            this.textBoxSendLine.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxSendLine.Name = "textBoxSendLine";
            this.textBoxSendLine.TextChanged += new System.EventHandler(this.textBoxSendLine_TextChanged);
            this.textBoxSendLine.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxSendLine_KeyPress);
            // 
            // labelSend
            // 
            resources.ApplyResources(this.labelSend, "labelSend");
            this.labelSend.Name = "labelSend";
            // 
            // checkBoxClearAfterSend
            // 
            resources.ApplyResources(this.checkBoxClearAfterSend, "checkBoxClearAfterSend");
            this.checkBoxClearAfterSend.Name = "checkBoxClearAfterSend";
            this.checkBoxClearAfterSend.UseVisualStyleBackColor = true;
            this.checkBoxClearAfterSend.CheckStateChanged += new System.EventHandler(this.checkBoxClearAfterSend_CheckStateChanged);
            // 
            // numericUpDownRepeatDelay
            // 
            resources.ApplyResources(this.numericUpDownRepeatDelay, "numericUpDownRepeatDelay");
            this.numericUpDownRepeatDelay.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.numericUpDownRepeatDelay.Increment = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numericUpDownRepeatDelay.Maximum = new decimal(new int[] {
            60000,
            0,
            0,
            0});
            this.numericUpDownRepeatDelay.Minimum = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.numericUpDownRepeatDelay.Name = "numericUpDownRepeatDelay";
            this.numericUpDownRepeatDelay.Value = new decimal(new int[] {
            20,
            0,
            0,
            0});
            this.numericUpDownRepeatDelay.ValueChanged += new System.EventHandler(this.numericUpDownRepeatDelay_ValueChanged);
            // 
            // labelDelayMS
            // 
            resources.ApplyResources(this.labelDelayMS, "labelDelayMS");
            this.labelDelayMS.Name = "labelDelayMS";
            // 
            // panelRepeat
            // 
            resources.ApplyResources(this.panelRepeat, "panelRepeat");
            this.panelRepeat.BackColor = System.Drawing.Color.Silver;
            this.panelRepeat.Controls.Add(this.labelDelayMS);
            this.panelRepeat.Controls.Add(this.buttonRepeat);
            this.panelRepeat.Controls.Add(this.numericUpDownRepeatDelay);
            this.panelRepeat.Name = "panelRepeat";
            // 
            // buttonRepeat
            // 
            resources.ApplyResources(this.buttonRepeat, "buttonRepeat");
            this.buttonRepeat.Name = "buttonRepeat";
            this.buttonRepeat.UseCompatibleTextRendering = true;
            this.buttonRepeat.UseMnemonic = false;
            this.buttonRepeat.UseVisualStyleBackColor = true;
            this.buttonRepeat.MouseDown += new System.Windows.Forms.MouseEventHandler(this.buttonRepeat_MouseDown);
            // 
            // panelSendLine
            // 
            resources.ApplyResources(this.panelSendLine, "panelSendLine");
            this.panelSendLine.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.panelSendLine.Controls.Add(this.checkBoxCapitalLetterOnly);
            this.panelSendLine.Controls.Add(this.labelSend);
            this.panelSendLine.Controls.Add(this.textBoxSendLine);
            this.panelSendLine.Controls.Add(this.checkBoxClearAfterSend);
            this.panelSendLine.Name = "panelSendLine";
            // 
            // checkBoxCapitalLetterOnly
            // 
            resources.ApplyResources(this.checkBoxCapitalLetterOnly, "checkBoxCapitalLetterOnly");
            this.checkBoxCapitalLetterOnly.Name = "checkBoxCapitalLetterOnly";
            this.checkBoxCapitalLetterOnly.UseVisualStyleBackColor = true;
            this.checkBoxCapitalLetterOnly.CheckStateChanged += new System.EventHandler(this.checkBoxCapitalLetterOnly_CheckStateChanged);
            // 
            // timerLineAutoClose
            // 
            this.timerLineAutoClose.Interval = 50;
            this.timerLineAutoClose.Tick += new System.EventHandler(this.timerLineAutoClose_Tick);
            // 
            // timerRepeatSendTimer
            // 
            this.timerRepeatSendTimer.Interval = 2;
            this.timerRepeatSendTimer.Tick += new System.EventHandler(this.timerRepeatSendTimer_Tick);
            // 
            // toolStripMenu
            // 
            this.toolStripMenu.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStripMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbOpen,
            this.tsbClose,
            this.toolStripSeparator1,
            this.btnSetup,
            this.toolStripSeparator2,
            this.tsbReceiveFile,
            this.toolStripSeparator3,
            this.tsbSendFile,
            this.toolStripSeparator4,
            this.tsbClear,
            this.toolStripSeparator5,
            this.tslFindString,
            this.toolStripSearchTextBox,
            this.toolStripButtonSearchPrev,
            this.toolStripButtonSearchNext,
            this.toolStripSeparator6,
            this.toolStripButtonShowAdvancedOptions,
            this.toolStripSeparatorAOHA,
            this.toolStripLabelHistory,
            this.toolStripSeparatorHLHA,
            this.toolStripButtonHistoryA,
            this.toolStripSeparatorHAHB,
            this.toolStripButtonHistoryB,
            this.toolStripSeparatorHBHC,
            this.toolStripButtonHistoryC,
            this.toolStripSeparatorHC});
            resources.ApplyResources(this.toolStripMenu, "toolStripMenu");
            this.toolStripMenu.Name = "toolStripMenu";
            // 
            // tsbOpen
            // 
            this.tsbOpen.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.tsbOpen, "tsbOpen");
            this.tsbOpen.Name = "tsbOpen";
            this.tsbOpen.Click += new System.EventHandler(this.tsbOpen_Click);
            // 
            // tsbClose
            // 
            this.tsbClose.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.tsbClose, "tsbClose");
            this.tsbClose.Name = "tsbClose";
            this.tsbClose.Click += new System.EventHandler(this.tsbClose_Click);
            // 
            // btnSetup
            // 
            resources.ApplyResources(this.btnSetup, "btnSetup");
            this.btnSetup.Name = "btnSetup";
            this.btnSetup.Click += new System.EventHandler(this.btnSetup_Click);
            // 
            // tsbReceiveFile
            // 
            this.tsbReceiveFile.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            resources.ApplyResources(this.tsbReceiveFile, "tsbReceiveFile");
            this.tsbReceiveFile.Name = "tsbReceiveFile";
            this.tsbReceiveFile.Click += new System.EventHandler(this.tsbReceiveFile_Click);
            // 
            // tsbSendFile
            // 
            this.tsbSendFile.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            resources.ApplyResources(this.tsbSendFile, "tsbSendFile");
            this.tsbSendFile.Name = "tsbSendFile";
            this.tsbSendFile.Click += new System.EventHandler(this.tsbSendFile_Click);
            // 
            // tsbClear
            // 
            this.tsbClear.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            resources.ApplyResources(this.tsbClear, "tsbClear");
            this.tsbClear.Name = "tsbClear";
            this.tsbClear.Click += new System.EventHandler(this.tsbClear_Click);
            // 
            // toolStripButtonSearchPrev
            // 
            resources.ApplyResources(this.toolStripButtonSearchPrev, "toolStripButtonSearchPrev");
            this.toolStripButtonSearchPrev.Image = global::Terminal.Properties.Resources.symbol_up;
            this.toolStripButtonSearchPrev.Name = "toolStripButtonSearchPrev";
            this.toolStripButtonSearchPrev.Click += new System.EventHandler(this.toolStripButtonSearchPrev_Click);
            // 
            // toolStripButtonSearchNext
            // 
            resources.ApplyResources(this.toolStripButtonSearchNext, "toolStripButtonSearchNext");
            this.toolStripButtonSearchNext.Name = "toolStripButtonSearchNext";
            this.toolStripButtonSearchNext.Click += new System.EventHandler(this.toolStripButtonSearchNext_Click);
            // 
            // toolStripButtonShowAdvancedOptions
            // 
            this.toolStripButtonShowAdvancedOptions.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            resources.ApplyResources(this.toolStripButtonShowAdvancedOptions, "toolStripButtonShowAdvancedOptions");
            this.toolStripButtonShowAdvancedOptions.Name = "toolStripButtonShowAdvancedOptions";
            this.toolStripButtonShowAdvancedOptions.Click += new System.EventHandler(this.toolStripButtonAdvanedOptions_Click);
            // 
            // toolStripSeparatorAOHA
            // 
            this.toolStripSeparatorAOHA.Name = "toolStripSeparatorAOHA";
            resources.ApplyResources(this.toolStripSeparatorAOHA, "toolStripSeparatorAOHA");
            // 
            // toolStripLabelHistory
            // 
            this.toolStripLabelHistory.Name = "toolStripLabelHistory";
            resources.ApplyResources(this.toolStripLabelHistory, "toolStripLabelHistory");
            // 
            // toolStripSeparatorHLHA
            // 
            this.toolStripSeparatorHLHA.Name = "toolStripSeparatorHLHA";
            resources.ApplyResources(this.toolStripSeparatorHLHA, "toolStripSeparatorHLHA");
            // 
            // toolStripButtonHistoryA
            // 
            this.toolStripButtonHistoryA.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            resources.ApplyResources(this.toolStripButtonHistoryA, "toolStripButtonHistoryA");
            this.toolStripButtonHistoryA.Name = "toolStripButtonHistoryA";
            this.toolStripButtonHistoryA.Click += new System.EventHandler(this.toolStripButtonHistoryA_Click);
            // 
            // toolStripSeparatorHAHB
            // 
            this.toolStripSeparatorHAHB.Name = "toolStripSeparatorHAHB";
            resources.ApplyResources(this.toolStripSeparatorHAHB, "toolStripSeparatorHAHB");
            // 
            // toolStripButtonHistoryB
            // 
            this.toolStripButtonHistoryB.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            resources.ApplyResources(this.toolStripButtonHistoryB, "toolStripButtonHistoryB");
            this.toolStripButtonHistoryB.Name = "toolStripButtonHistoryB";
            this.toolStripButtonHistoryB.Click += new System.EventHandler(this.toolStripButtonHistoryB_Click);
            // 
            // toolStripSeparatorHBHC
            // 
            this.toolStripSeparatorHBHC.Name = "toolStripSeparatorHBHC";
            resources.ApplyResources(this.toolStripSeparatorHBHC, "toolStripSeparatorHBHC");
            // 
            // toolStripButtonHistoryC
            // 
            this.toolStripButtonHistoryC.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            resources.ApplyResources(this.toolStripButtonHistoryC, "toolStripButtonHistoryC");
            this.toolStripButtonHistoryC.Name = "toolStripButtonHistoryC";
            this.toolStripButtonHistoryC.Click += new System.EventHandler(this.toolStripButtonHistoryC_Click);
            // 
            // toolStripSeparatorHC
            // 
            this.toolStripSeparatorHC.Name = "toolStripSeparatorHC";
            resources.ApplyResources(this.toolStripSeparatorHC, "toolStripSeparatorHC");
            // 
            // tabPageLog
            // 
            this.tabPageLog.Controls.Add(this.rtLog);
            resources.ApplyResources(this.tabPageLog, "tabPageLog");
            this.tabPageLog.Name = "tabPageLog";
            this.tabPageLog.UseVisualStyleBackColor = true;
            // 
            // rtLog
            // 
            this.rtLog.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.rtLog.CausesValidation = false;
            resources.ApplyResources(this.rtLog, "rtLog");
            this.rtLog.Name = "rtLog";
            // 
            // tabPageTerminal
            // 
            this.tabPageTerminal.Controls.Add(this.splitContainerRTBoxes);
            resources.ApplyResources(this.tabPageTerminal, "tabPageTerminal");
            this.tabPageTerminal.Name = "tabPageTerminal";
            this.tabPageTerminal.UseVisualStyleBackColor = true;
            // 
            // tabControl
            // 
            resources.ApplyResources(this.tabControl, "tabControl");
            this.tabControl.Controls.Add(this.tabPageTerminal);
            this.tabControl.Controls.Add(this.tabPageLog);
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            // 
            // MainForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panelSendLine);
            this.Controls.Add(this.panelRepeat);
            this.Controls.Add(this.tabControl);
            this.Controls.Add(this.statusStrip);
            this.Controls.Add(this.toolStripMenu);
            this.Name = "MainForm";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.Shown += new System.EventHandler(this.MainForm_Shown);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.MainForm_FormClosed);
            this.splitContainerRTBoxes.Panel1.ResumeLayout(false);
            this.splitContainerRTBoxes.Panel2.ResumeLayout(false);
            this.splitContainerRTBoxes.ResumeLayout(false);
            this.contextMenuStripRTB.ResumeLayout(false);
            this.splitContainerAdvancedOptions.Panel1.ResumeLayout(false);
            this.splitContainerAdvancedOptions.Panel2.ResumeLayout(false);
            this.splitContainerAdvancedOptions.ResumeLayout(false);
            this.contextMenuStripHistory.ResumeLayout(false);
            this.panelHistory.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownHistoryItemDelay)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownHistoryRepeatCount)).EndInit();
            this.contextMenuStripCommandList.ResumeLayout(false);
            this.panelListCommands.ResumeLayout(false);
            this.statusStrip.ResumeLayout(false);
            this.statusStrip.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownRepeatDelay)).EndInit();
            this.panelRepeat.ResumeLayout(false);
            this.panelRepeat.PerformLayout();
            this.panelSendLine.ResumeLayout(false);
            this.panelSendLine.PerformLayout();
            this.toolStripMenu.ResumeLayout(false);
            this.toolStripMenu.PerformLayout();
            this.tabPageLog.ResumeLayout(false);
            this.tabPageTerminal.ResumeLayout(false);
            this.tabControl.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private System.Windows.Forms.ToolStripButton tsbOpen;
        private System.Windows.Forms.ToolStripButton btnSetup;
        private System.Windows.Forms.StatusStrip statusStrip;
        private System.Windows.Forms.ToolStripStatusLabel tssl1;
        private System.Windows.Forms.ToolStripStatusLabel tsslLastString;
        private System.Windows.Forms.ToolStripButton tsbClose;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton tsbReceiveFile;
        private System.Windows.Forms.ToolStripStatusLabel tssl2;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripButton tsbClear;
        private System.Windows.Forms.ToolStripButton tsbSendFile;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.Timer timerLineAutoClose;
        private System.Windows.Forms.TextBox textBoxSendLine;
        private System.Windows.Forms.Label labelSend;
        private System.Windows.Forms.CheckBox checkBoxClearAfterSend;
        private System.Windows.Forms.Button buttonRepeat;
        private System.Windows.Forms.NumericUpDown numericUpDownRepeatDelay;
        private System.Windows.Forms.Panel panelRepeat;
        private System.Windows.Forms.Label labelDelayMS;
        private System.Windows.Forms.Timer timerRepeatSendTimer;
        private System.Windows.Forms.Panel panelSendLine;
        private System.Windows.Forms.ToolStripTextBox toolStripSearchTextBox;
        private System.Windows.Forms.ToolStripButton toolStripButtonSearchPrev;
        private System.Windows.Forms.ToolStripButton toolStripButtonSearchNext;
        private System.Windows.Forms.ToolStripLabel tslFindString;
        private System.Windows.Forms.CheckBox checkBoxCapitalLetterOnly;
        private System.Windows.Forms.ToolStripButton toolStripButtonShowAdvancedOptions;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripHistory;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripRTB;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemCopy;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemPaste;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemCopyAll;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemDelete;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemClearAll;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator8;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemExecuteSelected;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemClear;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemExecuteSelectedRepeat;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripCommandList;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemCopyToHistoryCMD;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemExecuteSelectedCMD;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator9;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemClearAllCMD;
        private System.Windows.Forms.ToolStrip toolStripMenu;
        private System.Windows.Forms.TabPage tabPageLog;
        private System.Windows.Forms.RichTextBox rtLog;
        private System.Windows.Forms.TabPage tabPageTerminal;
        private System.Windows.Forms.SplitContainer splitContainerRTBoxes;
        private System.Windows.Forms.RichTextBox rt;
        private System.Windows.Forms.SplitContainer splitContainerAdvancedOptions;
        private System.Windows.Forms.ListBox listBoxHistory;
        private System.Windows.Forms.Panel panelHistory;
        private System.Windows.Forms.Label labelHistoryItemDelay;
        private System.Windows.Forms.Label labelHistoryRepeatCount;
        private System.Windows.Forms.Button buttonHistoryClearAll;
        private System.Windows.Forms.Button buttonRepeatSelected;
        private System.Windows.Forms.CheckBox checkBoxImmediateSend;
        private System.Windows.Forms.NumericUpDown numericUpDownHistoryItemDelay;
        private System.Windows.Forms.NumericUpDown numericUpDownHistoryRepeatCount;
        private System.Windows.Forms.ListBox listBoxCommands;
        private System.Windows.Forms.Panel panelListCommands;
        private System.Windows.Forms.Button buttonCommandClearAll;
        private System.Windows.Forms.Button buttonCopyEntry;
        private System.Windows.Forms.Button buttonLoadCommands;
        private System.Windows.Forms.TabControl tabControl;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparatorAOHA;
        private System.Windows.Forms.ToolStripButton toolStripButtonHistoryA;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparatorHAHB;
        private System.Windows.Forms.ToolStripButton toolStripButtonHistoryB;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparatorHBHC;
        private System.Windows.Forms.ToolStripButton toolStripButtonHistoryC;
        private System.Windows.Forms.ToolStripLabel toolStripLabelHistory;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparatorHLHA;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparatorHC;
    }
}
