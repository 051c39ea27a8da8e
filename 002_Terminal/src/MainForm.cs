/*
 * Runs a terminal window that sends typed characters or lines over a serial port, a TCP socket or
 * a UDP socket, selected by communicationMode, and shows received text in rt. Receive handlers
 * hand data to the UI through rxFrame: they wait until it is empty, fill it, and have NewChars
 * display and log it on the UI thread and reset it to "". Key handlers build outgoing text in
 * txBuff by sendMode and pass it to Send after OpenConnection, so links open on demand and, in the
 * auto-close modes, timerLineAutoClose closes them. Settings are registry strings; histories A, B
 * and C are files.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.IO.Ports;
using System.Threading;
using System.Diagnostics;
using System.Runtime.InteropServices;

using System.Reflection;
using System.Net;
using System.Net.Sockets;
using System.IO;
using Terminal.Properties;
using System.Drawing;
using Microsoft.Win32;
using System.Globalization;


namespace Terminal
{
    public partial class MainForm : Form
    {
        private const string secMain = "Main";
        /// <summary>
        /// Every setting is read from and written to this one key in the current user's registry
        /// hive, through the three LoadFromRegistry overloads and SaveToRegistry; a value missing
        /// there falls back to the default the caller passes.
        /// </summary>
        const string KeyLastUsed = @"HKEY_CURRENT_USER\Software\Lorrevio\Terminal7";

        /// <summary>
        /// Receive buffer shared by the TCP and UDP paths: WaitForDataTcp and WaitForDataUdp hand
        /// its full length to BeginReceive, and SocketDataReceived decodes only the first charLen
        /// bytes that EndReceive reports.
        /// </summary>
        private byte[] m_DataBuffer = new byte[65536];

        /// <summary>
        /// Bounds used by MainForm_Load when no position is stored yet and when the stored bounds
        /// fall outside the working area of the screen.
        /// </summary>
        const int defaultWindowPosLeft = 10;
        const int defaultWindowPosTop = 10;
        const int defaultWindowPosWidth = 1024;
        const int defaultWindowPosHeight = 768;

        /// <summary>
        /// Taken and released by sp_DataReceived, so that two DataReceived events on different
        /// worker threads do not read lines from the port at the same time; it is released on the
        /// same thread that took it, as a Mutex requires.
        /// </summary>
        Mutex receiveMutex = new Mutex();
        /// <summary>
        /// Reused for every outgoing string: each send path sets Length to 0 before appending, so
        /// no text from the previous send remains; 512 is only the starting capacity.
        /// </summary>
        StringBuilder txBuff = new StringBuilder(512);
        /// <summary>
        /// Holds the single line that sp_DataReceived reads; ReadLine removes the port's NewLine
        /// and AppendLine adds Environment.NewLine, so a device line ending in "\r" is shown ending
        /// in the system line break.
        /// </summary>
        StringBuilder rxBuff = new StringBuilder();
        /// <summary>
        /// 0 selects the serial port, 1 the TCP socket and 2 the UDP socket in ShowPortSettings,
        /// OpenConnection, CloseConnection and Send; any other value makes those switches do
        /// nothing.
        /// </summary>
        int communicationMode;
        string ipAddress;
        string udpAddress;
        /// <summary>
        /// Ports are kept as text, as the dialog and registry give them, and OpenConnection parses
        /// them with Convert.ToInt32 in base 10 when connecting.
        /// </summary>
        string ipPort;
        string udpPort;
        /// <summary>
        /// Set only after Connect succeeds and cleared first thing in CloseConnection;
        /// SocketDataReceived tests them to pick the socket and to leave its wait loop once the
        /// link is closed.
        /// </summary>
        bool ipPortOpen = false;
        bool udpPortOpen = false;
        Socket tcpSocket;
        Socket udpSocket;
        /// <summary>
        /// Created on the first WaitForData call of a connection and set to null by
        /// CloseConnection, so each new connection creates it again.
        /// </summary>
        AsyncCallback pfnCallBack;
        IAsyncResult m_asynResult;

        /// <summary>
        /// Replaced by SetupSerialPort at start, after the setup dialog and on reopening, since
        /// CloseConnection disposes it and sets it to null.
        /// </summary>
        SerialPort serialPort;
        /// <summary>
        /// Serial settings as loaded from the registry; the int fields are indices that
        /// SetupSerialPort maps in its switches, stopbits 0 to 2, parity 0 to 4, handshake 0 to 2
        /// and newLineSequence 0 to 3, and any other index leaves the SerialPort's own default for
        /// that property.
        /// </summary>
        string portname;
        Int32 databits;
        Int32 baudrate;
        Int32 stopbits;
        Int32 parity;
        Int32 handshake;
        bool rtsEnable;
        bool dtrEnable;
        int newLineSequence;
        /// <summary>
        /// 1 forces English and 2 German culture in the constructor; 0, the default, keeps the
        /// system culture.
        /// </summary>
        int intLanguage;

        /// <summary>
        /// The handlers are kept as fields so SetupSerialPort can attach the same delegates to each
        /// new SerialPort and CloseConnection can detach the data handler with -=.
        /// </summary>
        SerialDataReceivedEventHandler var_SerialDataReceivedEventHandler;
        SerialErrorReceivedEventHandler var_SerialErrorReceivedEventHandler;

        /// <summary>
        /// One-frame hand-off slot between the receive threads and the UI: non-empty means a frame
        /// waits for NewChars, and "" means the slot is free for the next frame.
        /// </summary>
        string rxFrame = "";
        /// <summary>
        /// Built once in the constructor and reused for every Invoke of NewChars, instead of a new
        /// delegate per frame.
        /// </summary>
        MethodInvoker newChars;

        /// <summary>
        /// Colours for own text and received text; colorizeText paints each received range with
        /// rxColor and leaves the caret in txColor for what is typed next.
        /// </summary>
        Color txColor = Color.Black;
        Color rxColor = Color.DarkGray;
        /// <summary>
        /// 0 sends each character, 1 sends a line on Enter, 2 and 3 do the same and then close the
        /// link after lineAutoCloseDelay.
        /// </summary>
        int sendMode;
        bool appendLinefeedAtTransmitt;
        bool appendLinefeedAtReceive;
        /// <summary>
        /// Milliseconds waited after each line in tsbSendFile_Click; 0 sends the lines back to
        /// back.
        /// </summary>
        int lineDelay;
        /// <summary>
        /// Interval in milliseconds given to timerLineAutoClose before each start in the auto-close
        /// send modes.
        /// </summary>
        int lineAutoCloseDelay;
        /// <summary>
        /// fontSize is the point size of rt's bold font; showTimeStamps makes printTimeStamp prefix
        /// received frames, and Send prefix lines sent in the line modes, with the milliseconds
        /// since the previous event.
        /// </summary>
        float fontSize;
        bool showTimeStamps;

        /// <summary>
        /// Stopwatch ticks per second; printTimeStamp and Send turn a tick difference into
        /// milliseconds as (currentTick - lastTick) / frequency * 1000, so with 10,000,000 ticks
        /// per second a difference of 2,500,000 ticks is 250 ms.
        /// </summary>
        double frequency = Stopwatch.Frequency;
        /// <summary>
        /// lastTick is moved to currentTick after each send and each received frame, so every
        /// timestamp shows the time since the previous event in either direction.
        /// </summary>
        long currentTick;
        long lastTick;

        string recFileName = "";
        /// <summary>
        /// recording decides whether NewChars writes to sw; received is cleared by Send and set by
        /// NewChars, and buttonRepeatSelected_Click polls it to move on as soon as a reply has
        /// arrived.
        /// </summary>
        bool recording = false;
        bool received = false;

        /// <summary>
        /// Text both search buttons look for; the search box and the setup dialog both set it.
        /// </summary>
        string findString = "";
        bool caseSensitiveFindString = false;
        /// <summary>
        /// Index of the last match in rt; -1 means none, and the search buttons move one step from
        /// it before searching so the same match is not found again.
        /// </summary>
        int lastFindIdx = -1;
        /// <summary>
        /// Maximum number of lines kept in rt; deleteRTTextOverBuffer removes the older lines
        /// beyond it.
        /// </summary>
        int lineBufferCount;

        /// <summary>
        /// Used by isWindowPlacingValid to find the screen that holds the current foreground
        /// window.
        /// </summary>
        [DllImport("user32.dll")]
        static extern IntPtr GetForegroundWindow();
        /// <summary>
        /// Tells setFocus which control to give the focus back to after a menu or button action;
        /// each handler sets it before calling setFocus.
        /// </summary>
        enum FocusSource : byte
        {
            RTB = 0,
            SendLine = 1,
            HistoryBox = 2,
            CommandBox = 3
        }
        FocusSource focusSource = FocusSource.RTB;

        bool isClearAfterSend = false;
        bool isCapitalLetterOnly = false;

        /// <summary>
        /// isHistoryLoaded becomes true only once loadLastHistory has read or created a history
        /// file, and guards the save on closing; isEntryFromHistory is true while a list entry is
        /// being resent, so appendToHistory does not add it a second time.
        /// </summary>
        bool isShowAdvancedOptions = false;
        bool isHistoryLoaded = false;
        bool isEntryFromHistory = false;

        /// <summary>
        /// Writer of the recording file, opened for appending in tsbReceiveFile_Click and used by
        /// both SaveToFile overloads.
        /// </summary>
        StreamWriter sw;

        /// <summary>
        /// Counts entries into buttonRepeatSelected_Click: 1 while its loop runs, and a second
        /// click, which re-enters the handler through Application.DoEvents, raises it to 2 and
        /// tells the running loop to stop.
        /// </summary>
        int repeatSelectedCount = 0;

        /// <summary>
        /// Folder of the history files and the name, "A", "B" or "C", of the list shown;
        /// loadLastHistory and saveLastHistory map the name to a file in that folder.
        /// </summary>
        string pathHistories = String.Empty;
        string lastUsedHistory = String.Empty;

        /// <summary>
        /// MainForm Constructor
        /// </summary>
        public MainForm()
        {
            // The language is read and the thread cultures set before InitializeComponent, because
            // the ApplyResources calls there pick texts for the current UI culture; CurrentCulture
            // also sets the decimal separator of the timestamps, so German shows "00250,000" where
            // English shows "00250.000".
            intLanguage = LoadFromRegistry("IntLanguage", 0);

            switch (intLanguage)
            {
                case 1:
                    Thread.CurrentThread.CurrentUICulture = new CultureInfo("en-US");
                    Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US");
                    break;
                case 2:
                    Thread.CurrentThread.CurrentUICulture = new CultureInfo("de-DE");
                    Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
                    break;
            }
            InitializeComponent();

            // Raises the priority class of the whole process to High.
            Process proc = Process.GetCurrentProcess();

            proc.PriorityClass = ProcessPriorityClass.High;

            FormClosing += MainForm_FormClosing;

            // Builds the window title from the file version of the executing assembly.
            Assembly assy = Assembly.GetExecutingAssembly();
            FileVersionInfo assyver = FileVersionInfo.GetVersionInfo(assy.Location);
            Text = "Terminal 7 - v" + assyver.FileVersion + " - © B. Jalnorix";
            
            toolStripMenu.Renderer = new ToolStripRenderer();

            communicationMode = LoadFromRegistry("CommunicationMode", 0);

            // Address and port defaults apply until the setup dialog has stored other values.
            ipAddress = LoadFromRegistry("IpAddress", "192.168.1.1");
            udpAddress = LoadFromRegistry("UdpAddress", "192.168.1.1");

            ipPort = LoadFromRegistry("IpPort", "6363");
            udpPort = LoadFromRegistry("UdpPort", "6363");


            // The handler delegates must exist before SetupSerialPort runs below, since it
            // attaches them to the new port.
            var_SerialDataReceivedEventHandler = new SerialDataReceivedEventHandler(sp_DataReceived);
            var_SerialErrorReceivedEventHandler = new SerialErrorReceivedEventHandler(sp_ErrorReceived);
            
            // Through SetupSerialPort these defaults give COM1, 8 data bits, one stop bit, no
            // parity, no handshake, 9600 baud and "\r" as the line end for reading.
            portname = LoadFromRegistry("ComPort", "COM1");
            databits = LoadFromRegistry("DataBits", 8);
            stopbits = LoadFromRegistry("StopBits", 0);
            parity = LoadFromRegistry("Parity", 2);
            handshake = LoadFromRegistry("HandShake", 0);
            baudrate = LoadFromRegistry("Baudrate", 9600);
            rtsEnable = LoadFromRegistry("RtsEnable", false);
            dtrEnable = LoadFromRegistry("DtrEnable", false);
            newLineSequence = LoadFromRegistry("NewLineSequence", 0);

            // Builds serialPort from the values just loaded; ShowPortSettings further down reads
            // its PortName and BaudRate, so this call must stay before it.
            SetupSerialPort();

            // Booleans are stored as the strings "True" or "False" by SaveToRegistry and converted
            // back here with Convert.ToBoolean.
            sendMode = LoadFromRegistry("SendMode", 0);

            appendLinefeedAtTransmitt = Convert.ToBoolean(LoadFromRegistry("AppendLinefeedAtTransmitt", "true"));
            appendLinefeedAtReceive = Convert.ToBoolean(LoadFromRegistry("AppendLinefeedAtReceive", "false"));

            // Colours are stored as ARGB ints. They are made opaque, since the defaults 0 (black)
            // and 45232 (teal) carry no alpha and would otherwise draw invisible text.
            txColor = Color.FromArgb(255, Color.FromArgb(LoadFromRegistry("TxColor", 0)));
            rxColor = Color.FromArgb(255, Color.FromArgb(LoadFromRegistry("RxColor", 45232))); 
            showTimeStamps = Convert.ToBoolean(LoadFromRegistry("ShowTimeStamps", "false"));

            lineDelay = LoadFromRegistry("LineDelay", 0);
            lineAutoCloseDelay = LoadFromRegistry("LineAutoCloseDelay", 300);

            // The stored size is an int; rt gets a bold font of that size in its current family.
            fontSize = LoadFromRegistry("FontSize", 12);
            rt.Font = new Font(rt.Font.FontFamily, fontSize, FontStyle.Bold);

            // Setting the text raises TextChanged, whose handler compares it with the registry
            // value just read and therefore writes nothing.
            findString = LoadFromRegistry("FindString", "ERROR");
            toolStripSearchTextBox.Text = findString;
            caseSensitiveFindString = Convert.ToBoolean(LoadFromRegistry("CaseSensitiveFindString", "true"));

            // Clear-after-send defaults to on and capital letters only to off.
            isClearAfterSend = Convert.ToBoolean(LoadFromRegistry("ClearAfterSend", "true")); 
            isCapitalLetterOnly = Convert.ToBoolean(LoadFromRegistry("CapitalLetterOnly", "false"));

            // The Checked setter raises CheckStateChanged on Windows, whose handler assigns
            // isClearAfterSend the same value again.
            checkBoxClearAfterSend.Checked = isClearAfterSend;
            // Set through CheckState, whose change raises CheckStateChanged everywhere (Mono's
            // Checked setter does not), so the send line's casing follows the stored state.
            checkBoxCapitalLetterOnly.CheckState = isCapitalLetterOnly ? CheckState.Checked : CheckState.Unchecked;

            // Only stored here; MainForm_Shown opens the panel when it is true.
            isShowAdvancedOptions = Convert.ToBoolean(LoadFromRegistry("ShowAdvancedOptions", "false"));

            lineBufferCount = LoadFromRegistry("LineBufferCount", 1000);
            
            // The default history list is "A"; the folder under the user's application data is
            // created by loadLastHistory or saveLastHistory when it is missing.
            lastUsedHistory = LoadFromRegistry("LastUsedHistoryName", "A");
            pathHistories = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\Terminal7\\";

            // Needs serialPort from SetupSerialPort above when the serial mode is selected.
            ShowPortSettings();

            newChars = new MethodInvoker(NewChars);

            // The status labels for the last sent line and the last key start empty.
            tsslLastString.Text = "";
            tssl2.Text = "";

            // Starts both ticks at the same value, so the first timestamp measures from
            // construction.
            currentTick = Stopwatch.GetTimestamp();
            lastTick = currentTick;

            // Double buffering for both text boxes; EnableDoubleBuffered leaves it off in remote
            // sessions.
            EnableDoubleBuffered(rt);
            EnableDoubleBuffered(rtLog);
        }

        /// <summary>
        /// Subscribed in the constructor; FormClosing runs before FormClosed, so the history is
        /// written while the list still holds its items.
        /// </summary>
        private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (isHistoryLoaded)
            {
                // Stores the current history list before closing. A list that was never loaded
                // from its file is not stored, so it does not overwrite the saved history.
                saveLastHistory();
            }
        }

        /// <summary>
        /// call back event of main form after closing
        /// </summary>
        private void MainForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Closing first also stops the timed repeat and a running repeat of history entries,
            // since CloseConnection checks both before it closes the link.
            CloseConnection();

            // Window size/position saving
            if (this.WindowState == FormWindowState.Normal)
            {
                // Stored only in the Normal state, so maximized or minimized bounds do not replace
                // the last normal ones; the keys are prefixed with the form's Name, "MainForm".
                SaveToRegistry(this.Name + "Left", this.Left);
                SaveToRegistry(this.Name + "Top", this.Top);
                SaveToRegistry(this.Name + "Width", this.Width);
                SaveToRegistry(this.Name + "Height", this.Height);
            }

            // These values change outside the setup dialog and so are stored here; the dialog's
            // values are stored when it closes with OK, and the search text on every change.
            SaveToRegistry("ClearAfterSend", isClearAfterSend);
            SaveToRegistry("CapitalLetterOnly", isCapitalLetterOnly);

            SaveToRegistry("ShowAdvancedOptions", isShowAdvancedOptions);
            
            SaveToRegistry("LastUsedHistoryName", lastUsedHistory);
        }


        private void MainForm_Shown(object sender, EventArgs e)
        {
            if (isShowAdvancedOptions == true)
            {
                // PerformClick runs toolStripButtonAdvanedOptions_Click as a user click would,
                // which expands the panel, sets its splitter from panelRepeat's location and loads
                // the last history; at this point the form is already shown and laid out.
                toolStripButtonShowAdvancedOptions.PerformClick();
            }
        }


        /// <summary>
        /// call back event of main form at loading
        /// </summary>
        private void MainForm_Load(object sender, EventArgs e)
        {
            // Load runs before the form is first shown, so the stored bounds apply before the
            // window appears; isWindowPlacingValid then checks them against the screen.
            this.Left = LoadFromRegistry(this.Name + "Left", defaultWindowPosLeft);
            this.Top = LoadFromRegistry(this.Name + "Top", defaultWindowPosTop);
            this.Width = LoadFromRegistry(this.Name + "Width", defaultWindowPosWidth);
            this.Height = LoadFromRegistry(this.Name + "Height", defaultWindowPosHeight);

            // A window stored outside the viewable screen area, for example on a screen that is
            // gone, opens at the default position and size instead.
            if (!isWindowPlacingValid(this, (Int16)this.Width, (Int16)this.Height))
            {
                this.Left = defaultWindowPosLeft;
                this.Top = defaultWindowPosTop;
                this.Width = defaultWindowPosWidth;
                this.Height = defaultWindowPosHeight;
            }
        }


        /// <summary>
        /// Set Double Buffered to reduce flickering
        /// </summary>
        private void EnableDoubleBuffered(Control ctl)
        {
            // In a remote desktop session the property is left unset.
            if (SystemInformation.TerminalServerSession)
                return;
            // DoubleBuffered is a protected property of Control, so it is set on the given control
            // through reflection with the NonPublic and Instance flags.
            PropertyInfo dbProp = typeof(Control).GetProperty("DoubleBuffered",
                BindingFlags.NonPublic | BindingFlags.Instance);
            dbProp.SetValue(ctl, true, null);
        }

        /// <summary>
        /// show port settings at main forrm
        /// </summary>
        private void ShowPortSettings()
        {
            // Writes "name : rate" for the serial port, for example "COM1 : 9600", and "address :
            // port" for the socket modes; an unknown mode leaves the status label as it is.
            switch (communicationMode)
            {
                case 0: // Modus: COM-Port
                    {
                        tssl1.Text = String.Format("{0} : {1}", serialPort.PortName, serialPort.BaudRate);
                        break;
                    }
                case 1: // Modus: IP-Socket
                    {
                        tssl1.Text = String.Format("{0} : {1}", ipAddress, ipPort);
                        break;
                    }
                case 2: // Modus: UDP-Socket
                    {
                        tssl1.Text = String.Format("{0} : {1}", udpAddress, udpPort);
                        break;
                    }
                default:
                    break;
            }
        }

        /// <summary>
        ///  load settings from source
        /// </summary>
        private string LoadFromRegistry(string key, string defaultValue)
        {
            // Registry.GetValue returns null when the key itself does not exist and the given
            // default when only the value is missing, so both cases end in defaultValue; the cast
            // holds because SaveToRegistry writes every value as a string.
            object val = Registry.GetValue(KeyLastUsed, key, defaultValue);
            if (val != null)
            {
                return (string)val;
            }
            return defaultValue;
        }

        /// <summary>
        /// load settings from source
        /// </summary>
        private int LoadFromRegistry(string key, int defaultValue)
        {
            // The stored value is a string such as "9600", which Convert.ToInt32 parses back; text
            // that is not a number throws here.
            object val = Registry.GetValue(KeyLastUsed, key, defaultValue);
            if (val != null)
            {
                return Convert.ToInt32(val);
            }
            return defaultValue;
        }

        /// <summary>
        /// load settings from source
        /// </summary>
        private bool LoadFromRegistry(string key, bool defaultValue)
        {
            // Convert.ToBoolean accepts "True" and "False" in any letter case, as SaveToRegistry
            // writes them.
            object val = Registry.GetValue(KeyLastUsed, key, defaultValue);
            if (val != null)
            {
                return Convert.ToBoolean(val);
            }
            return defaultValue;
        }

        /// <summary>
        /// store settings to source
        /// </summary>
        private void SaveToRegistry(string key, object value)
        {
            // All settings are stored as REG_SZ strings, including numbers and booleans, which the
            // loaders convert back. The text is made here, as Mono's registry takes only strings
            // for RegistryValueKind.String.
            Registry.SetValue(KeyLastUsed, key, value.ToString(), RegistryValueKind.String);
        }


        /// <summary>
        /// store contents of "rxFrame" into logfile by "SaveToFile"
        /// </summary>
        private void SaveToFile(bool append)
        {
            // With append false nothing is written; with true the current rxFrame is written and
            // flushed at once, so the file holds all data so far even if the writer is never
            // closed.
            if (append == true)
            {
                sw.Write(rxFrame);
                sw.Flush();
            }
        }

        /// <summary>
        /// Same as above for a given text; NewChars passes the timestamp and the frame together.
        /// </summary>
        private void SaveToFile(bool append, string text)
        {
            if (append == true)
            {
                sw.Write(text);
                sw.Flush();
            }
        }

        /// <summary>
        /// Set up serial port
        /// </summary>
        private void SetupSerialPort()
        {
            // A new SerialPort is built on each call from the fields, so changed settings take
            // effect only through this method; it does not open the port.
            serialPort = new SerialPort();
            serialPort.Encoding = Encoding.GetEncoding(28591);
            serialPort.RtsEnable = false;
            serialPort.DtrEnable = false;
            serialPort.ReadBufferSize = 8192;
            serialPort.ParityReplace = (byte)63;
            // ReceivedBytesThreshold 1 raises DataReceived as soon as one byte is buffered, and
            // DiscardNull false keeps zero bytes in the data.
            serialPort.ReceivedBytesThreshold = 1;
            serialPort.DiscardNull = false;
            // The stored handler delegates are attached to each new instance.
            serialPort.DataReceived += var_SerialDataReceivedEventHandler;
            serialPort.ErrorReceived += var_SerialErrorReceivedEventHandler;

            serialPort.RtsEnable = rtsEnable;
            serialPort.DtrEnable = dtrEnable;

            //PortName
            serialPort.PortName = portname;

            //Databits
            serialPort.DataBits = databits;

            //newLineSequence
            switch (newLineSequence)
            {
                // NewLine only splits incoming data in sp_DataReceived's ReadLine, since Send
                // writes strings as they are; for example with index 2 a device line "OK\r\n" is
                // read as "OK".
                case 0:
                    serialPort.NewLine = "\r";
                    break;
                case 1:
                    serialPort.NewLine = "\n";
                    break;
                case 2:
                    serialPort.NewLine = "\r\n";
                    break;
                case 3:
                    serialPort.NewLine = "\n\r";
                    break;
            }

            //Stopbits
            switch (stopbits)
            {
                case 0:
                    {
                        serialPort.StopBits = StopBits.One;
                        break;
                    }
                case 1:
                    {
                        serialPort.StopBits = StopBits.OnePointFive;
                        break;
                    }
                case 2:
                    {
                        serialPort.StopBits = StopBits.Two;
                        break;
                    }
            }

            //Parity
            switch (parity)
            {
                case 0:
                    {
                        serialPort.Parity = Parity.Even;
                        break;
                    }
                case 1:
                    {
                        serialPort.Parity = Parity.Odd;
                        break;
                    }
                case 2:
                    {
                        serialPort.Parity = Parity.None;
                        break;
                    }
                case 3:
                    {
                        serialPort.Parity = Parity.Mark;
                        break;
                    }
                case 4:
                    {
                        serialPort.Parity = Parity.Space;
                        break;
                    }
            }

            switch (handshake)
            {
                case 0:
                    serialPort.Handshake = System.IO.Ports.Handshake.None;
                    break;
                case 1:
                    serialPort.Handshake = System.IO.Ports.Handshake.XOnXOff;
                    break;
                case 2:
                    serialPort.Handshake = System.IO.Ports.Handshake.RequestToSend;
                    break;
            }

            serialPort.RtsEnable = rtsEnable;
            serialPort.DtrEnable = dtrEnable;

            //Baudrate
            serialPort.BaudRate = baudrate;

        }

        /// <summary>
        /// Open serial port
        /// </summary>
        private void OpenConnection()
        {
            // Called before every send, so each branch returns quickly when its link is already
            // open and only connects when needed.
            switch (communicationMode)
            {
                case 0: // Modus: COM-Port
                    {
                        // Open port
                        try
                        {
                            // serialPort is null after CloseConnection disposed it, so it is
                            // rebuilt from the stored settings.
                            if (serialPort == null)
                            {
                                SetupSerialPort();
                            }

                            if (serialPort.IsOpen == false)
                            {
                                serialPort.Open();
                                // Both buffers are emptied right after opening, so bytes queued
                                // before the open are neither sent nor shown.
                                serialPort.DiscardOutBuffer();
                                serialPort.DiscardInBuffer();
                            }
                        }
                        catch (Exception ex)
                        {
                            // An open failure, for example a port in use, is shown as text in the
                            // terminal and leaves the buttons showing the port closed.
                            showMessageInRTB(this, ex.Message);
                        }
                        tsbOpen.Enabled = !serialPort.IsOpen;
                        tsbClose.Enabled = serialPort.IsOpen;
                        break;
                    }
                case 1: // Modus: IP-Socket
                    {
                        // While ipPortOpen is true, further calls change nothing but the buttons.
                        if (ipPortOpen == false)
                        {
                            try
                            {
                                // to create a new SocketConnection arp entry should be deleted for each connection
                                ArpEntry[] arpEntries = new ArpTable().ReadArpTable();

                                String p_A = ipAddress;
                                String p_P = ipPort;

                                IPAddress IP_ADDRS = IPAddress.Parse(p_A);

                                // Removes an ARP entry
                                if (arpEntries != null)
                                {
                                    // Every ARP entry for the target address is deleted before
                                    // connecting.
                                    foreach (ArpEntry e in arpEntries)
                                    {
                                        if (e.IPAddress.Equals(IP_ADDRS))
                                        {
                                            new ArpTable().DeleteArpEntry(e);
                                        }
                                    }
                                }

                                tcpSocket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);

                                int PORT_NO = Convert.ToInt32(p_P, 10);
                                IPEndPoint ep = new IPEndPoint(IP_ADDRS, PORT_NO);

                                // Connect blocks the calling UI thread until the connection is
                                // made or fails.
                                tcpSocket.Connect(ep);
                                // The flag is set before the first receive is posted, since
                                // SocketDataReceived ignores completions while it is false.
                                ipPortOpen = true;
                                WaitForDataTcp();
                            }
                            catch (SocketException ex)
                            {
                                // On failure the socket is closed and the flag stays false, so the
                                // next call tries again.
                                tcpSocket.Close();
                                showMessageInRTB(this, ex.Message);
                            }
                        }
                        tsbOpen.Enabled = !ipPortOpen;
                        tsbClose.Enabled = ipPortOpen;
                        break;
                    }
                case 2: // Modus: UDP-Socket
                    {
                        if (udpPortOpen == false)
                        {
                            try
                            {
                                String p_A = udpAddress;

                                // Connect on a UDP socket sends nothing; it fixes the remote
                                // endpoint, so Send needs no address and the socket takes
                                // datagrams only from that endpoint.
                                udpSocket = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp);

                                IPAddress address = IPAddress.Parse(p_A);
                                Int32 PORT_NO = Convert.ToInt32(udpPort, 10);

                                IPEndPoint ep = new IPEndPoint(address, PORT_NO);

                                udpSocket.Connect(ep);
                                udpPortOpen = true;
                                WaitForDataUdp();
                            }
                            catch (SocketException ex)
                            {
                                udpSocket.Close();
                                showMessageInRTB(this, ex.Message);
                            }
                        }
                        tsbOpen.Enabled = !udpPortOpen;
                        tsbClose.Enabled = udpPortOpen;
                        break;
                    }
            }
        }

        /// <summary>
        /// Close serial port
        /// </summary>
        private void CloseConnection()
        {
            // Stop repeated, timer controlled sending 
            if (timerRepeatSendTimer.Enabled)
            {
                // With the timer running, buttonRepeat_MouseDown takes its stop branch; the null
                // arguments are not read.
                buttonRepeat_MouseDown(null, null);
            }

            // The text holds "Stop" while buttonRepeatSelected_Click runs its loop; calling it
            // again raises repeatSelectedCount to 2, which ends that loop at its next repetition.
            if (buttonRepeatSelected.Text.Contains("Stop") )
            {
                buttonRepeatSelected_Click(null, null);
            }

            // Lets pending messages run, including the loop above checking its counter, before the
            // link is closed.
            Application.DoEvents();

            switch (communicationMode)
            {
                case 0: // Modus: COM-Port
                    {
                        try
                        {
                            if (serialPort != null && serialPort.IsOpen == true)
                            {
                                // The data handler is removed before Close, and serialPort set to
                                // null, which also ends sp_DataReceived's loops that test it;
                                // OpenConnection later builds a new port.
                                serialPort.DataReceived -= var_SerialDataReceivedEventHandler;
                                serialPort.Close();
                                serialPort.Dispose();
                                serialPort = null;
                            }
                        }
                        catch (Exception ex)
                        {
                            showMessageInRTB(this, ex.Message);
                        }
                        break;
                    }
                case 1: // Modus: IP-Socket
                    {
                        if (ipPortOpen)
                        {
                            // The flag is cleared before the socket is closed, so a receive
                            // completing during the close is skipped by SocketDataReceived and its
                            // wait loop returns.
                            ipPortOpen = false;
                            tcpSocket.Shutdown(SocketShutdown.Both);
                            tcpSocket.Close();
                            pfnCallBack = null;
                        }
                        break;
                    }
                case 2: // Modus: UDP-Socket
                    {
                        if (udpPortOpen)
                        {
                            udpPortOpen = false;
                            udpSocket.Shutdown(SocketShutdown.Both);
                            udpSocket.Close();
                            pfnCallBack = null;
                        }
                        break;
                    }
            }

            // Button states follow serialPort in every mode; after a serial close it is null,
            // which enables Open and disables Close.
            updateConnectionSymbolsForComConnections();
        }

        // Shows open/or close state at toolbar buttons
        private void updateConnectionSymbolsForComConnections()
        {
            if (serialPort != null)
            {
                tsbOpen.Enabled = !serialPort.IsOpen;
                tsbClose.Enabled = serialPort.IsOpen;
            }
            else  // Connection lost!?
            {
                tsbOpen.Enabled = true;
                tsbClose.Enabled = false;
            }
        }


        /// <summary>
        ///  waits for new data at tcp socket ROT
        /// </summary>
        private void WaitForDataTcp()
        {
            if (pfnCallBack == null)
            {
                pfnCallBack = new AsyncCallback(SocketDataReceived);
            }

            // Posts one asynchronous receive; SocketDataReceived runs on a thread-pool thread when
            // data arrives and posts the next receive itself.
            m_asynResult = tcpSocket.BeginReceive(m_DataBuffer, 0, m_DataBuffer.Length,
                    SocketFlags.None, pfnCallBack, null);
        }

        /// <summary>
        ///  waits for new data at udp socket ROT
        /// </summary>
        private void WaitForDataUdp()
        {
            if (pfnCallBack == null)
            {
                pfnCallBack = new AsyncCallback(SocketDataReceived);
            }

            m_asynResult = udpSocket.BeginReceive(m_DataBuffer, 0, m_DataBuffer.Length,
                    SocketFlags.None, pfnCallBack, null);
        }

        /// <summary>
        /// gets data from socket an stores it in "rxFrame"
        /// </summary>
        private void SocketDataReceived(IAsyncResult asyn)
        {
            int charLen = 0;

            // The TCP branch runs only while ipPortOpen; a completion that arrives after
            // CloseConnection cleared the flag is dropped.
            if (ipPortOpen)
            {
                try
                {
                    // EndReceive returns 0 when the peer has closed the TCP stream. Returning here
                    // ends the receive loop, because WaitForDataTcp is not called again, and the
                    // connection is closed on the UI thread.
                    charLen = tcpSocket.EndReceive(asyn);
                    if (charLen == 0)
                    {
                        BeginInvoke(new MethodInvoker(CloseConnection));
                        return;
                    }
                    char[] chars = new char[charLen];

                    // The received bytes are decoded into chars with code page 28591, the same
                    // encoding Send and the serial port use.
                    Decoder d = Encoding.GetEncoding(28591).GetDecoder();
                    d.GetChars(m_DataBuffer, 0, charLen, chars, 0);

                    // Waits, as sp_DataReceived does, until NewChars has shown the previous frame
                    // and reset rxFrame to "". Leaves if the connection is closed while waiting.
                    while (rxFrame != null && rxFrame.Length != 0)
                    {
                        if (ipPortOpen == false)
                            return;
                    }
                    // The chars are copied into a new string before the next receive may overwrite
                    // m_DataBuffer.
                    rxFrame = new string(chars);

                    // On the UI thread NewChars runs at once; from the callback thread it is
                    // queued with BeginInvoke, and the inner Invoke then runs on the UI thread
                    // directly.
                    if (InvokeRequired == false)
                    {
                        Invoke(newChars);
                    }
                    else
                    {
                        BeginInvoke(new MethodInvoker(delegate
                        {
                            Invoke(newChars);
                        }));
                    }

                    // Re-arms the next asynchronous receive once this frame is copied out of
                    // m_DataBuffer and queued for NewChars. The next frame waits above until this
                    // one is shown, and at most one BeginReceive uses m_DataBuffer at a time.
                    WaitForDataTcp();
                }
                catch (Exception ex)
                {
                    // The error text is shown and the link closed on the UI thread;
                    // showMessageInRTB marshals itself.
                    showMessageInRTB(this, ex.Message + "\r\n");
                    
                    if (InvokeRequired == false)
                    {
                        CloseConnection();
                    }
                    else
                    {
                        BeginInvoke(new MethodInvoker(delegate
                        {
                            CloseConnection();
                        }));
                    }
                }
            }

            // Same steps for UDP, where each completed receive is one datagram.
            if (udpPortOpen)
            {
                try
                {
                    charLen = udpSocket.EndReceive(asyn);
                    char[] chars = new char[charLen];
                    Decoder d = Encoding.GetEncoding(28591).GetDecoder();
                    d.GetChars(m_DataBuffer, 0, charLen, chars, 0);
                    while (rxFrame != null && rxFrame.Length != 0)
                    {
                        if (udpPortOpen == false)
                            return;
                    }
                    rxFrame = new string(chars);

                    if (InvokeRequired == false)
                    {
                        Invoke(newChars);
                    }
                    else
                    {
                        BeginInvoke(new MethodInvoker(delegate
                        {
                            Invoke(newChars);
                        }));
                    }

                    WaitForDataUdp();
                }
                catch (Exception ex)
                {
                    showMessageInRTB(this, ex.Message + "\r\n");

                    if (InvokeRequired == false)
                    {
                        CloseConnection();
                    }
                    else
                    {
                        BeginInvoke(new MethodInvoker(delegate
                        {
                            CloseConnection();
                        }));
                    }
                }
            }
        }

        /// <summary>
        /// call back event, for serial port, it occurs at error on serial port
        /// </summary>
        private void sp_ErrorReceived(object sender, SerialErrorReceivedEventArgs e)
        {
            // Raised on a worker thread, so the log is written on the UI thread.
            BeginInvoke(new MethodInvoker(delegate
            {
                // The serial error type's name, for example Frame or Overrun, is written to the
                // log tab, not to the terminal.
                rtLog.AppendText(e.EventType.ToString());
            }));
        }

        /// <summary>
        /// outputs and prepares new receiped data from serial port
        /// it outputs contents of "rxFrame" to RTB and logfile, in ASCII format
        /// </summary>
        private void NewChars()
        {
            string line;

            // i is the caret position where this frame's text starts; scrollToLastLine leaves the
            // caret at the end of the text after each output.
            int i = rt.SelectionStart;

            line = "";
            // If timestamps are on, this appends the timestamp, puts it in line and advances i
            // past it, so only the frame is painted in rxColor.
            printTimeStamp(ref line, ref i);

            line = line + rxFrame;

            // The recording gets the timestamp and the frame, but not the extra "\n" added to the
            // screen below.
            if (recording) SaveToFile(true, line);

            rt.AppendText(rxFrame);

            if (appendLinefeedAtReceive)
            {
                rt.AppendText("\n");
            }

            // Paints rxFrame.Length chars from i; then the oldest lines beyond lineBufferCount are
            // dropped.
            colorizeText(ref i, rxFrame);
            deleteRTTextOverBuffer();

            scrollToLastLine();
            rt.ResumeLayout();

            // Lets the box repaint between frames.
            Application.DoEvents();

            received = true;
            // Resetting to "" is the signal that releases the waiting loops in sp_DataReceived
            // and SocketDataReceived.
            rxFrame = "";
        }

        /// <summary>
        /// scrolls to last line of termial screen
        /// </summary>
        private void scrollToLastLine()
        {
            // Puts the caret at the end and scrolls to it; NewChars and the send paths rely on
            // this to keep new text visible and new output starting at the end.
            rt.SelectionStart = rt.Text.Length;
            rt.ScrollToCaret();
        }

        private void setFocus()
        {

            // Focus is moved only if the target control does not have it already.
            switch (focusSource)
            {
                default:
                    break;
                case FocusSource.RTB:
                    if (!rt.Focused)
                    {
                        rt.Focus();
                    }
                    break;
                case FocusSource.SendLine:
                    if (!textBoxSendLine.Focused)
                    {
                        textBoxSendLine.Focus();
                    }
                    break;
                case FocusSource.HistoryBox:
                    if (!listBoxHistory.Focused)
                    {
                        listBoxHistory.Focus();
                    }
                    break;
                case FocusSource.CommandBox:
                    if (!listBoxCommands.Focused)
                    {
                        listBoxCommands.Focus();
                    }
                    break;
            }
        }


        /// <summary>
        /// colorizes textparts in the RTB
        /// </summary>
        private void colorizeText(ref int selectionStart, string text)
        {
            // Selects the given length from selectionStart and paints it, then collapses the
            // selection to the end of the text with txColor, so text typed next is drawn in the
            // transmit colour; example: with selectionStart 100 and text "OK", chars 100 and 101
            // turn rxColor.
            rt.Select(selectionStart, text.Length);
            rt.SelectionColor = rxColor;

            rt.SelectionStart = rt.Text.Length;
            rt.SelectionColor = txColor;
        }

        private void colorizeErrorText(ref int selectionStart, string text)
        {
            rt.Select(selectionStart, text.Length);
            rt.SelectionColor = Color.Red;

            rt.SelectionStart = rt.Text.Length;
            rt.SelectionColor = txColor;
        }

        /// <summary>
        ///  Prints timestamps in text fields
        /// </summary>
        private void printTimeStamp(ref string line, ref int i)
        {
            currentTick = Stopwatch.GetTimestamp();
            if (showTimeStamps)
            {
                // Example: a difference of 2,500,000 ticks at 10,000,000 ticks per second is 250
                // ms, written "00250.000  ", 11 chars, so i advances by 11; five integer digits
                // hold up to 99999.999 ms, and larger values make the text wider.
                double dt = (double)(currentTick - lastTick) / frequency * 1000;
                string df = String.Format("{0:00000.000}  ", dt);
                rt.AppendText(df);

                rt.Select(i, df.Length);
                rt.SelectionColor = Color.DarkGray;

                line = df;
                i = i + df.Length;
            }
            // lastTick moves even when timestamps are off, so turning them on later measures from
            // the last event.
            lastTick = currentTick;
        }

        /// <summary>
        /// copies received data into molekular string
        /// locks rx process for asynchronuous transfer up to transmitt data to all outputs
        /// </summary>
        private void sp_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            // Blocks while another DataReceived event holds the mutex.
            receiveMutex.WaitOne();

            // Drains every complete line already buffered in one event, because with
            // ReceivedBytesThreshold = 1 several lines can build up before the handler runs. Ends
            // when CloseConnection has closed the port and set it to null meanwhile.
            while (serialPort != null && serialPort.IsOpen == true && serialPort.BytesToRead > 0)
            {
                // A line that holds the end-of-file byte arrives as Eof, and is read as any other.
                if (e.EventType == SerialData.Chars || e.EventType == SerialData.Eof)
                {
                    rxBuff.Length = 0;
                    try
                    {
                        // ReadLine blocks until the port's NewLine arrives; an exception, such as
                        // the port being closed meanwhile, is ignored and leaves rxBuff empty.
                        rxBuff.AppendLine(serialPort.ReadLine());
                    }
                    catch (Exception)
                    {
                    }

                    // Waits until NewChars has emptied rxFrame; if the port is closed or set to
                    // null while waiting, the mutex is released on this thread before leaving.
                    while (rxFrame != null && rxFrame.Length != 0)
                    {
                        if (serialPort == null || serialPort.IsOpen == false)
                        {
                            receiveMutex.ReleaseMutex();
                            return;
                        }
                    }
                    rxFrame = rxBuff.ToString();

                    // DataReceived runs on a worker thread, so the BeginInvoke branch is the one
                    // taken here.
                    if (InvokeRequired == false)
                    {
                        Invoke(newChars);
                    }
                    else
                    {
                        BeginInvoke(new MethodInvoker(delegate
                        {
                            Invoke(newChars);
                        }));
                    }
                }
                Application.DoEvents();
            }

            receiveMutex.ReleaseMutex();
        }

        /// <summary>
        /// sends input data to selected device
        /// </summary>
        private void Send(string s)
        {
            // Clearing received here lets buttonRepeatSelected_Click see a reply to this send,
            // since only NewChars sets it back.
            received = false;

            // Taken before writing, so the send timestamp below and the next receive timestamp
            // measure from this moment.
            currentTick = Stopwatch.GetTimestamp();
            try
            {
                switch (communicationMode)
                {
                    case 0: // Modus: COM-Port
                        {
                            try
                            {
                                // Writes only to an open port; the callers run OpenConnection
                                // first.
                                if (serialPort.IsOpen)
                                {
                                    serialPort.Write(s);
                                }
                            }
                            catch (Exception ex)
                            {
                                // A failed write is shown, the buttons switch to closed, and the
                                // connection is closed.
                                showMessageInRTB(this, ex.Message);
                                tsbOpen.Enabled = true;
                                tsbClose.Enabled = false;

                                CloseConnection();
                            }
                            break;
                        }
                    case 1: // Modus: IP-Socket
                        {
                            if (ipPortOpen == true)
                            {
                                try
                                {
                                    Object objDataToSend = (Object)s;

                                    // The string becomes bytes with code page 28591, the encoding
                                    // set on the serial port too, so all three links send the same
                                    // bytes for the same text.
                                    Byte[] byteData = System.Text.Encoding.GetEncoding(28591).GetBytes(objDataToSend.ToString());
                                    tcpSocket.Send(byteData);
                                }
                                catch (SocketException ex)
                                {
                                    showMessageInRTB(this, ex.Message);
                                }
                            }
                            break;
                        }
                    case 2: // Modus: UDP-Socket
                        {
                            if (udpPortOpen == true)
                            {
                                try
                                {
                                    Object objDataToSend = (Object)s;

                                    Byte[] byteData = System.Text.Encoding.GetEncoding(28591).GetBytes(objDataToSend.ToString());
                                    udpSocket.Send(byteData);
                                }
                                catch (SocketException ex)
                                {
                                    showMessageInRTB(this, ex.Message);
                                }
                            }
                            break;
                        }

                    default:
                        break;
                }
            }
            catch (Exception ex)
            {
                showMessageInRTB(this, ex.Message);
            }

            // Timestamp is added to RTB by SendMode
            if (showTimeStamps)
            {
                if (sendMode == 1 || sendMode == 3)
                {
                    int l = rt.GetLineFromCharIndex(rt.GetFirstCharIndexOfCurrentLine());

                    if (l > 0)
                    {
                        int org = rt.SelectionStart;
                        int startIndex = rt.GetFirstCharIndexFromLine(l - 1);

                        rt.Select(startIndex, 0);

                        double dt = (double)(currentTick - lastTick) / frequency * 1000;
                        string df = String.Format("{0:00000.000}  ", dt);

                        rt.SelectedText = df;

                        rt.Select(startIndex, df.Length);
                        rt.SelectionColor = Color.DarkGray;

                        rt.Select(org + df.Length, 0);
                    }
                }
            }

            // Moves lastTick after the send, so the next timestamp, sent or received, measures
            // from this send.
            lastTick = currentTick;
        }

        /// <summary>
        /// Can be called from any thread; off the UI thread the text is appended through
        /// BeginInvoke.
        /// </summary>
        private void showMessageInRTB(MainForm mainForm, string p)
        {
            if (InvokeRequired == false)
            {
                rt.AppendText(p);
                scrollToLastLine();
            }
            else
            {
                this.BeginInvoke(new MethodInvoker(() =>
                {
                    rt.AppendText(p);
                    scrollToLastLine();
                })
                );
            }
        }

        /// <summary>
        /// call back function at keypress event on RTB
        /// </summary>
        private void rt_KeyPress(object sender, KeyPressEventArgs e)
        {
            focusSource = FocusSource.RTB;

            string keyChar = string.Empty;
            // The status bar shows the key, control chars by name, and its hex code, for example
            // "'CR' = 0x0D" for Enter.
            keyChar = specialCharDecode(e.KeyChar);

            tssl2.Text = "'" + keyChar + "' = 0x" + String.Format("{0:X2}", (int)e.KeyChar);

            try
            {
                switch (sendMode)
                {
                    // In the character modes the code only sends the key and does not echo it into
                    // rt; Enter with appendLinefeedAtTransmitt sends "\r\n".
                    case 0: // SendMode: Char
                        {
                            OpenConnection();

                            txBuff.Length = 0;
                            txBuff.Append(e.KeyChar);
                            if (appendLinefeedAtTransmitt && e.KeyChar == '\r')
                            {
                                txBuff.Append('\n');
                            }
                            Send(txBuff.ToString());

                            break;
                        }
                    case 1: // SendMode: Line
                        {
                            if (e.KeyChar == '\r')
                            {
                                // Line mode in the terminal sends the typed line: the one that
                                // holds the char before the caret. On Windows the Enter key has
                                // already moved the caret to a new line, under Mono the newline
                                // follows KeyPress. It is taken before OpenConnection may append
                                // an error message.
                                Int32 curLine = rt.GetLineFromCharIndex(rt.SelectionStart - 1);

                                OpenConnection();

                                txBuff.Length = 0;
                                // The whole text of that line is sent, including anything received
                                // earlier on the same line, followed by "\r" and, if set, "\n";
                                // the line is also shown in the status bar.
                                tsslLastString.Text = rt.Lines[curLine];

                                txBuff.Append(tsslLastString.Text);
                                txBuff.Append('\r');
                                if (appendLinefeedAtTransmitt)
                                {
                                    txBuff.Append('\n');
                                }
                                Send(txBuff.ToString());
                            }
                            break;
                        }
                    // Same as mode 0, then the auto-close timer is armed with lineAutoCloseDelay.
                    case 2: // SendMode: Char+AutoClose
                        {
                            OpenConnection();

                            txBuff.Length = 0;
                            txBuff.Append(e.KeyChar);
                            if (appendLinefeedAtTransmitt && e.KeyChar == '\r')
                            {
                                txBuff.Append('\n');
                            }
                            Send(txBuff.ToString());

                            // Setting Interval before Start picks up a delay changed in the setup
                            // dialog.
                            timerLineAutoClose.Interval = lineAutoCloseDelay;
                            timerLineAutoClose.Start();
                            break;
                        }
                    case 3: // SendMode: Line+AutoClose
                        {
                            if (e.KeyChar == '\r')
                            {
                                Int32 curLine = rt.GetLineFromCharIndex(rt.SelectionStart - 1);

                                OpenConnection();

                                txBuff.Length = 0;
                                tsslLastString.Text = rt.Lines[curLine];

                                txBuff.Append(tsslLastString.Text);
                                txBuff.Append('\r');
                                if (appendLinefeedAtTransmitt)
                                {
                                    txBuff.Append('\n');
                                }
                                Send(txBuff.ToString());

                                timerLineAutoClose.Interval = lineAutoCloseDelay;
                                timerLineAutoClose.Start();
                            }
                            break;
                        }
                    default:
                        break;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// call back function at keypress event on "textBOxSendLine"
        /// </summary>
        private void textBoxSendLine_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Also called with a null sender by the list handlers, to resend an entry as if Enter
            // had been pressed in the send line.
            focusSource = FocusSource.SendLine;

            char ch = e.KeyChar;

            string keyChar = string.Empty;
            keyChar = specialCharDecode(ch);

            // With capital letters only, the status bar shows the key in upper case, matching the
            // text box's upper-case casing.
            if (!isCapitalLetterOnly)
            {
                tssl2.Text = "'" + keyChar + "' = 0x" + String.Format("{0:X2}", (int)e.KeyChar);
            }
            else
            {
                tssl2.Text = "'" + keyChar.ToUpper() + "' = 0x" + String.Format("{0:X2}", (int)char.ToUpper(e.KeyChar));
            }

            switch (sendMode)
            {
                default:
                    break;
                // Each key is echoed into rt and sent at once.
                case 0: // SendMode: Char
                    {
                        OpenConnection();

                        txBuff.Length = 0;
                        txBuff.Append(e.KeyChar);
                        if (appendLinefeedAtTransmitt && e.KeyChar == '\r')
                        {
                            txBuff.Append('\n');
                        }
                        rt.AppendText(txBuff.ToString());
                        Send(txBuff.ToString());
                        // Clearing also depends on the check box being enabled; the repeat
                        // handlers disable it, so the text stays for the next timed send.
                        if (checkBoxClearAfterSend.Enabled && isClearAfterSend)
                        {
                            textBoxSendLine.Clear();
                        }
                        break;
                    }
                case 1: // SendMode: Line
                    {
                        if (e.KeyChar == '\r')
                        {
                            OpenConnection();

                            txBuff.Length = 0;
                            // Example: text "AT" with appendLinefeedAtTransmitt gives "AT\r\n",
                            // which is added to the history, echoed and sent.
                            txBuff.Append(textBoxSendLine.Text);
                            txBuff.Append('\r');
                            if (appendLinefeedAtTransmitt)
                            {
                                txBuff.Append('\n');
                            }
                            // Adds the text to the history unless isEntryFromHistory marks a
                            // resend from one of the lists.
                            appendToHistory();
                            rt.AppendText(txBuff.ToString());
                            Send(txBuff.ToString());
                            if (checkBoxClearAfterSend.Enabled && isClearAfterSend)
                            {
                                textBoxSendLine.Clear();
                            }

                            scrollToLastLine();
                        }
                        break;
                    }

                // Modes 2 and 3 are modes 0 and 1 followed by arming the auto-close timer; a
                // resend from a list in mode 0 or 2 sends only the '\r' passed as KeyChar, not the
                // entry's text.
                case 2: // SendMode: Char+AutoClose
                    {
                        OpenConnection();

                        txBuff.Length = 0;
                        txBuff.Append(e.KeyChar);
                        if (appendLinefeedAtTransmitt && e.KeyChar == '\r')
                        {
                            txBuff.Append('\n');
                        }
                        rt.AppendText(txBuff.ToString());
                        Send(txBuff.ToString());
                        if (checkBoxClearAfterSend.Enabled && isClearAfterSend)
                        {
                            textBoxSendLine.Clear();
                        }

                        scrollToLastLine();

                        timerLineAutoClose.Interval = lineAutoCloseDelay;
                        timerLineAutoClose.Start();

                        break;
                    }
                case 3: // SendMode: Line+AutoClose
                    {
                        if (e.KeyChar == '\r')
                        {
                            OpenConnection();

                            txBuff.Length = 0;
                            txBuff.Append(textBoxSendLine.Text);
                            txBuff.Append('\r');
                            if (appendLinefeedAtTransmitt)
                            {
                                txBuff.Append('\n');
                            }
                            appendToHistory();
                            rt.AppendText(txBuff.ToString());
                            Send(txBuff.ToString());
                            if (checkBoxClearAfterSend.Enabled && isClearAfterSend)
                            {
                                textBoxSendLine.Clear();
                            }

                            timerLineAutoClose.Interval = lineAutoCloseDelay;
                            timerLineAutoClose.Start();
                        }
                        break;
                    }
            }
        }

        private void textBoxSendLine_TextChanged(object sender, EventArgs e)
        {
            // While the timed repeat runs the button stays enabled so it can stop it; otherwise it
            // is enabled only when there is text to send.
            if (timerRepeatSendTimer.Enabled)
            {
                buttonRepeat.Enabled = true;
            }
            else
            {
                if (textBoxSendLine.Text.Length > 0)
                {
                    buttonRepeat.Enabled = true;
                }
                else
                {
                    buttonRepeat.Enabled = false;
                }
            }
        }

        /// <summary>
        /// up on "open connection" button press signal
        /// </summary>
        private void tsbOpen_Click(object sender, EventArgs e)
        {
            // A manual open in the auto-close modes also arms the timer, so the link closes again
            // after lineAutoCloseDelay.
            if (sendMode >= 2)
            {
                timerLineAutoClose.Interval = lineAutoCloseDelay;
                timerLineAutoClose.Start();
            }

            OpenConnection();
        }

        /// <summary>
        /// on "close connection" button press signal
        /// </summary>
        private void tsbClose_Click(object sender, EventArgs e)
        {
            CloseConnection();
        }

        /// <summary>
        /// up on "config dialog"" button press signal
        /// </summary>
        private void btnSetup_Click(object sender, EventArgs e)
        {
            bool restartLangauge = false;
            // The link is closed first, so the new settings take effect at the next
            // OpenConnection.
            tsbClose_Click(null, null);

            using (SetupDlg dlg = new SetupDlg())
            {
                // The dialog gets the current values; on Cancel nothing is changed or stored and
                // the link stays closed.
                dlg.CommunicationMode = communicationMode;

                dlg.IpAddress = ipAddress;
                dlg.IpPort = ipPort;

                dlg.UdpAddress = udpAddress;
                dlg.UdpPort = udpPort;

                dlg.PortName = portname;
                dlg.DataBits = databits;
                dlg.StopBits = stopbits;
                dlg.Parity = parity;
                dlg.HandShake = handshake;
                dlg.BaudRate = baudrate;
                dlg.RtsEnable = rtsEnable;
                dlg.DtrEnable = dtrEnable;

                dlg.SendMode = sendMode;
                dlg.AppendLinefeedAtTransmitt = appendLinefeedAtTransmitt;
                dlg.AppendLinefeedAtReceive = appendLinefeedAtReceive;
                dlg.RxColor = rxColor;
                dlg.TxColor = txColor;
                dlg.ShowTimeStamps = showTimeStamps;

                dlg.LineDelay = lineDelay;
                dlg.LineAutoCloseDelay = lineAutoCloseDelay;

                // The font size goes to the dialog as whole points, dropping any fraction.
                dlg.FontSize = (int)rt.Font.Size;

                dlg.FindString = findString;
                dlg.CaseSensitiveSearch = caseSensitiveFindString;

                dlg.LineBufferCount = lineBufferCount;
                dlg.NewLineSequence = newLineSequence;

                dlg.IntLanguage = intLanguage;

                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    // Each value is taken over and stored at once, all as strings through
                    // SaveToRegistry.
                    communicationMode = dlg.CommunicationMode;
                    SaveToRegistry("CommunicationMode", communicationMode);

                    ipAddress = dlg.IpAddress;
                    SaveToRegistry("IpAddress", ipAddress);
                    udpAddress = dlg.UdpAddress;
                    SaveToRegistry("UdpAddress", udpAddress);

                    ipPort = dlg.IpPort;
                    SaveToRegistry("IpPort", ipPort);
                    udpPort = dlg.UdpPort;
                    // Written under the name the constructor reads, "UdpPort".
                    SaveToRegistry("UdpPort", udpPort);

                    portname = dlg.PortName;
                    SaveToRegistry("ComPort", portname);
                    databits = dlg.DataBits;
                    SaveToRegistry("DataBits", databits);
                    stopbits = dlg.StopBits;
                    SaveToRegistry("StopBits", stopbits);
                    parity = dlg.Parity;
                    SaveToRegistry("Parity", parity);
                    handshake = dlg.HandShake;
                    SaveToRegistry("HandShake", handshake);
                    baudrate = dlg.BaudRate;
                    SaveToRegistry("Baudrate", baudrate);
                    rtsEnable = dlg.RtsEnable;
                    SaveToRegistry("RtsEnable", rtsEnable);
                    dtrEnable = dlg.DtrEnable;
                    SaveToRegistry("DtrEnable", dtrEnable);
                    newLineSequence = dlg.NewLineSequence;
                    SaveToRegistry("NewLineSequence", newLineSequence);

                    // The old port was closed and set to null by tsbClose_Click, so this builds
                    // the new one from the new values.
                    SetupSerialPort();

                    sendMode = dlg.SendMode;
                    SaveToRegistry("SendMode", sendMode.ToString());

                    appendLinefeedAtTransmitt = dlg.AppendLinefeedAtTransmitt;
                    SaveToRegistry("AppendLinefeedAtTransmitt", appendLinefeedAtTransmitt.ToString());
                    appendLinefeedAtReceive = dlg.AppendLinefeedAtReceive;
                    SaveToRegistry("AppendLinefeedAtReceive", appendLinefeedAtReceive.ToString());
                    rxColor = dlg.RxColor;
                    // Colours are stored as ARGB ints; the constructor forces full alpha when
                    // reading them back.
                    SaveToRegistry("RxColor", rxColor.ToArgb());
                    txColor = dlg.TxColor;
                    SaveToRegistry("TxColor", txColor.ToArgb());
                    showTimeStamps = dlg.ShowTimeStamps;
                    SaveToRegistry("ShowTimeStamps", showTimeStamps.ToString());

                    lineDelay = dlg.LineDelay;
                    SaveToRegistry("LineDelay", lineDelay);
                    lineAutoCloseDelay = dlg.LineAutoCloseDelay;
                    SaveToRegistry("LineAutoCloseDelay", lineAutoCloseDelay);

                    fontSize = dlg.FontSize;
                    SaveToRegistry("FontSize", fontSize);
                    rt.Font = new Font(rt.Font.FontFamily, fontSize, FontStyle.Bold);

                    findString = dlg.FindString;
                    SaveToRegistry("FindString", findString);
                    // The search box's TextChanged compares with the value just stored and writes
                    // nothing more.
                    toolStripSearchTextBox.Text = findString;
                    caseSensitiveFindString = dlg.CaseSensitiveSearch;
                    SaveToRegistry("CaseSensitiveFindString", caseSensitiveFindString);

                    lineBufferCount = dlg.LineBufferCount;
                    SaveToRegistry("LineBufferCount", lineBufferCount);

                    // A changed language is stored but applies only at the next start, since the
                    // culture is set in the constructor before InitializeComponent.
                    if (intLanguage != dlg.IntLanguage)
                    {
                        restartLangauge = true;
                    }

                    intLanguage = dlg.IntLanguage;
                    SaveToRegistry("IntLanguage", intLanguage);

                    ShowPortSettings();

                    if (restartLangauge == true)
                    {
                        MessageBox.Show(ResStr.LanguageRestartRequired, "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                }
            }
        }

        /// <summary>
        /// on receive-datafile-to-file button press signal
        /// </summary>
        private void tsbReceiveFile_Click(object sender, EventArgs e)
        {
            // The button works as a toggle: unchecked starts a recording, checked stops it, and
            // its Checked state mirrors recording at the end.
            if (tsbReceiveFile.Checked == false)
            {
                SaveFileDialog saveFileDialog = new SaveFileDialog();

                saveFileDialog.InitialDirectory = LoadFromRegistry("LastSaveFileDir",
                    Environment.GetFolderPath(Environment.SpecialFolder.Personal));

                saveFileDialog.Filter = "txt files (*.txt)|*.txt|All files (*.*)|*.*";
                // No overwrite prompt, as the file is opened for appending and its content is
                // kept.
                saveFileDialog.OverwritePrompt = false;

                if (saveFileDialog.ShowDialog() == DialogResult.OK)
                {
                    recFileName = saveFileDialog.FileName;
                    SaveToRegistry("LastSaveFileDir", System.IO.Path.GetDirectoryName(saveFileDialog.FileName));

                    // A writer left from an earlier recording is closed before the new one is
                    // opened.
                    if (sw != null)
                    {
                        sw.Close();
                        sw.Dispose();
                    }
                    sw = new StreamWriter(recFileName, true);

                    SaveToFile(false);  // write init
                    recording = true;
                }
            }
            else
            {
                // recording is cleared before the writer closes, so NewChars stops writing to it
                // first.
                recording = false;
                sw.Close();
            }

            tsbReceiveFile.Checked = recording;
        }

        /// <summary>
        /// on "send file" button press signal
        /// </summary>
        private void tsbSendFile_Click(object sender, EventArgs e)
        {
            DateTime TimeToWait;

            using (OpenFileDialog openFileDialog = new OpenFileDialog())
            {
                try
                {
                    openFileDialog.InitialDirectory = LoadFromRegistry("LastOpenFileDir",
                        Environment.GetFolderPath(Environment.SpecialFolder.Personal));


                    openFileDialog.Filter = "txt files (*.txt)|*.txt|All files (*.*)|*.*";
                    openFileDialog.AddExtension = true;
                    openFileDialog.DereferenceLinks = true;
                    openFileDialog.ValidateNames = true;

                    if (openFileDialog.ShowDialog() == DialogResult.OK)
                    {
                        try
                        {
                            SaveToRegistry("LastOpenFileDir", System.IO.Path.GetDirectoryName(openFileDialog.FileName));

                            // The link is opened once for the whole file.
                            OpenConnection();

                            StreamReader SR = new StreamReader(openFileDialog.FileName);
                            string line;
                            // Each line is shown with "\r\n" and sent with "\r", plus "\n" if set,
                            // whatever sendMode is.
                            while ((line = SR.ReadLine()) != null)
                            {
                                txBuff.Length = 0;
                                txBuff.Append(line);

                                rt.AppendText(line);
                                rt.AppendText("\r\n");

                                txBuff.Append('\r');
                                if (appendLinefeedAtTransmitt)
                                {
                                    txBuff.Append('\n');
                                }
                                Send(txBuff.ToString());

                                // Waits lineDelay ms after each line while still handling
                                // messages, including incoming frames; example: lineDelay 50 and
                                // 10 lines take at least 500 ms.
                                TimeToWait = DateTime.Now;
                                while ((DateTime.Now - TimeToWait).TotalMilliseconds < lineDelay)
                                {
                                    Application.DoEvents();
                                }
                            }
                            SR.Close();
                        }
                        catch (ObjectDisposedException)
                        {
                            // An ObjectDisposedException ends the method without a message.
                            return;
                        }
                        catch (Exception ex)
                        {
                            showMessageInRTB(this, ex.Message + "\r\n");
                        }

                        // In the auto-close modes the timer is armed after the last line.
                        if (sendMode >= 2)
                        {
                            timerLineAutoClose.Interval = lineAutoCloseDelay;
                            timerLineAutoClose.Start();
                        }
                    }
                }
                finally
                {
                }
            }
        }

        /// <summary>
        /// on clear-all button press signal
        /// equalization the outputs depended from size of window
        /// </summary>
        private void tsbClear_Click(object sender, EventArgs e)
        {
            int rigthMargin = rt.RightMargin;
            
            // Tab 0 is the terminal, any other tab the log.
            if (tabControl.SelectedIndex == 0)
            {
                rt.Clear();

                splitContainerRTBoxes.SuspendLayout();
                rigthMargin = rt.RightMargin;
                // Setting RightMargin to 2 and back, inside a suspended layout, makes the cleared
                // box rebuild its line wrapping for the current width.
                rt.RightMargin = 2;
                rt.RightMargin = rigthMargin;
                splitContainerRTBoxes.ResumeLayout();
            }
            else
            {
                rtLog.Clear();

                splitContainerRTBoxes.SuspendLayout();
                rigthMargin = rtLog.RightMargin;
                rtLog.RightMargin = 2;
                rtLog.RightMargin = rigthMargin;
                splitContainerRTBoxes.ResumeLayout();
            }
            
        }

        /// <summary>
        /// call back event, for "find string" button, search previous,
        /// if the last position is reached the iteration range starts near by the begin of object "rt"
        /// </summary>
        private void toolStripButtonSearchPrev_Click(object sender, EventArgs e)
        {
            // The check uses rt's length on both tabs.
            if (rt.TextLength > 0)
            {
                if (tabControl.SelectedIndex == 0)
                {
                    this.rt.Focus();
                    // One step back from the last match, wrapping to the last char when it falls
                    // below 0 or beyond the text; example: with 500 chars and lastFindIdx -1 the
                    // search starts at 499. Find with Reverse searches from 0 up to that index
                    // backwards and returns -1 when nothing is found, so the next press starts at
                    // the end again.
                    lastFindIdx--;

                    if (lastFindIdx < 0 || lastFindIdx > (rt.TextLength - 1))
                    {
                        lastFindIdx = rt.TextLength - 1;
                    }

                    this.rt.DeselectAll();

                    if (caseSensitiveFindString)
                    {
                        lastFindIdx = rt.Find(findString, 0, lastFindIdx, RichTextBoxFinds.MatchCase | RichTextBoxFinds.Reverse);
                    }
                    else
                    {
                        lastFindIdx = rt.Find(findString, 0, lastFindIdx, RichTextBoxFinds.Reverse);
                    }

                    // Selects the match, as Find itself does on Windows. Mono's Find only returns
                    // its index.
                    if (lastFindIdx >= 0)
                    {
                        rt.Select(lastFindIdx, findString.Length);
                    }
                }
                else
                {
                    // On the log tab the search is always case-sensitive and from the start,
                    // ignoring lastFindIdx and the case setting.
                    rtLog.Find(findString, RichTextBoxFinds.MatchCase);
                }
            }
        }

        /// <summary>
        /// call back event, for "find string" button, search next,
        /// if the last position is reached the iteration range starst near by the begin of object "rt"
        /// </summary>
        private void toolStripButtonSearchNext_Click(object sender, EventArgs e)
        {

            if (rt.TextLength > 0)
            {
                if (tabControl.SelectedIndex == 0)
                {
                    this.rt.Focus();
                    // One step past the last match, wrapping to 0 beyond the text; example: a
                    // match at 120 makes the next search start at 121, and -1 after a miss starts
                    // at 0.
                    lastFindIdx++;

                    if (lastFindIdx < 0 || lastFindIdx > (rt.TextLength - 1))
                    {
                        lastFindIdx = 0;
                    }

                    this.rt.DeselectAll();

                    if (caseSensitiveFindString)
                    {
                        lastFindIdx = rt.Find(findString, lastFindIdx, rt.TextLength - 1, RichTextBoxFinds.MatchCase);
                    }
                    else
                    {
                        lastFindIdx = rt.Find(findString, lastFindIdx, rt.TextLength - 1, RichTextBoxFinds.None);
                    }

                    // Selects the match, as Find itself does on Windows. Mono's Find only returns
                    // its index.
                    if (lastFindIdx >= 0)
                    {
                        rt.Select(lastFindIdx, findString.Length);
                    }
                }
                else
                {
                    rtLog.Find(findString, RichTextBoxFinds.MatchCase);
                }
            }
        }
        
        /// <summary>
        /// call back event, for "find string" button
        /// stores find string to registry 
        /// </summary>
        private void toolStripSearchTextBox_TextChanged(object sender, EventArgs e)
        {
            string oldString = String.Empty;
            // Runs on each keystroke, and writes to the registry only when the text differs from
            // the stored value.
            findString = toolStripSearchTextBox.Text;
            oldString = LoadFromRegistry("FindString", "ERROR");
            if (oldString != findString)
            {
                SaveToRegistry("FindString", findString);
            }
        }

        /// <summary>
        /// call back event, for "auto line open/close" timer 
        /// </summary>
        private void timerLineAutoClose_Tick(object sender, EventArgs e)
        {
            // Both branches stop the timer before closing, so it fires once per start; mode 2
            // updates the buttons from serialPort, mode 3 from ipPortOpen. A WinForms Timer raises
            // Tick on the UI thread, so the InvokeRequired false branches are the ones taken.
            if (sendMode == 2)
            {
                timerLineAutoClose.Stop();
                CloseConnection();

                if (InvokeRequired == false)
                {
                    updateConnectionSymbolsForComConnections();
                }
                else
                {
                    BeginInvoke(new MethodInvoker(delegate
                    {
                        Invoke(new ThreadStart(delegate()
                        {
                            updateConnectionSymbolsForComConnections();
                        }));
                    }));
                }

            }
            else if (sendMode == 3)
            {
                timerLineAutoClose.Stop();
                CloseConnection();

                if (InvokeRequired == false)
                {
                    tsbOpen.Enabled = !ipPortOpen;
                    tsbClose.Enabled = ipPortOpen;
                }
                else
                {
                    BeginInvoke(new MethodInvoker(delegate
                    {
                        Invoke(new ThreadStart(delegate()
                        {
                            tsbOpen.Enabled = !ipPortOpen;
                            tsbClose.Enabled = ipPortOpen;
                        }));
                    }));
                }
            }
        }

        /// <summary>
        /// call back event, set new clear-after-send state
        /// </summary>
        private void checkBoxClearAfterSend_CheckStateChanged(object sender, EventArgs e)
        {
            isClearAfterSend = checkBoxClearAfterSend.Checked;
        }

        /// <summary>
        /// call back event, set new capital-letter-only state
        /// </summary>
        private void checkBoxCapitalLetterOnly_CheckStateChanged(object sender, EventArgs e)
        {
            isCapitalLetterOnly = checkBoxCapitalLetterOnly.Checked;
            if (isCapitalLetterOnly)
            {
                textBoxSendLine.CharacterCasing = CharacterCasing.Upper;
            }
            else
            {
                textBoxSendLine.CharacterCasing = CharacterCasing.Normal;
            }
        }

        private void numericUpDownRepeatDelay_ValueChanged(object sender, EventArgs e)
        {
            // The timer is stopped, given the new interval and returned to its earlier state, so a
            // running repeat continues at the new rate; the designer limits the value to 5 to
            // 60000 ms.
            bool stateBeforeUpdate = timerRepeatSendTimer.Enabled;
            if (timerRepeatSendTimer.Enabled)
                timerRepeatSendTimer.Stop();

            timerRepeatSendTimer.Interval = (int)numericUpDownRepeatDelay.Value;
            timerRepeatSendTimer.Enabled = stateBeforeUpdate;
        }

        /// <summary>
        /// call back event, "repeat" button
        /// </summary>
        private void buttonRepeat_MouseDown(object sender, MouseEventArgs e)
        {
            // One handler both starts and stops the timed repeat, decided by the timer's state;
            // CloseConnection and the list handlers call it with null arguments to stop it.
            if (timerRepeatSendTimer.Enabled == true)
            {
                timerRepeatSendTimer.Enabled = false;

                checkBoxClearAfterSend.Enabled = true;
                checkBoxCapitalLetterOnly.Enabled = true;
                textBoxSendLine.Enabled = true;

                // Only the word "Stop" or "Start" in the button text is swapped, so the rest of
                // the localized label stays.
                buttonRepeat.Text = buttonRepeat.Text.Replace("Stop", "Start");
                buttonRepeat.Image = Resources.symbol_play;

                // The history and command panel is disabled while repeating and enabled again
                // here.
                splitContainerRTBoxes.Panel2.Enabled = true;

                // After stopping in an auto-close mode the link closes after lineAutoCloseDelay.
                if (sendMode == 2 || sendMode == 3)
                {
                    timerLineAutoClose.Interval = lineAutoCloseDelay;
                    timerLineAutoClose.Start();
                }

                if (textBoxSendLine.Text.Length == 0)
                {
                    buttonRepeat.Enabled = true;
                }

                scrollToLastLine();
            }
            else
            {
                // The line to repeat is added to the history once, at the start.
                appendToHistory();

                timerRepeatSendTimer.Interval = (int)this.numericUpDownRepeatDelay.Value;
                Application.DoEvents();

                // Disabling these also stops clear-after-send, which checks the check box's
                // Enabled state, so the text box keeps the text each tick sends.
                checkBoxClearAfterSend.Enabled = false;
                checkBoxCapitalLetterOnly.Enabled = false;
                textBoxSendLine.Enabled = false;

                if (timerRepeatSendTimer.Enabled == false)
                {
                    buttonRepeat.Text = buttonRepeat.Text.Replace("Start", "Stop");
                    buttonRepeat.Image = Resources.symbol_stop;

                    splitContainerRTBoxes.Panel2.Enabled = false;

                    timerRepeatSendTimer.Start();
                }
            }
        }
        /// <summary>
        /// timer event handler
        /// </summary>
        private void timerRepeatSendTimer_Tick(object sender, EventArgs e)
        {
            int tempSendMode = sendMode;
            Application.DoEvents();

            // The auto-close modes are treated as their plain modes, so the repeat does not arm
            // the auto-close timer on each tick, and OpenConnection on each tick keeps the link
            // open.
            if (tempSendMode == 2)
            {
                tempSendMode = 0; // equal with mode "Character" + 1 LF
            }
            else if (tempSendMode == 3)
            {
                tempSendMode = 1; // equal with mode "LF" + 1 LF
            }

            try
            {
                OpenConnection();
                switch (tempSendMode)
                {
                    // In character mode a tick sends only "\r", plus "\n" if set, and not the text
                    // box; in line mode it sends the text box followed by them.
                    case 0: // Modus: "Char"
                        {
                            txBuff.Length = 0;
                            txBuff.Append('\r');
                            if (appendLinefeedAtTransmitt)
                            {
                                txBuff.Append('\n');
                            }
                            rt.AppendText(txBuff.ToString());
                            Send(txBuff.ToString());
                            if (checkBoxClearAfterSend.Enabled && isClearAfterSend)
                            {
                                textBoxSendLine.Clear();
                            }

                            break;
                        }
                    case 1: // Modus: "LF""

                        {
                            txBuff.Length = 0;
                            txBuff.Append(textBoxSendLine.Text);
                            txBuff.Append('\r');
                            if (appendLinefeedAtTransmitt)
                            {
                                txBuff.Append('\n');
                            }
                            rt.AppendText(txBuff.ToString());
                            Send(txBuff.ToString());
                            if (checkBoxClearAfterSend.Enabled && isClearAfterSend)
                            {
                                textBoxSendLine.Clear();
                            }
                            break;
                        }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// call back event, to activate "copy", "paste" .. etc.  used in RTB only
        /// </summary>
        private void rt_MouseDown(object sender, MouseEventArgs e)
        {
            // Items follow the designer order: 0 Copy, 1 Paste, 2 separator, 3 Copy all, 4 Clear;
            // Paste stays enabled, Copy needs a selection, and Copy all and Clear need text.
            if (e.Button == MouseButtons.Right)
            {
                if (rt.Text.Length > 0)
                {
                    contextMenuStripRTB.Items[0].Enabled = true;
                    contextMenuStripRTB.Items[3].Enabled = true;
                    contextMenuStripRTB.Items[4].Enabled = true;
                }
                else
                {
                    contextMenuStripRTB.Items[0].Enabled = false;
                    contextMenuStripRTB.Items[3].Enabled = false;
                    contextMenuStripRTB.Items[4].Enabled = false;
                }

                if (rt.SelectedText.Length > 0)
                {
                    contextMenuStripRTB.Items[0].Enabled = true;
                }
                else
                {
                    contextMenuStripRTB.Items[0].Enabled = false;
                }
            }
        }

        private void toolStripMenuItemCopy_Click(object sender, EventArgs e)
        {
            if (rt.SelectedText != null && rt.SelectedText.Length > 0)
            {
                Clipboard.SetText(rt.SelectedText);
            }

            focusSource = FocusSource.RTB;
            setFocus();
        }

        private void toolStripMenuItemPaste_Click(object sender, EventArgs e)
        {

            if (Clipboard.ContainsText())
            {
                // Old lines are trimmed first; pasted text is only shown in rt, not sent.
                deleteRTTextOverBuffer();
                rt.AppendText(Clipboard.GetText(TextDataFormat.Text).ToString());
            }

            focusSource = FocusSource.RTB;
            setFocus();
        }

        private void toolStripMenuItemCopyAll_Click(object sender, EventArgs e)
        {
            if (rt.Text.Length > 0)
            {
                Clipboard.SetText(rt.Text);
            }

            focusSource = FocusSource.RTB;
            setFocus();
        }

        private void toolStripMenuItemClear_Click(object sender, EventArgs e)
        {
            // Clears whichever tab is selected, as the toolbar button does.
            tsbClear.PerformClick();

            focusSource = FocusSource.RTB;
            setFocus();
        }

        /// <summary>
        /// this function appends the last sent command/string into history entry list - single line copy mode
        /// </summary>
        private void appendToHistory()
        {
            // Selection is cleared first; a new entry is selected afterwards, while a resend from
            // a list adds nothing and leaves the list unselected.
            listBoxHistory.SelectedIndex = -1;

            if (!isEntryFromHistory)
            {
                listBoxHistory.Items.Add(textBoxSendLine.Text);
                buttonHistoryClearAll.Enabled = true;
                buttonRepeatSelected.Enabled = true;
            }
            if (listBoxHistory.Items.Count > 0 && !isEntryFromHistory)
            {
                listBoxHistory.SelectedIndex = listBoxHistory.Items.Count - 1;
                buttonHistoryClearAll.Enabled = true;
                buttonRepeatSelected.Enabled = true;
            }
        }

        /// <summary>
        /// call back event, to prepare single line entry (from history) for execution
        /// </summary>
        private void listBoxHistory_Click(object sender, EventArgs e)
        {
            // With several items selected, SelectedItem is the first; the text goes into the send
            // line without being sent.
            if (listBoxHistory.SelectedItem != null)
            {
                textBoxSendLine.Text = listBoxHistory.SelectedItem.ToString();
            }

            focusSource = FocusSource.HistoryBox;
            setFocus();
        }

        private void listBoxHistory_MouseDown(object sender, MouseEventArgs e)
        {
            // Pressing the mouse in the list stops a running timed repeat.
            if (timerRepeatSendTimer.Enabled == true)
            {
                buttonRepeat_MouseDown(null, null);
            }

            focusSource = FocusSource.HistoryBox;
            setFocus();
        }

        private void listBoxHistory_DoubleClick(object sender, EventArgs e)
        {
            char nlChar = '\r'; // instead of 0x0A

            if (listBoxHistory.SelectedItem != null)
            {
                if (timerRepeatSendTimer.Enabled == true)
                {
                    buttonRepeat_MouseDown(null, null);
                }

                // The selected entry is sent through textBoxSendLine_KeyPress with Enter as
                // KeyChar, so sendMode decides what goes out, and isEntryFromHistory keeps it from
                // being added again.
                isEntryFromHistory = true;
                KeyPressEventArgs e_NL = new KeyPressEventArgs((char)nlChar);

                textBoxSendLine.Text = listBoxHistory.SelectedItem.ToString();
                textBoxSendLine_KeyPress(null, e_NL);

                isEntryFromHistory = false;
            }

            focusSource = FocusSource.HistoryBox;
            setFocus();

            scrollToLastLine();
        }

        private void listBoxHistory_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter sends all selected entries with the item delay after each.
            if (e.KeyChar == '\r' && listBoxHistory.SelectedItem != null)
            {
                isEntryFromHistory = true;

                executeSelectedHistoryItems();

                isEntryFromHistory = false;
            }
            scrollToLastLine();

            focusSource = FocusSource.HistoryBox;
            setFocus();
        }


        /// <summary>
        /// call back event, for "show/hide" button advanced options
        /// </summary>
        private void toolStripButtonAdvanedOptions_Click(object sender, EventArgs e)
        {
            if (splitContainerRTBoxes.Panel2Collapsed == true)
            {
                splitContainerRTBoxes.Panel2Collapsed = false;
                splitContainerRTBoxes.Panel2MinSize = 100;
                // Example: panelRepeat at x 800 with a right margin of 3 puts the splitter at 791.
                // Panel2MinSize is set only after the panel is uncollapsed.
                splitContainerRTBoxes.SplitterDistance = panelRepeat.Location.X - (3 * panelRepeat.Margin.Right);

                toolStripLabelHistory.Visible = true;
                toolStripButtonHistoryA.Visible = true;
                toolStripButtonHistoryB.Visible = true;
                toolStripButtonHistoryC.Visible = true;
                toolStripSeparatorAOHA.Visible = true;
                toolStripSeparatorHLHA.Visible = true;
                toolStripSeparatorHAHB.Visible = true;
                toolStripSeparatorHBHC.Visible = true;
                toolStripSeparatorHC.Visible = true;

                isShowAdvancedOptions = true;
                // Each opening reloads the list from its file, replacing the items shown; hiding
                // the panel does not save, which happens on switching lists and on closing.
                loadLastHistory();
            }
            else
            {
                splitContainerRTBoxes.Panel2Collapsed = true;
                splitContainerRTBoxes.Panel2MinSize = 0;

                toolStripLabelHistory.Visible = false;
                toolStripButtonHistoryA.Visible = false;
                toolStripButtonHistoryB.Visible = false;
                toolStripButtonHistoryC.Visible = false;
                toolStripSeparatorAOHA.Visible = false;
                toolStripSeparatorHLHA.Visible = false;
                toolStripSeparatorHAHB.Visible = false;
                toolStripSeparatorHBHC.Visible = false;
                toolStripSeparatorHC.Visible = false;

                isShowAdvancedOptions = false;
            }
        }

        private void toolStripMenuItemClearAllItems_Click(object sender, EventArgs e)
        {
            clearAllHistoryItems();

            focusSource = FocusSource.HistoryBox;
            setFocus();
        }

        /// <summary>
        /// call back event, for "delete selected" 
        /// </summary>
        private void toolStripMenuItemDelete_Click(object sender, EventArgs e)
        {
            // Removes from the highest selected index down, so the lower indices stay valid;
            // example: with 1 and 3 selected, 3 goes first, then 1.
            for (int i = listBoxHistory.SelectedIndices.Count - 1; i >= 0; --i)
            {
                listBoxHistory.Items.RemoveAt(listBoxHistory.SelectedIndices[i]);
            }

            // The last remaining item is selected; with none left the clear and repeat buttons are
            // disabled.
            if (listBoxHistory.Items.Count > 0)
            {
                listBoxHistory.SelectedIndex = listBoxHistory.Items.Count - 1;
            }
            else
            {
                buttonHistoryClearAll.Enabled = false;
                buttonRepeatSelected.Enabled = false;
            }

            focusSource = FocusSource.HistoryBox;
            setFocus();
        }

        /// <summary>
        /// call back event, for "execute selected" 
        /// </summary>
        private void toolStripMenuItemExecuteSelected_Click(object sender, EventArgs e)
        {
            isEntryFromHistory = true;

            executeSelectedHistoryItems();

            isEntryFromHistory = false;
            focusSource = FocusSource.HistoryBox;
            setFocus();
        }

        private void toolStripMenuItemExecuteSelectedRepeat_Click(object sender, EventArgs e)
        {
            buttonRepeatSelected.PerformClick();

            focusSource = FocusSource.HistoryBox;
            setFocus();
        }

        /// <summary>
        /// call back event, for "repeat selected" 
        /// with start and stop function - for repeated sending 
        /// 
        /// </summary>
        private void buttonRepeatSelected_Click(object sender, EventArgs e)
        {
            bool forward = false;
            bool immediate = false;

            char nlChar = '\r';

            List<string> strHist = new List<string>();
            List<int> idx = new List<int>();

            isEntryFromHistory = true;
            KeyPressEventArgs e_NL = new KeyPressEventArgs((char)nlChar);

            Stopwatch stopWatch = new Stopwatch();
            TimeSpan ts;

            // A second click while the loop below runs re-enters through Application.DoEvents,
            // finds the count above 1 and returns at once; the running loop then sees it at its
            // next repetition, resets it to 0 and stops. The check is made per repetition, so the
            // current pass over the items finishes first.
            repeatSelectedCount += 1;

            if (repeatSelectedCount > 1)
            { 
                return ; // button pressed 2x
            }

            // The label is buttonRepeat's text with "Start" swapped for "Stop".
            buttonRepeatSelected.Text = buttonRepeat.Text.Replace("Start", "Stop");
            buttonRepeatSelected.Image = Resources.symbol_stop;

            // Manual sending and the timed repeat are disabled while the loop runs.
            checkBoxClearAfterSend.Enabled = false;
            checkBoxCapitalLetterOnly.Enabled = false; ;
            textBoxSendLine.Enabled = false;
            buttonRepeat.Enabled = false;

            try
            {
                // The selected indices and texts are copied first, so the loop sends this snapshot
                // even if the list changes meanwhile.
                for (int i = 0; i < listBoxHistory.SelectedIndices.Count; i++)
                {
                    idx.Add(listBoxHistory.SelectedIndices[i]);
                    strHist.Add(listBoxHistory.Items[listBoxHistory.SelectedIndices[i]].ToString());
                }

                // The repeat count comes from its control, 1 to 1,000,000 by the designer.
                for (int i = 0; i < numericUpDownHistoryRepeatCount.Value; i++)
                {
                    Application.DoEvents();

                    if (repeatSelectedCount > 1)
                    {
                        repeatSelectedCount = 0; // break loops 
                        break;
                    }

                    foreach (string item in strHist)
                    {
                        stopWatch.Reset();
                        stopWatch.Start();

                        textBoxSendLine.Text = item;

                        Application.DoEvents();

                        if (rt == null)
                        {
                            return;
                        }
                        
                        // Each entry is sent as if Enter were pressed in the send line, so
                        // sendMode decides what goes out.
                        textBoxSendLine_KeyPress(null, e_NL);

                        Application.DoEvents();
                        // Waits until the item delay has passed or, with immediate send checked,
                        // until NewChars has set received after Send cleared it; example: item
                        // delay 100 ms and a reply after 30 ms moves on after about 30 ms.
                        do 
                        {
                            ts = stopWatch.Elapsed;
                            
                            if (ts.TotalMilliseconds < (double)numericUpDownHistoryItemDelay.Value)
                            {
                                forward = false;
                            }
                            else
                            {
                                forward = true;
                            }

                            if (received == true && checkBoxImmediateSend.Checked == true)
                            {
                                immediate = true;
                            }
                            else
                            {
                                immediate = false;
                            }
                            
                            Application.DoEvents();
                        } 
                        while (!forward && !immediate);
                    }
                }
            }
            catch
            {
            }

            try
            {
                stopWatch.Stop();

                // The state is restored whether the loop ended, was stopped or threw.
                isEntryFromHistory = false;
                repeatSelectedCount = 0;
                
                buttonRepeatSelected.Text = buttonRepeat.Text.Replace("Stop", "Start");
                buttonRepeatSelected.Image = Resources.symbol_play;

                checkBoxClearAfterSend.Enabled = true;
                checkBoxCapitalLetterOnly.Enabled = true;
                textBoxSendLine.Enabled = true;
                buttonRepeat.Enabled = true;

                scrollToLastLine();

                focusSource = FocusSource.HistoryBox;

                // The entries selected at the start are selected again.
                for (int i = 0; i < idx.Count; i++)
                {
                    listBoxHistory.SelectedIndex = idx[i];
                }

                setFocus();
            }
            catch
            {
            }

        }

        /// <summary>
        /// call back event, for "clear all" 
        /// </summary>
        private void buttonHistoryClearAll_Click(object sender, EventArgs e)
        {
            clearAllHistoryItems();

            focusSource = FocusSource.HistoryBox;
            setFocus();
        }

        /// <summary>
        /// call back event, for 'Find from file' button 
        /// </summary>
        private void buttonLoadCommands_Click(object sender, EventArgs e)
        {
            // Replaces the command list with the file's lines; the folder is shared with the
            // send-file dialog through LastOpenFileDir.
            using (OpenFileDialog openFileDialog = new OpenFileDialog())
            {
                openFileDialog.InitialDirectory = LoadFromRegistry("LastOpenFileDir",
                    Environment.GetFolderPath(Environment.SpecialFolder.Personal));

                openFileDialog.Filter = "txt files (*.txt)|*.txt|All files (*.*)|*.*";


                if (openFileDialog.ShowDialog() == DialogResult.OK)
                {
                    SaveToRegistry("LastOpenFileDir", System.IO.Path.GetDirectoryName(openFileDialog.FileName));
                    listBoxCommands.Items.Clear();
                    using (System.IO.StreamReader SR = new System.IO.StreamReader(openFileDialog.FileName))
                    {
                        string line;
                        while ((line = SR.ReadLine()) != null)
                        {
                            listBoxCommands.Items.Add(line);
                        }

                        if (listBoxCommands.Items.Count > 0)
                        {
                            buttonCommandClearAll.Enabled = true;
                        }
                    }
                }
            }

            // Focus goes to the command list whether or not a file was chosen.
            focusSource = FocusSource.CommandBox;
            setFocus();
        }

        /// <summary>
        /// call back event, for 'CLear All' button 
        /// </summary>
        private void buttonCommandClearAll_Click(object sender, EventArgs e)
        {
            listBoxCommands.Items.Clear();
            buttonCommandClearAll.Enabled = false;
            buttonCopyEntry.Enabled = false;

            focusSource = FocusSource.CommandBox;
            setFocus();
        }

        private void toolStripMenuItemClearAllCMD_Click(object sender, EventArgs e)
        {
            buttonCommandClearAll.PerformClick();

            focusSource = FocusSource.CommandBox;
            setFocus();
        }

        private void toolStripMenuItemExecuteSelectedCMD_Click(object sender, EventArgs e)
        {
            executeSelectedCMD();
        }

        private void toolStripMenuItemCopyToHistory_Click(object sender, EventArgs e)
        {
            copyToHistory();

            focusSource = FocusSource.CommandBox;
            setFocus();
        }

        private void listBoxCommands_Click(object sender, EventArgs e)
        {
            // The selected command goes into the send line without being sent, and the copy button
            // is enabled only while a command is selected.
            if (listBoxCommands.SelectedItem != null)
            {
                textBoxSendLine.Text = listBoxCommands.SelectedItem.ToString();
                buttonCopyEntry.Enabled = true;
            }
            else
            {
                buttonCopyEntry.Enabled = false;
            }
        }

        /// <summary>
        /// call back event, for double clicking of an item in the command list box
        /// </summary>
        private void listBoxCommands_DoubleClick(object sender, EventArgs e)
        {
            char nlChar = '\r'; // instead of 0x0A

            if (listBoxCommands.SelectedItem != null)
            {
                if (timerRepeatSendTimer.Enabled == true)
                {
                    buttonRepeat_MouseDown(null, null);
                }

                // As with the history list, the command is sent through the send line's key
                // handler and not added to the history.
                isEntryFromHistory = true;
                KeyPressEventArgs e_NL = new KeyPressEventArgs((char)nlChar);

                textBoxSendLine.Text = listBoxCommands.SelectedItem.ToString();
                textBoxSendLine_KeyPress(null, e_NL);

                isEntryFromHistory = false;
            }

            focusSource = FocusSource.CommandBox;
            setFocus();
        }

        private void listBoxCommands_MouseDown(object sender, MouseEventArgs e)
        {
            if (timerRepeatSendTimer.Enabled == true)
            {
                buttonRepeat_MouseDown(null, null);
            }

            focusSource = FocusSource.CommandBox;
            setFocus();
        }

        /// <summary>
        /// call back event, for pressing of ENTER on an selected item in the command list box
        /// </summary>
        private void listBoxCommands_KeyPress(object sender, KeyPressEventArgs e)
        {
            char nlChar = '\r'; // instead of 0x0A
            KeyPressEventArgs e_NL = new KeyPressEventArgs((char)nlChar);

            // Unlike a double click, this leaves isEntryFromHistory false, so in the line modes
            // each command sent is also added to the history.
            if (e.KeyChar == nlChar)
            {
                executeSelectedCMD();
            }
        }

        private void buttonCopyEntry_Click(object sender, EventArgs e)
        {
            copyToHistory();

            focusSource = FocusSource.CommandBox;
            setFocus();
        }

        /// <summary>
        /// Deletes all lines from the RTB by exceeding the treshold "lineBufferCount"
        /// (the window-size depending value) - which can be modified at SetupDialog 
        /// </summary>
        private void deleteRTTextOverBuffer()
        {
            int firstCharInRelation = 0;

            if (rt.Lines.Length > lineBufferCount)
            {
                firstCharInRelation = rt.GetFirstCharIndexFromLine(rt.Lines.Length - lineBufferCount);
                rt.Select(0, firstCharInRelation);
                rt.SelectedText = "";
            }
        }

        /// <summary>
        /// to copy an selected entry into the history output
        /// </summary>
        private void copyToHistory()
        {
            // The selected indices are copied into an array first, then the items themselves are
            // appended to the history in that order.
            int[] cmdNr = new int[listBoxCommands.SelectedIndices.Count];

            for (int i = 0; i < cmdNr.Length; i++)
            {
                cmdNr[i] = listBoxCommands.SelectedIndices[i];
            }

            foreach (int value in cmdNr)
            {
                listBoxHistory.Items.Add(listBoxCommands.Items[value]);
            }

            if (listBoxHistory.Items.Count > 0)
            {
                buttonHistoryClearAll.Enabled = true;
                buttonRepeatSelected.Enabled = true;
            }
        }

        private void executeSelectedCMD()
        {
            char nlChar = '\r'; // instead of 0x0A
            KeyPressEventArgs e_NL = new KeyPressEventArgs((char)nlChar);

            List<string> cmd = new List<string>();

            // The selected texts are collected first; each is then sent with no delay between them
            // beyond the message handling.
            for (int i = 0; i < listBoxCommands.SelectedIndices.Count; i++)
            {
                cmd.Add(listBoxCommands.Items[listBoxCommands.SelectedIndices[i]].ToString());
            }

            foreach (string item in cmd)
            {
                textBoxSendLine.Text = item;

                Application.DoEvents();
                textBoxSendLine_KeyPress(null, e_NL);
                Application.DoEvents();
            }

            focusSource = FocusSource.CommandBox;
            setFocus();
        }

        /// <summary>
        /// Executes an item(s) from history
        /// </summary>
        private void executeSelectedHistoryItems()
        {
            char nlChar = '\r'; // instead of 0x0A
            KeyPressEventArgs e_NL = new KeyPressEventArgs((char)nlChar);

            Stopwatch stopWatch = new Stopwatch();
            TimeSpan ts;

            List<string> strHist = new List<string>();
            List<int> idx = new List<int>();

            for (int i = 0; i < listBoxHistory.SelectedIndices.Count; i++)
            {
                idx.Add(listBoxHistory.SelectedIndices[i]);
                strHist.Add(listBoxHistory.Items[listBoxHistory.SelectedIndices[i]].ToString());
            }
            // Each entry is sent through textBoxSendLine_KeyPress with Enter, then the loop spins
            // until the delay from numericUpDownHistoryItemDelay has passed, handling no messages
            // meanwhile; example: three entries with 100 ms take at least 300 ms, as the wait
            // follows the last entry too.
            foreach (string item in strHist)
            {
                stopWatch.Reset();
                stopWatch.Start();

                textBoxSendLine.Text = item;

                Application.DoEvents();
                textBoxSendLine_KeyPress(null, e_NL);
                Application.DoEvents();

                ts = stopWatch.Elapsed;
                while (ts.TotalMilliseconds < (double)numericUpDownHistoryItemDelay.Value)
                {
                    ts = stopWatch.Elapsed;
                }
                Application.DoEvents();
            }

            stopWatch.Stop();

            for (int i = 0; i < idx.Count; i++)
            {
                listBoxHistory.SelectedIndex = idx[i];
            }
        }

        /// <summary>
        /// Clears all history items an sets buttons to "not visible" state
        /// </summary>
        private void clearAllHistoryItems()
        {
            // Only the list is emptied; the history file keeps its lines until saveLastHistory
            // writes the list.
            listBoxHistory.Items.Clear();
            buttonHistoryClearAll.Enabled = false;
            buttonRepeatSelected.Enabled = false;

            focusSource = FocusSource.HistoryBox;
            setFocus();
        }
        /// <summary>
        /// Status of the toggleButtons depended from "lastUsedHistory"
        /// </summary>
        private void updateHistoryCheckedState()
        {
            // Exactly one of the three buttons is checked for "A", "B" or "C", none for any other
            // name.
            toolStripButtonHistoryA.Checked = false;
            toolStripButtonHistoryB.Checked = false;
            toolStripButtonHistoryC.Checked = false;

            switch (lastUsedHistory)
            {
                case "A":
                    toolStripButtonHistoryA.Checked = true;
                    break;
                case "B":
                    toolStripButtonHistoryB.Checked = true;
                    break;
                case "C":
                    toolStripButtonHistoryC.Checked = true;
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Load histories to ListBox
        /// </summary>
        private void loadLastHistory()
        {
            string fileName = String.Empty;
            string pathFilename = String.Empty;
            string line;

            // The list is emptied first, so afterwards it holds only the file's lines.
            clearAllHistoryItems();
            try
            {
                if (!Directory.Exists(pathHistories))
                {
                    Directory.CreateDirectory(pathHistories);
                }

                updateHistoryCheckedState();

                // An unknown name returns before isHistoryLoaded is set, so closing then saves
                // nothing.
                switch (lastUsedHistory)
                {
                    case "A":
                        fileName = "historyA.t7p";
                        break;
                    case "B":
                        fileName = "historyB.t7p";
                        break;
                    case "C":
                        fileName = "historyC.t7p";
                        break;
                    default:
                        return;
                }

                pathFilename = pathHistories + "\\" + fileName;

                // A missing file is created empty and counts as loaded.
                if (!System.IO.File.Exists(pathFilename))
                {
                    System.IO.File.CreateText(pathFilename).Close();
                    isHistoryLoaded = true;
                    return;
                }

                using (StreamReader sr = new StreamReader(pathFilename))
                {
                    while ((line = sr.ReadLine()) != null)
                    {
                        listBoxHistory.Items.Add(line);
                    }
                }
                isHistoryLoaded = true;
            }
            catch
            {
                // Any I/O error returns without setting isHistoryLoaded and without changing the
                // buttons.
                return;
            }

            // The last item is selected if nothing is selected.
            if (listBoxHistory.Items.Count > 0)
            {
                buttonHistoryClearAll.Enabled = true;
                buttonRepeatSelected.Enabled = true;

                if (listBoxHistory.SelectedItems == null
                    || listBoxHistory.SelectedItems.Count == 0)
                {
                    listBoxHistory.SelectedIndex = listBoxHistory.Items.Count - 1;
                }
            }
        }


        /// <summary>
        /// Save histories to log file
        /// </summary>
        private void saveLastHistory()
        {
            string fileName = String.Empty;
            string pathFilename = String.Empty;

            try
            {
                if (!Directory.Exists(pathHistories))
                {
                    Directory.CreateDirectory(pathHistories);
                }

                switch (lastUsedHistory)
                {
                    case "A":
                        fileName = "historyA.t7p";
                        break;
                    case "B":
                        fileName = "historyB.t7p";
                        break;
                    case "C":
                        fileName = "historyC.t7p";
                        break;
                    default:
                        return;
                }

                pathFilename = pathHistories + "\\" + fileName;

                if (!System.IO.File.Exists(pathFilename))
                {
                    System.IO.File.CreateText(pathFilename).Close();
                }

                // Writes the whole list, one item per line, replacing the file's content; this
                // local writer hides the field sw, so the recording file is not touched, and
                // errors are ignored.
                using (StreamWriter sw = new StreamWriter(pathFilename))
                {
                    foreach (var item in listBoxHistory.Items)
                    {
                        sw.WriteLine(item);
                    }
                }
            }
            catch
            {
            }
        }


        /// <summary>
        /// History toggle button "A"
        /// </summary>
        private void toolStripButtonHistoryA_Click(object sender, EventArgs e)
        {
            // The list shown is saved under the old name before the name changes, so it is not
            // written into the file of the newly chosen list.
            saveLastHistory();
            lastUsedHistory = "A";

            loadLastHistory();
        }


        /// <summary>
        /// History toggle button "B"
        /// </summary>
        private void toolStripButtonHistoryB_Click(object sender, EventArgs e)
        {
            saveLastHistory();
            lastUsedHistory = "B";

            loadLastHistory();
        }


        /// <summary>
        /// History toggle button "C"
        /// </summary>
        private void toolStripButtonHistoryC_Click(object sender, EventArgs e)
        {
            saveLastHistory();
            lastUsedHistory = "C";

            loadLastHistory();
        }

        /// <summary>
        /// is calculating and detecting if the windows to be 
        /// moved into the viewable screen area
        /// </summary>
        private bool isWindowPlacingValid(Form form, Int16 windowWidth, Int16 windowHeight)
        {
            bool result = false;

            bool left = false;
            bool top = false;
            bool bottom = false;
            bool right = false;

            Screen myScreen = Screen.FromHandle(GetForegroundWindow());

            // All four edges must lie within the working area, which excludes the taskbar;
            // example: with a working area 1920 wide from 0, a window at left 1000 and width 1024
            // ends at 2024 and is rejected.
            if (form.Left >= myScreen.WorkingArea.Left)
            {
                left = true;
            }

            if ((form.Left + windowWidth) <= myScreen.WorkingArea.Right)
            {
                right = true;
            }

            if (form.Top >= myScreen.WorkingArea.Top)
            {
                top = true;
            }

            if ((form.Top + windowHeight) <= myScreen.WorkingArea.Bottom)
            {
                bottom = true;
            }


            if ((left) &&
                (top) &&
                (bottom) &&
                (right))
            {
                result = true;
            }

            return result;
        }

        private string specialCharDecode(Char inputChar)
        {
            string returnChar = string.Empty;

            int intValueOfChar = inputChar;

            // Control chars 0x00 to 0x1F, space and 0x7F get their ASCII names, for example 0x1B
            // gives "ESC"; every other char is returned as itself.
            switch (intValueOfChar)
            {
                case 0x00: returnChar = "NUL"; break;
                case 0x01: returnChar = "SOH"; break;
                case 0x02: returnChar = "STX"; break;
                case 0x03: returnChar = "ETX"; break;
                case 0x04: returnChar = "EOT"; break;
                case 0x05: returnChar = "ENQ"; break;
                case 0x06: returnChar = "ACK"; break;
                case 0x07: returnChar = "BEL"; break;
                case 0x08: returnChar = "BS"; break;
                case 0x09: returnChar = "TAB"; break;
                case 0x0a: returnChar = "LF"; break;
                case 0x0b: returnChar = "VT"; break;
                case 0x0c: returnChar = "FF"; break;
                case 0x0d: returnChar = "CR"; break;
                case 0x0e: returnChar = "SO"; break;
                case 0x0f: returnChar = "SI"; break;
                case 0x10: returnChar = "DLE"; break;
                case 0x11: returnChar = "DC1"; break;
                case 0x12: returnChar = "DC2"; break;
                case 0x13: returnChar = "DC3"; break;
                case 0x14: returnChar = "DC4"; break;
                case 0x15: returnChar = "NAK"; break;
                case 0x16: returnChar = "SYN"; break;
                case 0x17: returnChar = "ETB"; break;
                case 0x18: returnChar = "CAN"; break;
                case 0x19: returnChar = "EM"; break;
                case 0x1a: returnChar = "SUB"; break;
                case 0x1b: returnChar = "ESC"; break;
                case 0x1c: returnChar = "FS"; break;
                case 0x1d: returnChar = "GS"; break;
                case 0x1e: returnChar = "RS"; break;
                case 0x1f: returnChar = "US"; break;
                case 0x20: returnChar = "SPACE"; break;
                case 0x7f: returnChar = "DEL"; break;

                default:
                    returnChar = inputChar.ToString();
                    break;
            }
            return returnChar;
        }
    }
}
