/*
 * A modal settings dialog for serial, TCP/IP and UDP connection parameters, plus display, delay,
 * buffer and search options. The caller sets the public properties before showing the form and
 * reads them back after it closes with OK. Almost every property reads and writes one control
 * directly, so the controls themselves hold the settings; PortName also keeps a fallback string.
 * The button handlers close the dialog, pick colors, refresh the COM port list through
 * COMPortInfo, or launch system tools. Changing the send mode turns the auto-close delay input on
 * or off.
 */
namespace Terminal {
  using System;
  using System.Drawing;
  using System.Windows.Forms;
  using System.Collections.Generic;
  using System.Management;
  using System.Diagnostics;

  public class SetupDlg : System.Windows.Forms.Form {
    private System.ComponentModel.IContainer components;
    private System.Windows.Forms.GroupBox gbConnectionSettings;
    private System.Windows.Forms.ComboBox cbxPorts;
    private System.Windows.Forms.ComboBox cbxBaudRate;
    private System.Windows.Forms.Label lbBaudRate;
    private System.Windows.Forms.Button btnOk;
    private System.Windows.Forms.ComboBox cbxSendMode;
    private System.Windows.Forms.Label lbSendMode;
    private System.Windows.Forms.CheckBox cbxAppendLinefeedAtTransmitt;
    private System.Windows.Forms.CheckBox cbxAppendLinefeedAtReceive;
    private System.Windows.Forms.GroupBox gbASCIIsetup;
    private System.Windows.Forms.ComboBox cbxDataBits;
    private System.Windows.Forms.Label lbDataBits;
    private System.Windows.Forms.ComboBox cbxStopBits;
    private System.Windows.Forms.Label lbStopBits;
    private System.Windows.Forms.ComboBox cbxParity;
    private System.Windows.Forms.Label lbParity;
    private System.Windows.Forms.ComboBox cbxHandshake;
    private System.Windows.Forms.Label lbHandshake;
    private System.Windows.Forms.Button btnCancel;
    private System.Windows.Forms.GroupBox gbAppearance;
    private System.Windows.Forms.Label lbTxColor;
    private System.Windows.Forms.Button btnRxColor;
    private System.Windows.Forms.Button btnTxColor;
    private System.Windows.Forms.Label lbRxColor;
    private System.Windows.Forms.TabControl tabControlCommunicationMode;
    private System.Windows.Forms.TabPage tabPageSerial;
    private System.Windows.Forms.TabPage tabPageTcpIp;
    private System.Windows.Forms.Label lbIpPort;
    private System.Windows.Forms.Label lbIpAddress;
    private Raylib.UI.Controls.IpTextBox tbIpAddress;
    private System.Windows.Forms.NumericUpDown nudIpPort;
    private System.Windows.Forms.GroupBox gbDelays;
    private System.Windows.Forms.Label lbLineDelay;
    private System.Windows.Forms.NumericUpDown nudLineDelay;
    private System.Windows.Forms.Label lbLineDelayUnit;
    private System.Windows.Forms.CheckBox cbxShowTimeStamp;
    private System.Windows.Forms.ComboBox cbFontSize;
    private System.Windows.Forms.Label lbFontSize;
    private System.Windows.Forms.CheckBox cbRtsEnable;
    private System.Windows.Forms.CheckBox cbDtrEnable;
    private System.Windows.Forms.Button btnUpdatePorts;
    private System.Windows.Forms.Label lbFindText;
    private System.Windows.Forms.TextBox tbFindText;
    private System.Windows.Forms.GroupBox gbAutoCloseDelay;
    private System.Windows.Forms.Label lbLineAutoCloseDelayUnit;
    private System.Windows.Forms.NumericUpDown numericUpDownLineAutoClose;
    private System.Windows.Forms.Label lbLineAutoClose;
    private System.Windows.Forms.CheckBox checkBoxFindTextCaseSensitive;
    private System.Windows.Forms.TabPage tabPageUDP;
    private System.Windows.Forms.Label labelUDPAddress;
    private Raylib.UI.Controls.IpTextBox tbUdpAddress;
    private System.Windows.Forms.Label lbUDPSendHint;
    private System.Windows.Forms.Label lbBufferCount;
    private System.Windows.Forms.NumericUpDown numericUpDownLineBufferCount;
    private System.Windows.Forms.GroupBox gbOther;
    private System.Windows.Forms.Label lbLines;
    private System.Windows.Forms.Button buttonDeviceManager;
    private System.Windows.Forms.Button buttonNetworkDevices;
    private System.Windows.Forms.Button buttonNetworkDevices2;
    private System.Windows.Forms.NumericUpDown nudUdpPort;
    private System.Windows.Forms.Label lbUdpPort;
    private System.Windows.Forms.ComboBox comboBoxEOLChar;
    private System.Windows.Forms.Label labelEOLSequence;
    private ComboBox comboBoxLanguage;
    private Label labelLanguage;
    /// <summary>
    /// Last value given to the PortName setter. The getter returns it when no combobox entry is
    /// selected.
    /// </summary>
    private string portName;

    /// <summary>
    /// Each combobox starts at its first item so its property getter has a selection to read even
    /// if the caller never sets one. FontSize in particular indexes Items with SelectedIndex, which
    /// would fail at -1.
    /// </summary>
    public SetupDlg() {
      InitializeComponent();
      this.cbFontSize.SelectedIndex = 0;
      this.comboBoxEOLChar.SelectedIndex = 0;
      comboBoxLanguage.SelectedIndex = 0;
    }

    protected override void Dispose(bool disposing) {
      if (disposing && (components != null)) {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    /// <summary>
    /// Builds the controls and applies text, layout and combobox items from the localized
    /// resources. Layout is suspended while controls are nested and resumed at the end. It also
    /// sets the numeric limits the properties depend on: IP port 1–65535 starting at 1, UDP port up
    /// to 65535, line delay 0–60000, auto-close 50–60000 in steps of 10 starting at 300, and line
    /// buffer 1–100000000 in steps of 200 starting at 100. Both network-device buttons share one
    /// click handler.
    /// </summary>
    private void InitializeComponent() {
      System.ComponentModel.ComponentResourceManager resources = new 
        System.ComponentModel.ComponentResourceManager(typeof(SetupDlg));
      this.gbConnectionSettings = new System.Windows.Forms.GroupBox();
      this.tabControlCommunicationMode = new System.Windows.Forms.TabControl();
      this.tabPageSerial = new System.Windows.Forms.TabPage();
      this.labelEOLSequence = new System.Windows.Forms.Label();
      this.comboBoxEOLChar = new System.Windows.Forms.ComboBox();
      this.buttonDeviceManager = new System.Windows.Forms.Button();
      this.btnUpdatePorts = new System.Windows.Forms.Button();
      this.cbDtrEnable = new System.Windows.Forms.CheckBox();
      this.cbRtsEnable = new System.Windows.Forms.CheckBox();
      this.cbxHandshake = new System.Windows.Forms.ComboBox();
      this.cbxPorts = new System.Windows.Forms.ComboBox();
      this.cbxBaudRate = new System.Windows.Forms.ComboBox();
      this.lbHandshake = new System.Windows.Forms.Label();
      this.lbDataBits = new System.Windows.Forms.Label();
      this.lbBaudRate = new System.Windows.Forms.Label();
      this.cbxParity = new System.Windows.Forms.ComboBox();
      this.cbxDataBits = new System.Windows.Forms.ComboBox();
      this.lbStopBits = new System.Windows.Forms.Label();
      this.lbParity = new System.Windows.Forms.Label();
      this.cbxStopBits = new System.Windows.Forms.ComboBox();
      this.tabPageTcpIp = new System.Windows.Forms.TabPage();
      this.buttonNetworkDevices = new System.Windows.Forms.Button();
      this.nudIpPort = new System.Windows.Forms.NumericUpDown();
      this.lbIpPort = new System.Windows.Forms.Label();
      this.lbIpAddress = new System.Windows.Forms.Label();
      this.tbIpAddress = new Raylib.UI.Controls.IpTextBox();
      this.tabPageUDP = new System.Windows.Forms.TabPage();
      this.nudUdpPort = new System.Windows.Forms.NumericUpDown();
      this.lbUdpPort = new System.Windows.Forms.Label();
      this.buttonNetworkDevices2 = new System.Windows.Forms.Button();
      this.lbUDPSendHint = new System.Windows.Forms.Label();
      this.labelUDPAddress = new System.Windows.Forms.Label();
      this.tbUdpAddress = new Raylib.UI.Controls.IpTextBox();
      this.btnOk = new System.Windows.Forms.Button();
      this.cbxSendMode = new System.Windows.Forms.ComboBox();
      this.lbSendMode = new System.Windows.Forms.Label();
      this.cbxAppendLinefeedAtTransmitt = new System.Windows.Forms.CheckBox();
      this.cbxAppendLinefeedAtReceive = new System.Windows.Forms.CheckBox();
      this.gbASCIIsetup = new System.Windows.Forms.GroupBox();
      this.btnCancel = new System.Windows.Forms.Button();
      this.gbAppearance = new System.Windows.Forms.GroupBox();
      this.comboBoxLanguage = new System.Windows.Forms.ComboBox();
      this.labelLanguage = new System.Windows.Forms.Label();
      this.cbFontSize = new System.Windows.Forms.ComboBox();
      this.lbFontSize = new System.Windows.Forms.Label();
      this.cbxShowTimeStamp = new System.Windows.Forms.CheckBox();
      this.lbRxColor = new System.Windows.Forms.Label();
      this.lbTxColor = new System.Windows.Forms.Label();
      this.btnRxColor = new System.Windows.Forms.Button();
      this.btnTxColor = new System.Windows.Forms.Button();
      this.lbBufferCount = new System.Windows.Forms.Label();
      this.numericUpDownLineBufferCount = new System.Windows.Forms.NumericUpDown();
      this.checkBoxFindTextCaseSensitive = new System.Windows.Forms.CheckBox();
      this.lbFindText = new System.Windows.Forms.Label();
      this.tbFindText = new System.Windows.Forms.TextBox();
      this.gbDelays = new System.Windows.Forms.GroupBox();
      this.lbLineDelayUnit = new System.Windows.Forms.Label();
      this.nudLineDelay = new System.Windows.Forms.NumericUpDown();
      this.lbLineDelay = new System.Windows.Forms.Label();
      this.gbAutoCloseDelay = new System.Windows.Forms.GroupBox();
      this.lbLineAutoCloseDelayUnit = new System.Windows.Forms.Label();
      this.numericUpDownLineAutoClose = new System.Windows.Forms.NumericUpDown();
      this.lbLineAutoClose = new System.Windows.Forms.Label();
      this.gbOther = new System.Windows.Forms.GroupBox();
      this.lbLines = new System.Windows.Forms.Label();
      this.gbConnectionSettings.SuspendLayout();
      this.tabControlCommunicationMode.SuspendLayout();
      this.tabPageSerial.SuspendLayout();
      this.tabPageTcpIp.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.nudIpPort)).BeginInit();
      this.tabPageUDP.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.nudUdpPort)).BeginInit();
      this.gbASCIIsetup.SuspendLayout();
      this.gbAppearance.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.numericUpDownLineBufferCount)).BeginInit();
      this.gbDelays.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.nudLineDelay)).BeginInit();
      this.gbAutoCloseDelay.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.numericUpDownLineAutoClose)).BeginInit();
      this.gbOther.SuspendLayout();
      this.SuspendLayout();
      // 
      // gbConnectionSettings
      // 
      this.gbConnectionSettings.AccessibleDescription = null;
      this.gbConnectionSettings.AccessibleName = null;
      resources.ApplyResources(this.gbConnectionSettings, "gbConnectionSettings");
      this.gbConnectionSettings.BackgroundImage = null;
      this.gbConnectionSettings.Controls.Add(this.tabControlCommunicationMode);
      this.gbConnectionSettings.Font = null;
      this.gbConnectionSettings.Name = "gbConnectionSettings";
      this.gbConnectionSettings.TabStop = false;
      // 
      // tabControlCommunicationMode
      // 
      this.tabControlCommunicationMode.AccessibleDescription = null;
      this.tabControlCommunicationMode.AccessibleName = null;
      resources.ApplyResources(this.tabControlCommunicationMode, "tabControlCommunicationMode");
      this.tabControlCommunicationMode.BackgroundImage = null;
      this.tabControlCommunicationMode.Controls.Add(this.tabPageSerial);
      this.tabControlCommunicationMode.Controls.Add(this.tabPageTcpIp);
      this.tabControlCommunicationMode.Controls.Add(this.tabPageUDP);
      this.tabControlCommunicationMode.Font = null;
      this.tabControlCommunicationMode.HotTrack = true;
      this.tabControlCommunicationMode.Name = "tabControlCommunicationMode";
      this.tabControlCommunicationMode.SelectedIndex = 0;
      // 
      // tabPageSerial
      // 
      this.tabPageSerial.AccessibleDescription = null;
      this.tabPageSerial.AccessibleName = null;
      resources.ApplyResources(this.tabPageSerial, "tabPageSerial");
      this.tabPageSerial.BackgroundImage = null;
      this.tabPageSerial.Controls.Add(this.labelEOLSequence);
      this.tabPageSerial.Controls.Add(this.comboBoxEOLChar);
      this.tabPageSerial.Controls.Add(this.buttonDeviceManager);
      this.tabPageSerial.Controls.Add(this.btnUpdatePorts);
      this.tabPageSerial.Controls.Add(this.cbDtrEnable);
      this.tabPageSerial.Controls.Add(this.cbRtsEnable);
      this.tabPageSerial.Controls.Add(this.cbxHandshake);
      this.tabPageSerial.Controls.Add(this.cbxPorts);
      this.tabPageSerial.Controls.Add(this.cbxBaudRate);
      this.tabPageSerial.Controls.Add(this.lbHandshake);
      this.tabPageSerial.Controls.Add(this.lbDataBits);
      this.tabPageSerial.Controls.Add(this.lbBaudRate);
      this.tabPageSerial.Controls.Add(this.cbxParity);
      this.tabPageSerial.Controls.Add(this.cbxDataBits);
      this.tabPageSerial.Controls.Add(this.lbStopBits);
      this.tabPageSerial.Controls.Add(this.lbParity);
      this.tabPageSerial.Controls.Add(this.cbxStopBits);
      this.tabPageSerial.Font = null;
      this.tabPageSerial.Name = "tabPageSerial";
      this.tabPageSerial.UseVisualStyleBackColor = true;
      // 
      // labelEOLSequence
      // 
      this.labelEOLSequence.AccessibleDescription = null;
      this.labelEOLSequence.AccessibleName = null;
      resources.ApplyResources(this.labelEOLSequence, "labelEOLSequence");
      this.labelEOLSequence.Font = null;
      this.labelEOLSequence.Name = "labelEOLSequence";
      // 
      // comboBoxEOLChar
      // 
      this.comboBoxEOLChar.AccessibleDescription = null;
      this.comboBoxEOLChar.AccessibleName = null;
      resources.ApplyResources(this.comboBoxEOLChar, "comboBoxEOLChar");
      this.comboBoxEOLChar.BackgroundImage = null;
      this.comboBoxEOLChar.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.comboBoxEOLChar.Font = null;
      this.comboBoxEOLChar.FormattingEnabled = true;
      this.comboBoxEOLChar.Items.AddRange(new object[] {
            resources.GetString("comboBoxEOLChar.Items"),
            resources.GetString("comboBoxEOLChar.Items1"),
            resources.GetString("comboBoxEOLChar.Items2"),
            resources.GetString("comboBoxEOLChar.Items3")});
      this.comboBoxEOLChar.Name = "comboBoxEOLChar";
      // 
      // buttonDeviceManager
      // 
      this.buttonDeviceManager.AccessibleDescription = null;
      this.buttonDeviceManager.AccessibleName = null;
      resources.ApplyResources(this.buttonDeviceManager, "buttonDeviceManager");
      this.buttonDeviceManager.BackgroundImage = null;
      this.buttonDeviceManager.Font = null;
      this.buttonDeviceManager.Name = "buttonDeviceManager";
      this.buttonDeviceManager.UseVisualStyleBackColor = true;
      this.buttonDeviceManager.Click += new System.EventHandler(this.buttonDeviceManager_Click);
      // 
      // btnUpdatePorts
      // 
      this.btnUpdatePorts.AccessibleDescription = null;
      this.btnUpdatePorts.AccessibleName = null;
      resources.ApplyResources(this.btnUpdatePorts, "btnUpdatePorts");
      this.btnUpdatePorts.BackgroundImage = null;
      this.btnUpdatePorts.Font = null;
      this.btnUpdatePorts.Name = "btnUpdatePorts";
      this.btnUpdatePorts.UseVisualStyleBackColor = true;
      this.btnUpdatePorts.Click += new System.EventHandler(this.bttUpdatePorts_Click);
      // 
      // cbDtrEnable
      // 
      this.cbDtrEnable.AccessibleDescription = null;
      this.cbDtrEnable.AccessibleName = null;
      resources.ApplyResources(this.cbDtrEnable, "cbDtrEnable");
      this.cbDtrEnable.BackgroundImage = null;
      this.cbDtrEnable.Font = null;
      this.cbDtrEnable.Name = "cbDtrEnable";
      this.cbDtrEnable.UseVisualStyleBackColor = true;
      // 
      // cbRtsEnable
      // 
      this.cbRtsEnable.AccessibleDescription = null;
      this.cbRtsEnable.AccessibleName = null;
      resources.ApplyResources(this.cbRtsEnable, "cbRtsEnable");
      this.cbRtsEnable.BackgroundImage = null;
      this.cbRtsEnable.Font = null;
      this.cbRtsEnable.Name = "cbRtsEnable";
      this.cbRtsEnable.UseVisualStyleBackColor = true;
      // 
      // cbxHandshake
      // 
      this.cbxHandshake.AccessibleDescription = null;
      this.cbxHandshake.AccessibleName = null;
      resources.ApplyResources(this.cbxHandshake, "cbxHandshake");
      this.cbxHandshake.BackgroundImage = null;
      this.cbxHandshake.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.cbxHandshake.Font = null;
      this.cbxHandshake.FormattingEnabled = true;
      this.cbxHandshake.Items.AddRange(new object[] {
            resources.GetString("cbxHandshake.Items"),
            resources.GetString("cbxHandshake.Items1"),
            resources.GetString("cbxHandshake.Items2")});
      this.cbxHandshake.Name = "cbxHandshake";
      // 
      // cbxPorts
      // 
      this.cbxPorts.AccessibleDescription = null;
      this.cbxPorts.AccessibleName = null;
      resources.ApplyResources(this.cbxPorts, "cbxPorts");
      this.cbxPorts.BackgroundImage = null;
      this.cbxPorts.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.cbxPorts.Font = null;
      this.cbxPorts.FormattingEnabled = true;
      this.cbxPorts.Name = "cbxPorts";
      // 
      // cbxBaudRate
      // 
      this.cbxBaudRate.AccessibleDescription = null;
      this.cbxBaudRate.AccessibleName = null;
      resources.ApplyResources(this.cbxBaudRate, "cbxBaudRate");
      this.cbxBaudRate.BackgroundImage = null;
      this.cbxBaudRate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.cbxBaudRate.Font = null;
      this.cbxBaudRate.FormattingEnabled = true;
      this.cbxBaudRate.Items.AddRange(new object[] {
            resources.GetString("cbxBaudRate.Items"),
            resources.GetString("cbxBaudRate.Items1"),
            resources.GetString("cbxBaudRate.Items2"),
            resources.GetString("cbxBaudRate.Items3"),
            resources.GetString("cbxBaudRate.Items4"),
            resources.GetString("cbxBaudRate.Items5"),
            resources.GetString("cbxBaudRate.Items6"),
            resources.GetString("cbxBaudRate.Items7"),
            resources.GetString("cbxBaudRate.Items8"),
            resources.GetString("cbxBaudRate.Items9"),
            resources.GetString("cbxBaudRate.Items10")});
      this.cbxBaudRate.Name = "cbxBaudRate";
      // 
      // lbHandshake
      // 
      this.lbHandshake.AccessibleDescription = null;
      this.lbHandshake.AccessibleName = null;
      resources.ApplyResources(this.lbHandshake, "lbHandshake");
      this.lbHandshake.Font = null;
      this.lbHandshake.Name = "lbHandshake";
      // 
      // lbDataBits
      // 
      this.lbDataBits.AccessibleDescription = null;
      this.lbDataBits.AccessibleName = null;
      resources.ApplyResources(this.lbDataBits, "lbDataBits");
      this.lbDataBits.Font = null;
      this.lbDataBits.Name = "lbDataBits";
      // 
      // lbBaudRate
      // 
      this.lbBaudRate.AccessibleDescription = null;
      this.lbBaudRate.AccessibleName = null;
      resources.ApplyResources(this.lbBaudRate, "lbBaudRate");
      this.lbBaudRate.Font = null;
      this.lbBaudRate.Name = "lbBaudRate";
      // 
      // cbxParity
      // 
      this.cbxParity.AccessibleDescription = null;
      this.cbxParity.AccessibleName = null;
      resources.ApplyResources(this.cbxParity, "cbxParity");
      this.cbxParity.BackgroundImage = null;
      this.cbxParity.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.cbxParity.Font = null;
      this.cbxParity.FormattingEnabled = true;
      this.cbxParity.Items.AddRange(new object[] {
            resources.GetString("cbxParity.Items"),
            resources.GetString("cbxParity.Items1"),
            resources.GetString("cbxParity.Items2"),
            resources.GetString("cbxParity.Items3"),
            resources.GetString("cbxParity.Items4")});
      this.cbxParity.Name = "cbxParity";
      // 
      // cbxDataBits
      // 
      this.cbxDataBits.AccessibleDescription = null;
      this.cbxDataBits.AccessibleName = null;
      resources.ApplyResources(this.cbxDataBits, "cbxDataBits");
      this.cbxDataBits.BackgroundImage = null;
      this.cbxDataBits.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.cbxDataBits.Font = null;
      this.cbxDataBits.FormattingEnabled = true;
      this.cbxDataBits.Items.AddRange(new object[] {
            resources.GetString("cbxDataBits.Items"),
            resources.GetString("cbxDataBits.Items1"),
            resources.GetString("cbxDataBits.Items2"),
            resources.GetString("cbxDataBits.Items3")});
      this.cbxDataBits.Name = "cbxDataBits";
      // 
      // lbStopBits
      // 
      this.lbStopBits.AccessibleDescription = null;
      this.lbStopBits.AccessibleName = null;
      resources.ApplyResources(this.lbStopBits, "lbStopBits");
      this.lbStopBits.Font = null;
      this.lbStopBits.Name = "lbStopBits";
      // 
      // lbParity
      // 
      this.lbParity.AccessibleDescription = null;
      this.lbParity.AccessibleName = null;
      resources.ApplyResources(this.lbParity, "lbParity");
      this.lbParity.Font = null;
      this.lbParity.Name = "lbParity";
      // 
      // cbxStopBits
      // 
      this.cbxStopBits.AccessibleDescription = null;
      this.cbxStopBits.AccessibleName = null;
      resources.ApplyResources(this.cbxStopBits, "cbxStopBits");
      this.cbxStopBits.BackgroundImage = null;
      this.cbxStopBits.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.cbxStopBits.Font = null;
      this.cbxStopBits.FormattingEnabled = true;
      this.cbxStopBits.Items.AddRange(new object[] {
            resources.GetString("cbxStopBits.Items"),
            resources.GetString("cbxStopBits.Items1"),
            resources.GetString("cbxStopBits.Items2")});
      this.cbxStopBits.Name = "cbxStopBits";
      // 
      // tabPageTcpIp
      // 
      this.tabPageTcpIp.AccessibleDescription = null;
      this.tabPageTcpIp.AccessibleName = null;
      resources.ApplyResources(this.tabPageTcpIp, "tabPageTcpIp");
      this.tabPageTcpIp.BackgroundImage = null;
      this.tabPageTcpIp.Controls.Add(this.buttonNetworkDevices);
      this.tabPageTcpIp.Controls.Add(this.nudIpPort);
      this.tabPageTcpIp.Controls.Add(this.lbIpPort);
      this.tabPageTcpIp.Controls.Add(this.lbIpAddress);
      this.tabPageTcpIp.Controls.Add(this.tbIpAddress);
      this.tabPageTcpIp.Font = null;
      this.tabPageTcpIp.Name = "tabPageTcpIp";
      this.tabPageTcpIp.UseVisualStyleBackColor = true;
      // 
      // buttonNetworkDevices
      // 
      this.buttonNetworkDevices.AccessibleDescription = null;
      this.buttonNetworkDevices.AccessibleName = null;
      resources.ApplyResources(this.buttonNetworkDevices, "buttonNetworkDevices");
      this.buttonNetworkDevices.BackgroundImage = null;
      this.buttonNetworkDevices.Font = null;
      this.buttonNetworkDevices.Name = "buttonNetworkDevices";
      this.buttonNetworkDevices.UseVisualStyleBackColor = true;
      this.buttonNetworkDevices.Click += new System.EventHandler(this.buttonNetworkDevices_Click);
      // 
      // nudIpPort
      // 
      this.nudIpPort.AccessibleDescription = null;
      this.nudIpPort.AccessibleName = null;
      resources.ApplyResources(this.nudIpPort, "nudIpPort");
      this.nudIpPort.Font = null;
      this.nudIpPort.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
      this.nudIpPort.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
      this.nudIpPort.Name = "nudIpPort";
      this.nudIpPort.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
      // 
      // lbIpPort
      // 
      this.lbIpPort.AccessibleDescription = null;
      this.lbIpPort.AccessibleName = null;
      resources.ApplyResources(this.lbIpPort, "lbIpPort");
      this.lbIpPort.Font = null;
      this.lbIpPort.Name = "lbIpPort";
      // 
      // lbIpAddress
      // 
      this.lbIpAddress.AccessibleDescription = null;
      this.lbIpAddress.AccessibleName = null;
      resources.ApplyResources(this.lbIpAddress, "lbIpAddress");
      this.lbIpAddress.Font = null;
      this.lbIpAddress.Name = "lbIpAddress";
      // 
      // tbIpAddress
      // 
      this.tbIpAddress.AccessibleDescription = null;
      this.tbIpAddress.AccessibleName = null;
      resources.ApplyResources(this.tbIpAddress, "tbIpAddress");
      this.tbIpAddress.BackColor = System.Drawing.SystemColors.Window;
      this.tbIpAddress.BackgroundImage = null;
      this.tbIpAddress.Name = "tbIpAddress";
      // 
      // tabPageUDP
      // 
      this.tabPageUDP.AccessibleDescription = null;
      this.tabPageUDP.AccessibleName = null;
      resources.ApplyResources(this.tabPageUDP, "tabPageUDP");
      this.tabPageUDP.BackgroundImage = null;
      this.tabPageUDP.Controls.Add(this.nudUdpPort);
      this.tabPageUDP.Controls.Add(this.lbUdpPort);
      this.tabPageUDP.Controls.Add(this.buttonNetworkDevices2);
      this.tabPageUDP.Controls.Add(this.lbUDPSendHint);
      this.tabPageUDP.Controls.Add(this.labelUDPAddress);
      this.tabPageUDP.Controls.Add(this.tbUdpAddress);
      this.tabPageUDP.Font = null;
      this.tabPageUDP.Name = "tabPageUDP";
      this.tabPageUDP.UseVisualStyleBackColor = true;
      // 
      // nudUdpPort
      // 
      this.nudUdpPort.AccessibleDescription = null;
      this.nudUdpPort.AccessibleName = null;
      resources.ApplyResources(this.nudUdpPort, "nudUdpPort");
      this.nudUdpPort.Font = null;
      this.nudUdpPort.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
      this.nudUdpPort.Name = "nudUdpPort";
      this.nudUdpPort.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
      // 
      // lbUdpPort
      // 
      this.lbUdpPort.AccessibleDescription = null;
      this.lbUdpPort.AccessibleName = null;
      resources.ApplyResources(this.lbUdpPort, "lbUdpPort");
      this.lbUdpPort.Font = null;
      this.lbUdpPort.Name = "lbUdpPort";
      // 
      // buttonNetworkDevices2
      // 
      this.buttonNetworkDevices2.AccessibleDescription = null;
      this.buttonNetworkDevices2.AccessibleName = null;
      resources.ApplyResources(this.buttonNetworkDevices2, "buttonNetworkDevices2");
      this.buttonNetworkDevices2.BackgroundImage = null;
      this.buttonNetworkDevices2.Font = null;
      this.buttonNetworkDevices2.Name = "buttonNetworkDevices2";
      this.buttonNetworkDevices2.UseVisualStyleBackColor = true;
      this.buttonNetworkDevices2.Click += new System.EventHandler(this.buttonNetworkDevices_Click);
      // 
      // lbUDPSendHint
      // 
      this.lbUDPSendHint.AccessibleDescription = null;
      this.lbUDPSendHint.AccessibleName = null;
      resources.ApplyResources(this.lbUDPSendHint, "lbUDPSendHint");
      this.lbUDPSendHint.ForeColor = System.Drawing.Color.Red;
      this.lbUDPSendHint.Name = "lbUDPSendHint";
      // 
      // labelUDPAddress
      // 
      this.labelUDPAddress.AccessibleDescription = null;
      this.labelUDPAddress.AccessibleName = null;
      resources.ApplyResources(this.labelUDPAddress, "labelUDPAddress");
      this.labelUDPAddress.Font = null;
      this.labelUDPAddress.Name = "labelUDPAddress";
      // 
      // tbUdpAddress
      // 
      this.tbUdpAddress.AccessibleDescription = null;
      this.tbUdpAddress.AccessibleName = null;
      resources.ApplyResources(this.tbUdpAddress, "tbUdpAddress");
      this.tbUdpAddress.BackColor = System.Drawing.SystemColors.Window;
      this.tbUdpAddress.BackgroundImage = null;
      this.tbUdpAddress.Name = "tbUdpAddress";
      // 
      // btnOk
      // 
      this.btnOk.AccessibleDescription = null;
      this.btnOk.AccessibleName = null;
      resources.ApplyResources(this.btnOk, "btnOk");
      this.btnOk.BackgroundImage = null;
      this.btnOk.Font = null;
      this.btnOk.Name = "btnOk";
      this.btnOk.UseVisualStyleBackColor = true;
      this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
      // 
      // cbxSendMode
      // 
      this.cbxSendMode.AccessibleDescription = null;
      this.cbxSendMode.AccessibleName = null;
      resources.ApplyResources(this.cbxSendMode, "cbxSendMode");
      this.cbxSendMode.BackgroundImage = null;
      this.cbxSendMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.cbxSendMode.Font = null;
      this.cbxSendMode.FormattingEnabled = true;
      this.cbxSendMode.Items.AddRange(new object[] {
            resources.GetString("cbxSendMode.Items"),
            resources.GetString("cbxSendMode.Items1"),
            resources.GetString("cbxSendMode.Items2"),
            resources.GetString("cbxSendMode.Items3")});
      this.cbxSendMode.Name = "cbxSendMode";
      this.cbxSendMode.SelectedIndexChanged += new System.EventHandler(this.cbxSendMode_SelectedIndexChanged);
      // 
      // lbSendMode
      // 
      this.lbSendMode.AccessibleDescription = null;
      this.lbSendMode.AccessibleName = null;
      resources.ApplyResources(this.lbSendMode, "lbSendMode");
      this.lbSendMode.Font = null;
      this.lbSendMode.Name = "lbSendMode";
      // 
      // cbxAppendLinefeedAtTransmitt
      // 
      this.cbxAppendLinefeedAtTransmitt.AccessibleDescription = null;
      this.cbxAppendLinefeedAtTransmitt.AccessibleName = null;
      resources.ApplyResources(this.cbxAppendLinefeedAtTransmitt, "cbxAppendLinefeedAtTransmitt");
      this.cbxAppendLinefeedAtTransmitt.BackgroundImage = null;
      this.cbxAppendLinefeedAtTransmitt.Font = null;
      this.cbxAppendLinefeedAtTransmitt.Name = "cbxAppendLinefeedAtTransmitt";
      this.cbxAppendLinefeedAtTransmitt.UseVisualStyleBackColor = true;
      // 
      // cbxAppendLinefeedAtReceive
      // 
      this.cbxAppendLinefeedAtReceive.AccessibleDescription = null;
      this.cbxAppendLinefeedAtReceive.AccessibleName = null;
      resources.ApplyResources(this.cbxAppendLinefeedAtReceive, "cbxAppendLinefeedAtReceive");
      this.cbxAppendLinefeedAtReceive.BackgroundImage = null;
      this.cbxAppendLinefeedAtReceive.Font = null;
      this.cbxAppendLinefeedAtReceive.Name = "cbxAppendLinefeedAtReceive";
      this.cbxAppendLinefeedAtReceive.UseVisualStyleBackColor = true;
      // 
      // gbASCIIsetup
      // 
      this.gbASCIIsetup.AccessibleDescription = null;
      this.gbASCIIsetup.AccessibleName = null;
      resources.ApplyResources(this.gbASCIIsetup, "gbASCIIsetup");
      this.gbASCIIsetup.BackgroundImage = null;
      this.gbASCIIsetup.Controls.Add(this.cbxAppendLinefeedAtReceive);
      this.gbASCIIsetup.Controls.Add(this.lbSendMode);
      this.gbASCIIsetup.Controls.Add(this.cbxAppendLinefeedAtTransmitt);
      this.gbASCIIsetup.Controls.Add(this.cbxSendMode);
      this.gbASCIIsetup.Font = null;
      this.gbASCIIsetup.Name = "gbASCIIsetup";
      this.gbASCIIsetup.TabStop = false;
      // 
      // btnCancel
      // 
      this.btnCancel.AccessibleDescription = null;
      this.btnCancel.AccessibleName = null;
      resources.ApplyResources(this.btnCancel, "btnCancel");
      this.btnCancel.BackgroundImage = null;
      this.btnCancel.Font = null;
      this.btnCancel.Name = "btnCancel";
      this.btnCancel.UseVisualStyleBackColor = true;
      this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
      // 
      // gbAppearance
      // 
      this.gbAppearance.AccessibleDescription = null;
      this.gbAppearance.AccessibleName = null;
      resources.ApplyResources(this.gbAppearance, "gbAppearance");
      this.gbAppearance.BackgroundImage = null;
      this.gbAppearance.Controls.Add(this.comboBoxLanguage);
      this.gbAppearance.Controls.Add(this.labelLanguage);
      this.gbAppearance.Controls.Add(this.cbFontSize);
      this.gbAppearance.Controls.Add(this.lbFontSize);
      this.gbAppearance.Controls.Add(this.cbxShowTimeStamp);
      this.gbAppearance.Controls.Add(this.lbRxColor);
      this.gbAppearance.Controls.Add(this.lbTxColor);
      this.gbAppearance.Controls.Add(this.btnRxColor);
      this.gbAppearance.Controls.Add(this.btnTxColor);
      this.gbAppearance.Font = null;
      this.gbAppearance.Name = "gbAppearance";
      this.gbAppearance.TabStop = false;
      // 
      // comboBoxLanguage
      // 
      this.comboBoxLanguage.AccessibleDescription = null;
      this.comboBoxLanguage.AccessibleName = null;
      resources.ApplyResources(this.comboBoxLanguage, "comboBoxLanguage");
      this.comboBoxLanguage.BackgroundImage = null;
      this.comboBoxLanguage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.comboBoxLanguage.Font = null;
      this.comboBoxLanguage.FormattingEnabled = true;
      this.comboBoxLanguage.Items.AddRange(new object[] {
            resources.GetString("comboBoxLanguage.Items"),
            resources.GetString("comboBoxLanguage.Items1"),
            resources.GetString("comboBoxLanguage.Items2")});
      this.comboBoxLanguage.Name = "comboBoxLanguage";
      // 
      // labelLanguage
      // 
      this.labelLanguage.AccessibleDescription = null;
      this.labelLanguage.AccessibleName = null;
      resources.ApplyResources(this.labelLanguage, "labelLanguage");
      this.labelLanguage.Font = null;
      this.labelLanguage.Name = "labelLanguage";
      // 
      // cbFontSize
      // 
      this.cbFontSize.AccessibleDescription = null;
      this.cbFontSize.AccessibleName = null;
      resources.ApplyResources(this.cbFontSize, "cbFontSize");
      this.cbFontSize.BackgroundImage = null;
      this.cbFontSize.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.cbFontSize.Font = null;
      this.cbFontSize.FormattingEnabled = true;
      this.cbFontSize.Items.AddRange(new object[] {
            resources.GetString("cbFontSize.Items"),
            resources.GetString("cbFontSize.Items1"),
            resources.GetString("cbFontSize.Items2"),
            resources.GetString("cbFontSize.Items3"),
            resources.GetString("cbFontSize.Items4")});
      this.cbFontSize.Name = "cbFontSize";
      // 
      // lbFontSize
      // 
      this.lbFontSize.AccessibleDescription = null;
      this.lbFontSize.AccessibleName = null;
      resources.ApplyResources(this.lbFontSize, "lbFontSize");
      this.lbFontSize.Font = null;
      this.lbFontSize.Name = "lbFontSize";
      // 
      // cbxShowTimeStamp
      // 
      this.cbxShowTimeStamp.AccessibleDescription = null;
      this.cbxShowTimeStamp.AccessibleName = null;
      resources.ApplyResources(this.cbxShowTimeStamp, "cbxShowTimeStamp");
      this.cbxShowTimeStamp.BackgroundImage = null;
      this.cbxShowTimeStamp.Font = null;
      this.cbxShowTimeStamp.Name = "cbxShowTimeStamp";
      this.cbxShowTimeStamp.UseVisualStyleBackColor = true;
      // 
      // lbRxColor
      // 
      this.lbRxColor.AccessibleDescription = null;
      this.lbRxColor.AccessibleName = null;
      resources.ApplyResources(this.lbRxColor, "lbRxColor");
      this.lbRxColor.BackColor = System.Drawing.Color.White;
      this.lbRxColor.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.lbRxColor.Name = "lbRxColor";
      // 
      // lbTxColor
      // 
      this.lbTxColor.AccessibleDescription = null;
      this.lbTxColor.AccessibleName = null;
      resources.ApplyResources(this.lbTxColor, "lbTxColor");
      this.lbTxColor.BackColor = System.Drawing.Color.White;
      this.lbTxColor.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.lbTxColor.Name = "lbTxColor";
      // 
      // btnRxColor
      // 
      this.btnRxColor.AccessibleDescription = null;
      this.btnRxColor.AccessibleName = null;
      resources.ApplyResources(this.btnRxColor, "btnRxColor");
      this.btnRxColor.BackgroundImage = null;
      this.btnRxColor.Font = null;
      this.btnRxColor.Name = "btnRxColor";
      this.btnRxColor.UseVisualStyleBackColor = true;
      this.btnRxColor.Click += new System.EventHandler(this.btnRxColor_Click);
      // 
      // btnTxColor
      // 
      this.btnTxColor.AccessibleDescription = null;
      this.btnTxColor.AccessibleName = null;
      resources.ApplyResources(this.btnTxColor, "btnTxColor");
      this.btnTxColor.BackgroundImage = null;
      this.btnTxColor.Font = null;
      this.btnTxColor.Name = "btnTxColor";
      this.btnTxColor.UseVisualStyleBackColor = true;
      this.btnTxColor.Click += new System.EventHandler(this.btnTxColor_Click);
      // 
      // lbBufferCount
      // 
      this.lbBufferCount.AccessibleDescription = null;
      this.lbBufferCount.AccessibleName = null;
      resources.ApplyResources(this.lbBufferCount, "lbBufferCount");
      this.lbBufferCount.Font = null;
      this.lbBufferCount.Name = "lbBufferCount";
      // 
      // numericUpDownLineBufferCount
      // 
      this.numericUpDownLineBufferCount.AccessibleDescription = null;
      this.numericUpDownLineBufferCount.AccessibleName = null;
      resources.ApplyResources(this.numericUpDownLineBufferCount, "numericUpDownLineBufferCount");
      this.numericUpDownLineBufferCount.Font = null;
      this.numericUpDownLineBufferCount.Increment = new decimal(new int[] {
            200,
            0,
            0,
            0});
      this.numericUpDownLineBufferCount.Maximum = new decimal(new int[] {
            100000000,
            0,
            0,
            0});
      this.numericUpDownLineBufferCount.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
      this.numericUpDownLineBufferCount.Name = "numericUpDownLineBufferCount";
      this.numericUpDownLineBufferCount.Value = new decimal(new int[] {
            100,
            0,
            0,
            0});
      // 
      // checkBoxFindTextCaseSensitive
      // 
      this.checkBoxFindTextCaseSensitive.AccessibleDescription = null;
      this.checkBoxFindTextCaseSensitive.AccessibleName = null;
      resources.ApplyResources(this.checkBoxFindTextCaseSensitive, "checkBoxFindTextCaseSensitive");
      this.checkBoxFindTextCaseSensitive.BackgroundImage = null;
      this.checkBoxFindTextCaseSensitive.Font = null;
      this.checkBoxFindTextCaseSensitive.Name = "checkBoxFindTextCaseSensitive";
      this.checkBoxFindTextCaseSensitive.UseVisualStyleBackColor = true;
      // 
      // lbFindText
      // 
      this.lbFindText.AccessibleDescription = null;
      this.lbFindText.AccessibleName = null;
      resources.ApplyResources(this.lbFindText, "lbFindText");
      this.lbFindText.Font = null;
      this.lbFindText.Name = "lbFindText";
      // 
      // tbFindText
      // 
      this.tbFindText.AccessibleDescription = null;
      this.tbFindText.AccessibleName = null;
      resources.ApplyResources(this.tbFindText, "tbFindText");
      this.tbFindText.BackgroundImage = null;
      this.tbFindText.Font = null;
      this.tbFindText.Name = "tbFindText";
      // 
      // gbDelays
      // 
      this.gbDelays.AccessibleDescription = null;
      this.gbDelays.AccessibleName = null;
      resources.ApplyResources(this.gbDelays, "gbDelays");
      this.gbDelays.BackgroundImage = null;
      this.gbDelays.Controls.Add(this.lbLineDelayUnit);
      this.gbDelays.Controls.Add(this.nudLineDelay);
      this.gbDelays.Controls.Add(this.lbLineDelay);
      this.gbDelays.Font = null;
      this.gbDelays.Name = "gbDelays";
      this.gbDelays.TabStop = false;
      // 
      // lbLineDelayUnit
      // 
      this.lbLineDelayUnit.AccessibleDescription = null;
      this.lbLineDelayUnit.AccessibleName = null;
      resources.ApplyResources(this.lbLineDelayUnit, "lbLineDelayUnit");
      this.lbLineDelayUnit.Font = null;
      this.lbLineDelayUnit.Name = "lbLineDelayUnit";
      // 
      // nudLineDelay
      // 
      this.nudLineDelay.AccessibleDescription = null;
      this.nudLineDelay.AccessibleName = null;
      resources.ApplyResources(this.nudLineDelay, "nudLineDelay");
      this.nudLineDelay.Font = null;
      this.nudLineDelay.Maximum = new decimal(new int[] {
            60000,
            0,
            0,
            0});
      this.nudLineDelay.Name = "nudLineDelay";
      // 
      // lbLineDelay
      // 
      this.lbLineDelay.AccessibleDescription = null;
      this.lbLineDelay.AccessibleName = null;
      resources.ApplyResources(this.lbLineDelay, "lbLineDelay");
      this.lbLineDelay.Font = null;
      this.lbLineDelay.Name = "lbLineDelay";
      // 
      // gbAutoCloseDelay
      // 
      this.gbAutoCloseDelay.AccessibleDescription = null;
      this.gbAutoCloseDelay.AccessibleName = null;
      resources.ApplyResources(this.gbAutoCloseDelay, "gbAutoCloseDelay");
      this.gbAutoCloseDelay.BackgroundImage = null;
      this.gbAutoCloseDelay.Controls.Add(this.lbLineAutoCloseDelayUnit);
      this.gbAutoCloseDelay.Controls.Add(this.numericUpDownLineAutoClose);
      this.gbAutoCloseDelay.Controls.Add(this.lbLineAutoClose);
      this.gbAutoCloseDelay.Font = null;
      this.gbAutoCloseDelay.Name = "gbAutoCloseDelay";
      this.gbAutoCloseDelay.TabStop = false;
      // 
      // lbLineAutoCloseDelayUnit
      // 
      this.lbLineAutoCloseDelayUnit.AccessibleDescription = null;
      this.lbLineAutoCloseDelayUnit.AccessibleName = null;
      resources.ApplyResources(this.lbLineAutoCloseDelayUnit, "lbLineAutoCloseDelayUnit");
      this.lbLineAutoCloseDelayUnit.Font = null;
      this.lbLineAutoCloseDelayUnit.Name = "lbLineAutoCloseDelayUnit";
      // 
      // numericUpDownLineAutoClose
      // 
      this.numericUpDownLineAutoClose.AccessibleDescription = null;
      this.numericUpDownLineAutoClose.AccessibleName = null;
      resources.ApplyResources(this.numericUpDownLineAutoClose, "numericUpDownLineAutoClose");
      this.numericUpDownLineAutoClose.Font = null;
      this.numericUpDownLineAutoClose.Increment = new decimal(new int[] {
            10,
            0,
            0,
            0});
      this.numericUpDownLineAutoClose.Maximum = new decimal(new int[] {
            60000,
            0,
            0,
            0});
      this.numericUpDownLineAutoClose.Minimum = new decimal(new int[] {
            50,
            0,
            0,
            0});
      this.numericUpDownLineAutoClose.Name = "numericUpDownLineAutoClose";
      this.numericUpDownLineAutoClose.Value = new decimal(new int[] {
            300,
            0,
            0,
            0});
      // 
      // lbLineAutoClose
      // 
      this.lbLineAutoClose.AccessibleDescription = null;
      this.lbLineAutoClose.AccessibleName = null;
      resources.ApplyResources(this.lbLineAutoClose, "lbLineAutoClose");
      this.lbLineAutoClose.Font = null;
      this.lbLineAutoClose.Name = "lbLineAutoClose";
      // 
      // gbOther
      // 
      this.gbOther.AccessibleDescription = null;
      this.gbOther.AccessibleName = null;
      resources.ApplyResources(this.gbOther, "gbOther");
      this.gbOther.BackgroundImage = null;
      this.gbOther.Controls.Add(this.lbFindText);
      this.gbOther.Controls.Add(this.lbLines);
      this.gbOther.Controls.Add(this.lbBufferCount);
      this.gbOther.Controls.Add(this.tbFindText);
      this.gbOther.Controls.Add(this.numericUpDownLineBufferCount);
      this.gbOther.Controls.Add(this.checkBoxFindTextCaseSensitive);
      this.gbOther.Font = null;
      this.gbOther.Name = "gbOther";
      this.gbOther.TabStop = false;
      // 
      // lbLines
      // 
      this.lbLines.AccessibleDescription = null;
      this.lbLines.AccessibleName = null;
      resources.ApplyResources(this.lbLines, "lbLines");
      this.lbLines.Font = null;
      this.lbLines.Name = "lbLines";
      // 
      // SetupDlg
      // 
      this.AccessibleDescription = null;
      this.AccessibleName = null;
      resources.ApplyResources(this, "$this");
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.BackgroundImage = null;
      this.Controls.Add(this.gbOther);
      this.Controls.Add(this.gbAutoCloseDelay);
      this.Controls.Add(this.gbDelays);
      this.Controls.Add(this.gbAppearance);
      this.Controls.Add(this.btnCancel);
      this.Controls.Add(this.gbASCIIsetup);
      this.Controls.Add(this.btnOk);
      this.Controls.Add(this.gbConnectionSettings);
      this.Font = null;
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
      this.Icon = null;
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "SetupDlg";
      this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
      this.gbConnectionSettings.ResumeLayout(false);
      this.tabControlCommunicationMode.ResumeLayout(false);
      this.tabPageSerial.ResumeLayout(false);
      this.tabPageSerial.PerformLayout();
      this.tabPageTcpIp.ResumeLayout(false);
      this.tabPageTcpIp.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.nudIpPort)).EndInit();
      this.tabPageUDP.ResumeLayout(false);
      this.tabPageUDP.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.nudUdpPort)).EndInit();
      this.gbASCIIsetup.ResumeLayout(false);
      this.gbASCIIsetup.PerformLayout();
      this.gbAppearance.ResumeLayout(false);
      this.gbAppearance.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.numericUpDownLineBufferCount)).EndInit();
      this.gbDelays.ResumeLayout(false);
      this.gbDelays.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.nudLineDelay)).EndInit();
      this.gbAutoCloseDelay.ResumeLayout(false);
      this.gbAutoCloseDelay.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.numericUpDownLineAutoClose)).EndInit();
      this.gbOther.ResumeLayout(false);
      this.gbOther.PerformLayout();
      this.ResumeLayout(false);
    }

    #region helperfunctions

    /// <summary>
    /// Rebuilds the port list from the COM port names that COMPortInfo reports, sorted by port
    /// number. If no ports come back, the existing items are left untouched. Only
    /// ManagementException is caught and shown to the user; any other exception propagates.
    /// </summary>
    private void Fill_cbxPorts() {
      var ports = new List<string>();

      try {
        // Retrieving Windows COM Port Information
        var CpI = COMPortInfo.GetCOMPortsInfo();
        foreach (var Info in CpI) {
          ports.Add(Info.Name);
        }

        if (ports.Count > 0) {
          // Sort list using customized sort funcion
          ports.Sort(CompareComPorts);

          //Set combobox items, selecting last selected index
          var idx = this.cbxPorts.SelectedItem;
          this.cbxPorts.Items.Clear();
          this.cbxPorts.Items.AddRange(ports.ToArray());
          // Clears the selection before restoring the old item. If the previous port is no longer
          // present, the box stays unselected and PortName falls back to the stored portName.
          this.cbxPorts.SelectedIndex = -1;
          this.cbxPorts.SelectedItem = idx;
        }
      } catch (ManagementException e) {
        MessageBox.Show("An error occurred while querying for WMI data: " + e.Message);
      }
    }

    /// <summary>
    /// Orders ports by the integer after the first three characters, so "COM3" sorts before
    /// "COM10", while plain string order would put COM10 first. A name without digits in that
    /// position makes Convert.ToInt32 throw FormatException, which Fill_cbxPorts does not catch.
    /// </summary>
    private static int CompareComPorts(string x, string y) {
      int output;
      var xval = Convert.ToInt32(x.Substring(3));
      var yval = Convert.ToInt32(y.Substring(3));
      if (xval == yval) {
        output = 0;
      }
      else if (xval < yval) {
        output = -1;
      }
      else {
        output = 1;
      }
      return (output);
    }

    /// <summary>
    /// On a modal form, setting DialogResult closes it and makes ShowDialog return this value.
    /// </summary>
    private void btnOk_Click(object sender, EventArgs e) {
      this.DialogResult = DialogResult.OK;
    }

    private void btnCancel_Click(object sender, EventArgs e) {
      this.DialogResult = DialogResult.Cancel;
    }

    /// <summary>
    /// The label's ForeColor stores TxColor. The picker opens on the current color, and cancelling
    /// the picker keeps that color.
    /// </summary>
    private void btnTxColor_Click(object sender, EventArgs e) {
      using (ColorDialog cdlg = new ColorDialog()) {
        cdlg.Color = this.lbTxColor.ForeColor;
        if (cdlg.ShowDialog() == DialogResult.OK) {
          this.lbTxColor.ForeColor = cdlg.Color;
        }
      }
    }

    /// <summary>
    /// Same pattern as the Tx color, with lbRxColor.ForeColor as the storage for RxColor.
    /// </summary>
    private void btnRxColor_Click(object sender, EventArgs e) {
      using (ColorDialog cdlg = new ColorDialog()) {
        cdlg.Color = this.lbRxColor.ForeColor;
        if (cdlg.ShowDialog() == DialogResult.OK) {
          this.lbRxColor.ForeColor = cdlg.Color;
        }
      }
    }

    private void bttUpdatePorts_Click(object sender, EventArgs e) {
      Fill_cbxPorts();
    }

    /// <summary>
    /// Opens the Device Manager console. Any launch failure is swallowed, so the click then simply
    /// does nothing.
    /// </summary>
    private void buttonDeviceManager_Click(object sender, EventArgs e) {
      try {
        ProcessStartInfo startInfo = new ProcessStartInfo("devmgmt.msc");
        Process.Start(startInfo);
      } catch {
      }
    }

    /// <summary>
    /// Handles both the TCP/IP and the UDP button. UseShellExecute is required for Process.Start to
    /// open a .cpl file through the shell.
    /// </summary>
    private void buttonNetworkDevices_Click(object sender, EventArgs e) {
      try {
        Process.Start(new ProcessStartInfo("NCPA.cpl") {
          UseShellExecute = true
        });
      }
      catch {
      }
    }

    /// <summary>
    /// Auto-close is enabled only when the selected text contains "DYNAMI" in any letter case and
    /// the index is 2 or higher. For example, index 2 labelled with "Dynamic" enables it, while
    /// index 0 disables it whatever its text.
    /// </summary>
    private void cbxSendMode_SelectedIndexChanged(object sender, EventArgs e) {
      if (this.cbxSendMode.SelectedItem.ToString().ToUpper().Contains("DYNAMI")
        && cbxSendMode.SelectedIndex >= 2) {
        this.numericUpDownLineAutoClose.Enabled = true;
      }
      else {
        this.numericUpDownLineAutoClose.Enabled = false;
      }
    }

    #endregion helperfunctions

    #region properties

    /// <summary>
    /// Index of the selected tab in Controls.Add order: 0 serial, 1 TCP/IP, 2 UDP.
    /// </summary>
    public int CommunicationMode {
      get { return this.tabControlCommunicationMode.SelectedIndex; } 
      set { this.tabControlCommunicationMode.SelectedIndex = value; } 
    }

    public string IpAddress { 
      get { return this.tbIpAddress.Text; } 
      set { this.tbIpAddress.Text = value; } 
    }

    public string UdpAddress {
      get { return this.tbUdpAddress.Text; }
      set { this.tbUdpAddress.Text = value; }
    }

    /// <summary>
    /// The port is exchanged as a string. The getter truncates the decimal to an int. The setter
    /// parses with Convert.ToInt32, so non-numeric text throws FormatException and values outside
    /// 1–65535 throw ArgumentOutOfRangeException.
    /// </summary>
    public String IpPort { 
      get { return ((int)this.nudIpPort.Value).ToString(); } 
      set { this.nudIpPort.Value = (decimal)Convert.ToInt32(value); } 
    }

    public String UdpPort {
      get { return ((int)this.nudUdpPort.Value).ToString(); }
      set { this.nudUdpPort.Value = (decimal)Convert.ToInt32(value); }
    }

    /// <summary>
    /// The getter prefers the combobox selection and falls back to the stored name. The setter
    /// appends the name to the items on every call, so repeating a value adds a duplicate entry and
    /// IndexOf then selects the first match.
    /// </summary>
    public String PortName {
      get { return (this.cbxPorts.SelectedIndex > -1 ? this.cbxPorts.SelectedItem.ToString() : portName); } 
      set {
        this.portName = value;
        this.cbxPorts.Items.Add(this.portName);

        if (cbxPorts.Items.Count > 0) {
          int idx = cbxPorts.Items.IndexOf(portName);
          if (idx > -1) {
            cbxPorts.SelectedIndex = idx;
          }
          else {
            cbxPorts.SelectedIndex = 0;
          }
        }       
      } 
    }

    /// <summary>
    /// The getter parses the selected item's text. The setter looks for an item equal to the
    /// value's decimal string; a value not in the list selects index 0 instead.
    /// </summary>
    public int BaudRate {
      get { return Convert.ToInt32(cbxBaudRate.SelectedItem.ToString()); }
      set { 
        int idx = cbxBaudRate.Items.IndexOf(value.ToString());
        if (idx > -1)
          this.cbxBaudRate.SelectedIndex = idx;
        else
          this.cbxBaudRate.SelectedIndex = 0;
      }
    }

    /// <summary>
    /// Same lookup as BaudRate: an unlisted value selects the first item.
    /// </summary>
    public int DataBits { 
      get { return Convert.ToInt32(cbxDataBits.SelectedItem.ToString()); } 
      set {
        int idx = cbxDataBits.Items.IndexOf(value.ToString());
        if (idx > -1)
          this.cbxDataBits.SelectedIndex = idx;
        else
          this.cbxDataBits.SelectedIndex = 0;
      } 
    }

    /// <summary>
    /// Exchanges the list index rather than a stop-bit count, so the caller must map it. This
    /// applies to Parity and HandShake as well. An index beyond the items throws.
    /// </summary>
    public int StopBits {
      get { return cbxStopBits.SelectedIndex; }
      set { this.cbxStopBits.SelectedIndex = value; }
    }

    public int Parity {
      get { return cbxParity.SelectedIndex; }
      set { this.cbxParity.SelectedIndex = value; }
    }

    public int HandShake {
      get { return cbxHandshake.SelectedIndex; }
      set { this.cbxHandshake.SelectedIndex = value; }
    }

    public bool RtsEnable {
      get { return cbRtsEnable.Checked; }
      set { this.cbRtsEnable.Checked = value; }
    }

    public bool DtrEnable {
      get { return cbDtrEnable.Checked; }
      set { this.cbDtrEnable.Checked = value; }
    }

    public bool AppendLinefeedAtTransmitt {
      get { return cbxAppendLinefeedAtTransmitt.Checked; }
      set { this.cbxAppendLinefeedAtTransmitt.Checked = value; }
    }

    public bool AppendLinefeedAtReceive {
      get { return cbxAppendLinefeedAtReceive.Checked; }
      set { this.cbxAppendLinefeedAtReceive.Checked = value; }
    }

    /// <summary>
    /// Values at or above the item count become 0; negative values are passed through unchanged. A
    /// changed index raises SelectedIndexChanged, which updates the auto-close input.
    /// </summary>
    public int SendMode {
      get { return cbxSendMode.SelectedIndex; }
      set {
        if(value >= cbxSendMode.Items.Count) {
          value = 0;
        }
        cbxSendMode.SelectedIndex = value;
      }
    }

    public System.Drawing.Color TxColor {
      get { return lbTxColor.ForeColor; }
      set { this.lbTxColor.ForeColor = value; }
    }

    public System.Drawing.Color RxColor {
      get { return lbRxColor.ForeColor; }
      set { this.lbRxColor.ForeColor = value; }
    }

    public bool ShowTimeStamps {
      get { return cbxShowTimeStamp.Checked; }
      set { this.cbxShowTimeStamp.Checked = value; }
    }

    /// <summary>
    /// The value must lie within 0–60000, or NumericUpDown throws ArgumentOutOfRangeException.
    /// </summary>
    public int LineDelay {
      get { return (int)nudLineDelay.Value; }
      set { this.nudLineDelay.Value = value; }
    }

    /// <summary>
    /// Accepts 50–60000. Whether the input is enabled depends on the send mode, not on this setter.
    /// </summary>
    public int LineAutoCloseDelay {
      get { return (int)numericUpDownLineAutoClose.Value; }
      set { this.numericUpDownLineAutoClose.Value = value; }
    }

    /// <summary>
    /// The getter converts the selected item's text. The setter scans every item and selects the
    /// last one equal to the value; an unmatched value leaves the current selection as it is.
    /// </summary>
    public int FontSize {
      get { return Convert.ToInt32((string)cbFontSize.Items[cbFontSize.SelectedIndex]); }
      set {
        for (int i = 0; i < cbFontSize.Items.Count; i++) {
          if (value == Convert.ToInt32(cbFontSize.Items[i])) {
            cbFontSize.SelectedIndex = i;
          }
        }
      }
    }

    public int NewLineSequence {
      get { return comboBoxEOLChar.SelectedIndex; }
      set { comboBoxEOLChar.SelectedIndex = value; }
    }

    public String FindString {
      get { return tbFindText.Text; }
      set { tbFindText.Text = value; }
    }

    public bool CaseSensitiveSearch {
      get { return checkBoxFindTextCaseSensitive.Checked; }
      set { checkBoxFindTextCaseSensitive.Checked = value; }
    }

    /// <summary>
    /// Limited to 1–100000000 by the control's bounds.
    /// </summary>
    public int LineBufferCount {
      get { return (int)numericUpDownLineBufferCount.Value; }
      set { numericUpDownLineBufferCount.Value = value; }
    }

    /// <summary>
    /// The language is exchanged as the combobox index, starting from 0 as set in the constructor.
    /// </summary>
    public int IntLanguage {
      get { return Convert.ToInt32(comboBoxLanguage.SelectedIndex); }
      set { comboBoxLanguage.SelectedIndex = value; }
    }

    #endregion properties

  }
}
