namespace HR_4P_Programmer
{
    public partial class frmMain : System.Windows.Forms.Form
    {
        private const int GUIDELAYTIME = 1;
        private const int FIRMWARESIGNATURE = 170;
        private const double FIRMWAREVERSION = 2d;
        private const double SUPPORTED_FW_VERSION = 2.2;
        private const double LATEST_FW_VERSION = 2.3;
        private const int USERSTR_MAXSIZE = 250;
        private const int USERSTR_COUNT = 10;
        private const int USERSTRMEMSTART = 11;
        private const int RDIS_SIG = 0;
        private const int RDIS_BAUD = 1;
        private const int RDIS_PARITY = 1;
        private const int RDIS_MODE = 1;
        private const int RDIS_CDELAY = 2;
        private const int RDIS_REPEATHI = 3;
        private const int RDIS_REPEATLO = 4;
        private const int RDIS_IOCONFIG = 5;
        private const int RDIS_RTSCTSCFG = 6;
        private const int RDIS_RUNCFG = 7;
        private const int RDIS_SIZE = 16;
        private const int RDIO_SIG = 0;
        private const int RDIO_ADR = 1;
        private const int RDIO_RTSCTS = 2;
        private const int RDIO_IOCFG = 3;
        private const int RDIO_RUNCFG = 4;
        private const int RDIO_FWVERHI = 5;
        private const int RDIO_FWVERLO = 6;
        private const int RDIO_SIZE = 14;
        private const int RDIR_SIG = 0;
        private const int RDIR_IO = 1;
        private const int RDIR_ENB = 1;
        private const int RDIR_PRO = 1;
        private const int RDIR_SIZE = 4;
        private const int IRMEMLOCATIONS = 32;
        private const int IRLRNLENGTH = 1;
        private const int IRLRNNAMESIZE = 8;
        private const int IRMEMSTART = 2512;
        private const int StartupEepromLoc = 11;
        private const int IRMemoryLoc = 2512;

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
            this.menuStrip = new System.Windows.Forms.MenuStrip();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.NewToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.NewConfigToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.NewIRToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.OpenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.SaveToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuItemRefresh = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuItemFactoryDefault = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuItemReset = new System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.contentsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.statusStrip = new System.Windows.Forms.StatusStrip();
            this.statusStripConnection = new System.Windows.Forms.ToolStripStatusLabel();
            this.statusStripConnectionType = new System.Windows.Forms.ToolStripStatusLabel();
            this.statusStripMessageArea = new System.Windows.Forms.ToolStripStatusLabel();
            this.statusStripDateTime = new System.Windows.Forms.ToolStripStatusLabel();
            this.btnConnection = new System.Windows.Forms.Button();
            this.btnShowConfig = new System.Windows.Forms.Button();
            this.btnUpload = new System.Windows.Forms.Button();
            this.btnDownload = new System.Windows.Forms.Button();
            this.tabCtrlCYVEDOR = new System.Windows.Forms.TabControl();
            this.tabCommunications = new System.Windows.Forms.TabPage();
            this.tabConfig = new System.Windows.Forms.TabPage();
            this.tabIOControl = new System.Windows.Forms.TabPage();
            this.tabIR = new System.Windows.Forms.TabPage();
            this.grpPort = new System.Windows.Forms.GroupBox();
            this.lblPort = new System.Windows.Forms.Label();
            this.cboPort = new System.Windows.Forms.ComboBox();
            this.lblBaudrate = new System.Windows.Forms.Label();
            this.cboBaud = new System.Windows.Forms.ComboBox();
            this.lblParity = new System.Windows.Forms.Label();
            this.cboParity = new System.Windows.Forms.ComboBox();
            this.lblStopBits = new System.Windows.Forms.Label();
            this.cboStopBits = new System.Windows.Forms.ComboBox();
            this.lblDataBits = new System.Windows.Forms.Label();
            this.cboDataBits = new System.Windows.Forms.ComboBox();
            this.btnConnect = new System.Windows.Forms.Button();
            this.btnDisconnect = new System.Windows.Forms.Button();
            this.lblFunctionConfig = new System.Windows.Forms.Label();
            this.cboFunctionConfig = new System.Windows.Forms.ComboBox();
            this.chkBoxResend = new System.Windows.Forms.CheckBox();
            this.btnSingleUpload = new System.Windows.Forms.Button();
            this.btnSingleDownload = new System.Windows.Forms.Button();
            this.grpBoxConfig = new System.Windows.Forms.GroupBox();
            this.label2 = new System.Windows.Forms.Label();
            this.cboStringConfig = new System.Windows.Forms.ComboBox();
            this.pnlSerial = new System.Windows.Forms.Panel();
            this.pnlIR = new System.Windows.Forms.Panel();
            this.pnlDelay = new System.Windows.Forms.Panel();
            this.pnlOutput = new System.Windows.Forms.Panel();
            this.pnlPulse = new System.Windows.Forms.Panel();
            this.lblCmdConfig = new System.Windows.Forms.Label();
            this.txtBoxCmdConfig = new System.Windows.Forms.TextBox();
            this.btnSerialConfigAdd = new System.Windows.Forms.Button();
            this.lblIRProtocol = new System.Windows.Forms.Label();
            this.cboIRProtocolConfig = new System.Windows.Forms.ComboBox();
            this.lblExtIRAddress = new System.Windows.Forms.Label();
            this.txtBoxIRAddressHBConfig = new System.Windows.Forms.TextBox();
            this.lblIRAddress = new System.Windows.Forms.Label();
            this.txtBoxIRAddressConfig = new System.Windows.Forms.TextBox();
            this.lblIRCommand = new System.Windows.Forms.Label();
            this.txtBoxIRCommandConfig = new System.Windows.Forms.TextBox();
            this.lblIRMemoryLocation = new System.Windows.Forms.Label();
            this.cboIRMemoryLocation = new System.Windows.Forms.ComboBox();
            this.lblIRMemoryName = new System.Windows.Forms.Label();
            this.txtBoxIRMemoryName = new System.Windows.Forms.TextBox();
            this.lblIRMode = new System.Windows.Forms.Label();
            this.cboIRModeConfig = new System.Windows.Forms.ComboBox();
            this.cboIRMemModeConfig = new System.Windows.Forms.ComboBox();
            this.btnIRConfigAdd = new System.Windows.Forms.Button();
            this.lblTimeDelay = new System.Windows.Forms.Label();
            this.DelayTimeMM = new System.Windows.Forms.NumericUpDown();
            this.label6 = new System.Windows.Forms.Label();
            this.DelayTimeSS = new System.Windows.Forms.NumericUpDown();
            this.label12 = new System.Windows.Forms.Label();
            this.DelayTimeMS = new System.Windows.Forms.NumericUpDown();
            this.label13 = new System.Windows.Forms.Label();
            this.btnDelayConfigAdd = new System.Windows.Forms.Button();
            this.label8 = new System.Windows.Forms.Label();
            this.cboOutputChannelConfig = new System.Windows.Forms.ComboBox();
            this.btnOutputConfigAdd = new System.Windows.Forms.Button();
            this.label7 = new System.Windows.Forms.Label();
            this.cboPulseChannelConfig = new System.Windows.Forms.ComboBox();
            this.label9 = new System.Windows.Forms.Label();
            this.numPulse = new System.Windows.Forms.NumericUpDown();
            this.label11 = new System.Windows.Forms.Label();
            this.numPulseOn = new System.Windows.Forms.NumericUpDown();
            this.lblPulseOff = new System.Windows.Forms.Label();
            this.numPulseOff = new System.Windows.Forms.NumericUpDown();
            this.btnPulseConfigAdd = new System.Windows.Forms.Button();
            this.rtbConfig = new System.Windows.Forms.RichTextBox();
            this.btnSerialConfigClear = new System.Windows.Forms.Button();
            this.lblBaudConfig = new System.Windows.Forms.Label();
            this.cboBaudConfig = new System.Windows.Forms.ComboBox();
            this.lblParityConfig = new System.Windows.Forms.Label();
            this.cboParityConfig = new System.Windows.Forms.ComboBox();
            this.lblModeConfig = new System.Windows.Forms.Label();
            this.cboModeConfig = new System.Windows.Forms.ComboBox();
            this.lblCharDelay = new System.Windows.Forms.Label();
            this.numCharDelay = new System.Windows.Forms.NumericUpDown();
            this.btnSerialUpload = new System.Windows.Forms.Button();
            this.btnSerialDownload = new System.Windows.Forms.Button();
            this.grpBoxCYVEDORInfo = new System.Windows.Forms.GroupBox();
            this.label21 = new System.Windows.Forms.Label();
            this.txtUnitAddress = new System.Windows.Forms.TextBox();
            this.label69 = new System.Windows.Forms.Label();
            this.txtBoxFirmware = new System.Windows.Forms.TextBox();
            this.grpBoxRtsCtsConfig = new System.Windows.Forms.GroupBox();
            this.radBtnFlowControl = new System.Windows.Forms.RadioButton();
            this.radBtnRtsOutCtsIn = new System.Windows.Forms.RadioButton();
            this.grpBoxIOConfig = new System.Windows.Forms.GroupBox();
            this.label63 = new System.Windows.Forms.Label();
            this.label64 = new System.Windows.Forms.Label();
            this.label65 = new System.Windows.Forms.Label();
            this.label66 = new System.Windows.Forms.Label();
            this.label60 = new System.Windows.Forms.Label();
            this.label61 = new System.Windows.Forms.Label();
            this.label62 = new System.Windows.Forms.Label();
            this.panelIOConfig1 = new System.Windows.Forms.Panel();
            this.radBtnInContact1 = new System.Windows.Forms.RadioButton();
            this.radBtnInPower1 = new System.Windows.Forms.RadioButton();
            this.radBtnOut1 = new System.Windows.Forms.RadioButton();
            this.panelIOConfig2 = new System.Windows.Forms.Panel();
            this.radBtnInContact2 = new System.Windows.Forms.RadioButton();
            this.radBtnInPower2 = new System.Windows.Forms.RadioButton();
            this.radBtnOut2 = new System.Windows.Forms.RadioButton();
            this.panelIOConfig3 = new System.Windows.Forms.Panel();
            this.radBtnInContact3 = new System.Windows.Forms.RadioButton();
            this.radBtnInPower3 = new System.Windows.Forms.RadioButton();
            this.radBtnOut3 = new System.Windows.Forms.RadioButton();
            this.panelIOConfig4 = new System.Windows.Forms.Panel();
            this.radBtnInContact4 = new System.Windows.Forms.RadioButton();
            this.radBtnInPower4 = new System.Windows.Forms.RadioButton();
            this.radBtnOut4 = new System.Windows.Forms.RadioButton();
            this.btnIOProgram = new System.Windows.Forms.Button();
            this.btnIODownload = new System.Windows.Forms.Button();
            this.grpBoxIOControl = new System.Windows.Forms.GroupBox();
            this.label23 = new System.Windows.Forms.Label();
            this.label24 = new System.Windows.Forms.Label();
            this.btnOutput1 = new System.Windows.Forms.Button();
            this.picBoxOutput1 = new System.Windows.Forms.PictureBox();
            this.btnOutput2 = new System.Windows.Forms.Button();
            this.picBoxOutput2 = new System.Windows.Forms.PictureBox();
            this.btnOutput3 = new System.Windows.Forms.Button();
            this.picBoxOutput3 = new System.Windows.Forms.PictureBox();
            this.btnOutput4 = new System.Windows.Forms.Button();
            this.picBoxOutput4 = new System.Windows.Forms.PictureBox();
            this.grpBoxIOStatus = new System.Windows.Forms.GroupBox();
            this.btnInputStatus = new System.Windows.Forms.Button();
            this.lblInput1 = new System.Windows.Forms.Label();
            this.picBoxInput1 = new System.Windows.Forms.PictureBox();
            this.lblInput2 = new System.Windows.Forms.Label();
            this.picBoxInput2 = new System.Windows.Forms.PictureBox();
            this.lblInput3 = new System.Windows.Forms.Label();
            this.picBoxInput3 = new System.Windows.Forms.PictureBox();
            this.lblInput4 = new System.Windows.Forms.Label();
            this.picBoxInput4 = new System.Windows.Forms.PictureBox();
            this.grpBoxRTSCTS = new System.Windows.Forms.GroupBox();
            this.btnRTS = new System.Windows.Forms.Button();
            this.btnCTS = new System.Windows.Forms.Button();
            this.picBoxRTS = new System.Windows.Forms.PictureBox();
            this.picBoxCTS = new System.Windows.Forms.PictureBox();
            this.grpBoxIRConfig = new System.Windows.Forms.GroupBox();
            this.chkBoxIREnabled = new System.Windows.Forms.CheckBox();
            this.radBtnIRInput = new System.Windows.Forms.RadioButton();
            this.radBtnIROutput = new System.Windows.Forms.RadioButton();
            this.btnIRProgram = new System.Windows.Forms.Button();
            this.btnIRDownload = new System.Windows.Forms.Button();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.cboIRRecall = new System.Windows.Forms.ComboBox();
            this.btnIRRecall = new System.Windows.Forms.Button();
            this.label4 = new System.Windows.Forms.Label();
            this.lblIRAltName = new System.Windows.Forms.Label();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.cboIRStore = new System.Windows.Forms.ComboBox();
            this.btnIRStore = new System.Windows.Forms.Button();
            this.label5 = new System.Windows.Forms.Label();
            this.txtAltName = new System.Windows.Forms.TextBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.lblTestIRProtocol = new System.Windows.Forms.Label();
            this.cboIRProtocol = new System.Windows.Forms.ComboBox();
            this.lblExtIRAddrHB = new System.Windows.Forms.Label();
            this.txtBoxTestExtIRAddress = new System.Windows.Forms.TextBox();
            this.lblTestIRAddress = new System.Windows.Forms.Label();
            this.txtBoxTestIRAddress = new System.Windows.Forms.TextBox();
            this.lblExtIRAddrLB = new System.Windows.Forms.Label();
            this.lblTestIRCommand = new System.Windows.Forms.Label();
            this.txtBoxTestIRCommand = new System.Windows.Forms.TextBox();
            this.lblTestIRMode = new System.Windows.Forms.Label();
            this.cboIRMode = new System.Windows.Forms.ComboBox();
            this.grpBoxIRLearn = new System.Windows.Forms.GroupBox();
            this.btnIRLearnSend = new System.Windows.Forms.Button();
            this.btnIRClear = new System.Windows.Forms.Button();
            this.lblIRModeSend = new System.Windows.Forms.Label();
            this.cboIRModeSend = new System.Windows.Forms.ComboBox();
            this.label14 = new System.Windows.Forms.Label();
            this.HighAdd = new System.Windows.Forms.ComboBox();
            this.label15 = new System.Windows.Forms.Label();
            this.LowMinus = new System.Windows.Forms.ComboBox();
            this.rtbIRCommand = new System.Windows.Forms.RichTextBox();
            this.timer = new System.Windows.Forms.Timer(this.components);
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.menuStrip.SuspendLayout();
            this.statusStrip.SuspendLayout();
            this.tabCtrlCYVEDOR.SuspendLayout();
            this.tabCommunications.SuspendLayout();
            this.tabConfig.SuspendLayout();
            this.tabIOControl.SuspendLayout();
            this.tabIR.SuspendLayout();
            this.grpPort.SuspendLayout();
            this.grpBoxConfig.SuspendLayout();
            this.pnlSerial.SuspendLayout();
            this.pnlIR.SuspendLayout();
            this.pnlDelay.SuspendLayout();
            this.pnlOutput.SuspendLayout();
            this.pnlPulse.SuspendLayout();
            this.grpBoxCYVEDORInfo.SuspendLayout();
            this.grpBoxRtsCtsConfig.SuspendLayout();
            this.grpBoxIOConfig.SuspendLayout();
            this.panelIOConfig1.SuspendLayout();
            this.panelIOConfig2.SuspendLayout();
            this.panelIOConfig3.SuspendLayout();
            this.panelIOConfig4.SuspendLayout();
            this.grpBoxIOControl.SuspendLayout();
            this.grpBoxIOStatus.SuspendLayout();
            this.grpBoxRTSCTS.SuspendLayout();
            this.grpBoxIRConfig.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.grpBoxIRLearn.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DelayTimeMM)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DelayTimeSS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DelayTimeMS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numPulse)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numPulseOn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numPulseOff)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numCharDelay)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBoxOutput1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBoxOutput2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBoxOutput3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBoxOutput4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBoxInput1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBoxInput2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBoxInput3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBoxInput4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBoxRTS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBoxCTS)).BeginInit();
            this.SuspendLayout();
            // 
            // menuStrip
            // 
            this.menuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.toolsToolStripMenuItem,
            this.helpToolStripMenuItem});
            this.menuStrip.Location = new System.Drawing.Point(0, 0);
            this.menuStrip.Name = "menuStrip";
            this.menuStrip.Size = new System.Drawing.Size(900, 24);
            this.menuStrip.TabIndex = 0;
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.NewToolStripMenuItem,
            this.NewConfigToolStripMenuItem,
            this.NewIRToolStripMenuItem,
            this.OpenToolStripMenuItem,
            this.SaveToolStripMenuItem,
            this.toolStripSeparator1,
            this.exitToolStripMenuItem});
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            this.fileToolStripMenuItem.Text = "&File";
            // 
            // NewToolStripMenuItem
            // 
            this.NewToolStripMenuItem.Name = "NewToolStripMenuItem";
            this.NewToolStripMenuItem.Text = "&New";
            this.NewToolStripMenuItem.Click += new System.EventHandler(this.NewToolStripMenuItem_Click);
            // 
            // NewConfigToolStripMenuItem
            // 
            this.NewConfigToolStripMenuItem.Name = "NewConfigToolStripMenuItem";
            this.NewConfigToolStripMenuItem.Text = "New &Configuration";
            this.NewConfigToolStripMenuItem.Click += new System.EventHandler(this.NewConfigToolStripMenuItem_Click);
            // 
            // NewIRToolStripMenuItem
            // 
            this.NewIRToolStripMenuItem.Name = "NewIRToolStripMenuItem";
            this.NewIRToolStripMenuItem.Text = "New &IR Codes";
            this.NewIRToolStripMenuItem.Click += new System.EventHandler(this.NewIRToolStripMenuItem_Click);
            // 
            // OpenToolStripMenuItem
            // 
            this.OpenToolStripMenuItem.Name = "OpenToolStripMenuItem";
            this.OpenToolStripMenuItem.Text = "&Open ...";
            this.OpenToolStripMenuItem.Click += new System.EventHandler(this.OpenToolStripMenuItem_Click);
            // 
            // SaveToolStripMenuItem
            // 
            this.SaveToolStripMenuItem.Name = "SaveToolStripMenuItem";
            this.SaveToolStripMenuItem.Text = "&Save ...";
            this.SaveToolStripMenuItem.Click += new System.EventHandler(this.SaveToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            // 
            // exitToolStripMenuItem
            // 
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.Text = "E&xit";
            this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
            // 
            // toolsToolStripMenuItem
            // 
            this.toolsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuItemRefresh,
            this.toolStripSeparator2,
            this.mnuItemFactoryDefault,
            this.toolStripSeparator4,
            this.mnuItemReset});
            this.toolsToolStripMenuItem.Name = "toolsToolStripMenuItem";
            this.toolsToolStripMenuItem.Text = "&Tools";
            // 
            // mnuItemRefresh
            // 
            this.mnuItemRefresh.Name = "mnuItemRefresh";
            this.mnuItemRefresh.Text = "&Refresh";
            this.mnuItemRefresh.Click += new System.EventHandler(this.mnuItemRefresh_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            // 
            // mnuItemFactoryDefault
            // 
            this.mnuItemFactoryDefault.Name = "mnuItemFactoryDefault";
            this.mnuItemFactoryDefault.Text = "&Factory Defaults";
            this.mnuItemFactoryDefault.Click += new System.EventHandler(this.mnuItemFactoryDefault_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            // 
            // mnuItemReset
            // 
            this.mnuItemReset.Name = "mnuItemReset";
            this.mnuItemReset.Text = "Re&set Unit";
            this.mnuItemReset.Click += new System.EventHandler(this.mnuItemReset_Click);
            // 
            // helpToolStripMenuItem
            // 
            this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.contentsToolStripMenuItem,
            this.toolStripSeparator5,
            this.aboutToolStripMenuItem});
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            this.helpToolStripMenuItem.Text = "&Help";
            // 
            // contentsToolStripMenuItem
            // 
            this.contentsToolStripMenuItem.Name = "contentsToolStripMenuItem";
            this.contentsToolStripMenuItem.Text = "&Contents";
            this.contentsToolStripMenuItem.Click += new System.EventHandler(this.contentsToolStripMenuItem_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            // 
            // aboutToolStripMenuItem
            // 
            this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
            this.aboutToolStripMenuItem.Text = "&About ...";
            this.aboutToolStripMenuItem.Click += new System.EventHandler(this.aboutToolStripMenuItem_Click);
            // 
            // statusStrip
            // 
            this.statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.statusStripConnection,
            this.statusStripConnectionType,
            this.statusStripMessageArea,
            this.statusStripDateTime});
            this.statusStrip.Location = new System.Drawing.Point(0, 538);
            this.statusStrip.Name = "statusStrip";
            this.statusStrip.Size = new System.Drawing.Size(900, 22);
            this.statusStrip.TabIndex = 1;
            // 
            // statusStripConnection
            // 
            this.statusStripConnection.AutoSize = false;
            this.statusStripConnection.Name = "statusStripConnection";
            this.statusStripConnection.Size = new System.Drawing.Size(160, 17);
            this.statusStripConnection.Text = "Disconnected";
            // 
            // statusStripConnectionType
            // 
            this.statusStripConnectionType.Name = "statusStripConnectionType";
            this.statusStripConnectionType.Size = new System.Drawing.Size(0, 17);
            this.statusStripConnectionType.Text = "";
            // 
            // statusStripMessageArea
            // 
            this.statusStripMessageArea.Spring = true;
            this.statusStripMessageArea.Name = "statusStripMessageArea";
            this.statusStripMessageArea.Size = new System.Drawing.Size(560, 17);
            this.statusStripMessageArea.Text = "";
            // 
            // statusStripDateTime
            // 
            this.statusStripDateTime.Name = "statusStripDateTime";
            this.statusStripDateTime.Size = new System.Drawing.Size(0, 17);
            this.statusStripDateTime.Text = "";
            // 
            // btnConnection
            // 
            this.btnConnection.Location = new System.Drawing.Point(10, 40);
            this.btnConnection.Name = "btnConnection";
            this.btnConnection.Size = new System.Drawing.Size(110, 23);
            this.btnConnection.TabIndex = 0;
            this.btnConnection.Text = "Connect";
            this.btnConnection.UseVisualStyleBackColor = true;
            this.btnConnection.Click += new System.EventHandler(this.btnConnection_Click);
            this.btnConnection.MouseHover += new System.EventHandler(this.btnConnection_MouseHover);
            // 
            // btnShowConfig
            // 
            this.btnShowConfig.Location = new System.Drawing.Point(10, 75);
            this.btnShowConfig.Name = "btnShowConfig";
            this.btnShowConfig.Size = new System.Drawing.Size(110, 23);
            this.btnShowConfig.TabIndex = 1;
            this.btnShowConfig.Text = "Show Config";
            this.btnShowConfig.UseVisualStyleBackColor = true;
            this.btnShowConfig.Click += new System.EventHandler(this.btnShowConfig_Click);
            this.btnShowConfig.MouseHover += new System.EventHandler(this.btnShowConfig_MouseHover);
            // 
            // btnUpload
            // 
            this.btnUpload.Location = new System.Drawing.Point(10, 110);
            this.btnUpload.Name = "btnUpload";
            this.btnUpload.Size = new System.Drawing.Size(110, 23);
            this.btnUpload.TabIndex = 2;
            this.btnUpload.Text = "Upload All";
            this.btnUpload.UseVisualStyleBackColor = true;
            this.btnUpload.Click += new System.EventHandler(this.btnUpload_Click);
            this.btnUpload.MouseHover += new System.EventHandler(this.btnUpload_MouseHover);
            // 
            // btnDownload
            // 
            this.btnDownload.Location = new System.Drawing.Point(10, 145);
            this.btnDownload.Name = "btnDownload";
            this.btnDownload.Size = new System.Drawing.Size(110, 23);
            this.btnDownload.TabIndex = 3;
            this.btnDownload.Text = "Download All";
            this.btnDownload.UseVisualStyleBackColor = true;
            this.btnDownload.Click += new System.EventHandler(this.btnDownload_Click);
            this.btnDownload.MouseHover += new System.EventHandler(this.btnDownload_MouseHover);
            // 
            // tabCtrlCYVEDOR
            // 
            this.tabCtrlCYVEDOR.Controls.Add(this.tabCommunications);
            this.tabCtrlCYVEDOR.Controls.Add(this.tabConfig);
            this.tabCtrlCYVEDOR.Controls.Add(this.tabIOControl);
            this.tabCtrlCYVEDOR.Controls.Add(this.tabIR);
            this.tabCtrlCYVEDOR.Location = new System.Drawing.Point(130, 30);
            this.tabCtrlCYVEDOR.Name = "tabCtrlCYVEDOR";
            this.tabCtrlCYVEDOR.Size = new System.Drawing.Size(760, 490);
            this.tabCtrlCYVEDOR.TabIndex = 4;
            this.tabCtrlCYVEDOR.SelectedIndexChanged += new System.EventHandler(this.tabCtrlCYVEDOR_SelectedIndexChanged);
            // 
            // tabCommunications
            // 
            this.tabCommunications.Controls.Add(this.grpPort);
            this.tabCommunications.Controls.Add(this.btnConnect);
            this.tabCommunications.Controls.Add(this.btnDisconnect);
            this.tabCommunications.Location = new System.Drawing.Point(4, 22);
            this.tabCommunications.Name = "tabCommunications";
            this.tabCommunications.Padding = new System.Windows.Forms.Padding(3);
            this.tabCommunications.Size = new System.Drawing.Size(752, 464);
            this.tabCommunications.TabIndex = 0;
            this.tabCommunications.Text = "Communications";
            this.tabCommunications.UseVisualStyleBackColor = true;
            // 
            // tabConfig
            // 
            this.tabConfig.Controls.Add(this.lblFunctionConfig);
            this.tabConfig.Controls.Add(this.cboFunctionConfig);
            this.tabConfig.Controls.Add(this.chkBoxResend);
            this.tabConfig.Controls.Add(this.btnSingleUpload);
            this.tabConfig.Controls.Add(this.btnSingleDownload);
            this.tabConfig.Controls.Add(this.grpBoxConfig);
            this.tabConfig.Controls.Add(this.rtbConfig);
            this.tabConfig.Controls.Add(this.btnSerialConfigClear);
            this.tabConfig.Controls.Add(this.lblBaudConfig);
            this.tabConfig.Controls.Add(this.cboBaudConfig);
            this.tabConfig.Controls.Add(this.lblParityConfig);
            this.tabConfig.Controls.Add(this.cboParityConfig);
            this.tabConfig.Controls.Add(this.lblModeConfig);
            this.tabConfig.Controls.Add(this.cboModeConfig);
            this.tabConfig.Controls.Add(this.lblCharDelay);
            this.tabConfig.Controls.Add(this.numCharDelay);
            this.tabConfig.Controls.Add(this.btnSerialUpload);
            this.tabConfig.Controls.Add(this.btnSerialDownload);
            this.tabConfig.Location = new System.Drawing.Point(4, 22);
            this.tabConfig.Name = "tabConfig";
            this.tabConfig.Padding = new System.Windows.Forms.Padding(3);
            this.tabConfig.Size = new System.Drawing.Size(752, 464);
            this.tabConfig.TabIndex = 1;
            this.tabConfig.Text = "Configuration";
            this.tabConfig.UseVisualStyleBackColor = true;
            // 
            // tabIOControl
            // 
            this.tabIOControl.Controls.Add(this.grpBoxCYVEDORInfo);
            this.tabIOControl.Controls.Add(this.grpBoxRtsCtsConfig);
            this.tabIOControl.Controls.Add(this.grpBoxIOConfig);
            this.tabIOControl.Controls.Add(this.btnIOProgram);
            this.tabIOControl.Controls.Add(this.btnIODownload);
            this.tabIOControl.Controls.Add(this.grpBoxIOControl);
            this.tabIOControl.Controls.Add(this.grpBoxIOStatus);
            this.tabIOControl.Controls.Add(this.grpBoxRTSCTS);
            this.tabIOControl.Location = new System.Drawing.Point(4, 22);
            this.tabIOControl.Name = "tabIOControl";
            this.tabIOControl.Padding = new System.Windows.Forms.Padding(3);
            this.tabIOControl.Size = new System.Drawing.Size(752, 464);
            this.tabIOControl.TabIndex = 2;
            this.tabIOControl.Text = "I/O Control";
            this.tabIOControl.UseVisualStyleBackColor = true;
            // 
            // tabIR
            // 
            this.tabIR.Controls.Add(this.grpBoxIRConfig);
            this.tabIR.Controls.Add(this.groupBox2);
            this.tabIR.Controls.Add(this.groupBox3);
            this.tabIR.Controls.Add(this.groupBox1);
            this.tabIR.Controls.Add(this.grpBoxIRLearn);
            this.tabIR.Location = new System.Drawing.Point(4, 22);
            this.tabIR.Name = "tabIR";
            this.tabIR.Padding = new System.Windows.Forms.Padding(3);
            this.tabIR.Size = new System.Drawing.Size(752, 464);
            this.tabIR.TabIndex = 3;
            this.tabIR.Text = "IR";
            this.tabIR.UseVisualStyleBackColor = true;
            // 
            // grpPort
            // 
            this.grpPort.Controls.Add(this.lblPort);
            this.grpPort.Controls.Add(this.cboPort);
            this.grpPort.Controls.Add(this.lblBaudrate);
            this.grpPort.Controls.Add(this.cboBaud);
            this.grpPort.Controls.Add(this.lblParity);
            this.grpPort.Controls.Add(this.cboParity);
            this.grpPort.Controls.Add(this.lblStopBits);
            this.grpPort.Controls.Add(this.cboStopBits);
            this.grpPort.Controls.Add(this.lblDataBits);
            this.grpPort.Controls.Add(this.cboDataBits);
            this.grpPort.Location = new System.Drawing.Point(20, 20);
            this.grpPort.Name = "grpPort";
            this.grpPort.Size = new System.Drawing.Size(300, 190);
            this.grpPort.TabIndex = 0;
            this.grpPort.TabStop = false;
            this.grpPort.Text = "Port Settings";
            // 
            // lblPort
            // 
            this.lblPort.AutoSize = true;
            this.lblPort.Location = new System.Drawing.Point(15, 28);
            this.lblPort.Name = "lblPort";
            this.lblPort.Size = new System.Drawing.Size(39, 13);
            this.lblPort.TabIndex = 0;
            this.lblPort.Text = "Port:";
            // 
            // cboPort
            // 
            this.cboPort.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboPort.FormattingEnabled = true;
            this.cboPort.Location = new System.Drawing.Point(110, 25);
            this.cboPort.Name = "cboPort";
            this.cboPort.Size = new System.Drawing.Size(170, 21);
            this.cboPort.TabIndex = 1;
            this.cboPort.SelectedIndexChanged += new System.EventHandler(this.cboPort_SelectedIndexChanged);
            // 
            // lblBaudrate
            // 
            this.lblBaudrate.AutoSize = true;
            this.lblBaudrate.Location = new System.Drawing.Point(15, 58);
            this.lblBaudrate.Name = "lblBaudrate";
            this.lblBaudrate.Size = new System.Drawing.Size(74, 13);
            this.lblBaudrate.TabIndex = 2;
            this.lblBaudrate.Text = "Baud Rate:";
            // 
            // cboBaud
            // 
            this.cboBaud.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboBaud.FormattingEnabled = true;
            this.cboBaud.Location = new System.Drawing.Point(110, 55);
            this.cboBaud.Name = "cboBaud";
            this.cboBaud.Size = new System.Drawing.Size(170, 21);
            this.cboBaud.TabIndex = 3;
            // 
            // lblParity
            // 
            this.lblParity.AutoSize = true;
            this.lblParity.Location = new System.Drawing.Point(15, 88);
            this.lblParity.Name = "lblParity";
            this.lblParity.Size = new System.Drawing.Size(53, 13);
            this.lblParity.TabIndex = 4;
            this.lblParity.Text = "Parity:";
            // 
            // cboParity
            // 
            this.cboParity.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboParity.FormattingEnabled = true;
            this.cboParity.Location = new System.Drawing.Point(110, 85);
            this.cboParity.Name = "cboParity";
            this.cboParity.Size = new System.Drawing.Size(170, 21);
            this.cboParity.TabIndex = 5;
            // 
            // lblStopBits
            // 
            this.lblStopBits.AutoSize = true;
            this.lblStopBits.Location = new System.Drawing.Point(15, 118);
            this.lblStopBits.Name = "lblStopBits";
            this.lblStopBits.Size = new System.Drawing.Size(74, 13);
            this.lblStopBits.TabIndex = 6;
            this.lblStopBits.Text = "Stop Bits:";
            // 
            // cboStopBits
            // 
            this.cboStopBits.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboStopBits.FormattingEnabled = true;
            this.cboStopBits.Location = new System.Drawing.Point(110, 115);
            this.cboStopBits.Name = "cboStopBits";
            this.cboStopBits.Size = new System.Drawing.Size(170, 21);
            this.cboStopBits.TabIndex = 7;
            // 
            // lblDataBits
            // 
            this.lblDataBits.AutoSize = true;
            this.lblDataBits.Location = new System.Drawing.Point(15, 148);
            this.lblDataBits.Name = "lblDataBits";
            this.lblDataBits.Size = new System.Drawing.Size(74, 13);
            this.lblDataBits.TabIndex = 8;
            this.lblDataBits.Text = "Data Bits:";
            // 
            // cboDataBits
            // 
            this.cboDataBits.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboDataBits.FormattingEnabled = true;
            this.cboDataBits.Location = new System.Drawing.Point(110, 145);
            this.cboDataBits.Name = "cboDataBits";
            this.cboDataBits.Size = new System.Drawing.Size(170, 21);
            this.cboDataBits.TabIndex = 9;
            // 
            // btnConnect
            // 
            this.btnConnect.Location = new System.Drawing.Point(20, 225);
            this.btnConnect.Name = "btnConnect";
            this.btnConnect.Size = new System.Drawing.Size(100, 23);
            this.btnConnect.TabIndex = 1;
            this.btnConnect.Text = "Connect";
            this.btnConnect.UseVisualStyleBackColor = true;
            this.btnConnect.Click += new System.EventHandler(this.btnConnect_Click);
            // 
            // btnDisconnect
            // 
            this.btnDisconnect.Location = new System.Drawing.Point(130, 225);
            this.btnDisconnect.Name = "btnDisconnect";
            this.btnDisconnect.Size = new System.Drawing.Size(100, 23);
            this.btnDisconnect.TabIndex = 2;
            this.btnDisconnect.Text = "Disconnect";
            this.btnDisconnect.UseVisualStyleBackColor = true;
            this.btnDisconnect.Click += new System.EventHandler(this.btnDisconnect_Click);
            // 
            // lblFunctionConfig
            // 
            this.lblFunctionConfig.AutoSize = true;
            this.lblFunctionConfig.Location = new System.Drawing.Point(10, 15);
            this.lblFunctionConfig.Name = "lblFunctionConfig";
            this.lblFunctionConfig.Size = new System.Drawing.Size(53, 13);
            this.lblFunctionConfig.TabIndex = 0;
            this.lblFunctionConfig.Text = "String:";
            // 
            // cboFunctionConfig
            // 
            this.cboFunctionConfig.Items.AddRange(new object[] {
            "String 1",
            "String 2",
            "String 3",
            "String 4",
            "String 5",
            "String 6",
            "String 7",
            "String 8",
            "String 9",
            "String 10"});
            this.cboFunctionConfig.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboFunctionConfig.FormattingEnabled = true;
            this.cboFunctionConfig.Location = new System.Drawing.Point(70, 12);
            this.cboFunctionConfig.Name = "cboFunctionConfig";
            this.cboFunctionConfig.Size = new System.Drawing.Size(110, 21);
            this.cboFunctionConfig.TabIndex = 1;
            this.cboFunctionConfig.SelectedIndexChanged += new System.EventHandler(this.cboFunctionConfig_SelectedIndexChanged);
            // 
            // chkBoxResend
            // 
            this.chkBoxResend.AutoSize = true;
            this.chkBoxResend.Location = new System.Drawing.Point(195, 14);
            this.chkBoxResend.Name = "chkBoxResend";
            this.chkBoxResend.Size = new System.Drawing.Size(70, 17);
            this.chkBoxResend.TabIndex = 2;
            this.chkBoxResend.Text = "Resend";
            this.chkBoxResend.UseVisualStyleBackColor = true;
            // 
            // btnSingleUpload
            // 
            this.btnSingleUpload.Location = new System.Drawing.Point(280, 10);
            this.btnSingleUpload.Name = "btnSingleUpload";
            this.btnSingleUpload.Size = new System.Drawing.Size(90, 23);
            this.btnSingleUpload.TabIndex = 3;
            this.btnSingleUpload.Text = "Upload";
            this.btnSingleUpload.UseVisualStyleBackColor = true;
            this.btnSingleUpload.Click += new System.EventHandler(this.btnSingleUpload_Click);
            this.btnSingleUpload.MouseHover += new System.EventHandler(this.btnSingleUpload_MouseHover);
            // 
            // btnSingleDownload
            // 
            this.btnSingleDownload.Location = new System.Drawing.Point(380, 10);
            this.btnSingleDownload.Name = "btnSingleDownload";
            this.btnSingleDownload.Size = new System.Drawing.Size(90, 23);
            this.btnSingleDownload.TabIndex = 4;
            this.btnSingleDownload.Text = "Download";
            this.btnSingleDownload.UseVisualStyleBackColor = true;
            this.btnSingleDownload.Click += new System.EventHandler(this.btnSingleDownload_Click);
            this.btnSingleDownload.MouseHover += new System.EventHandler(this.btnSingleDownload_MouseHover);
            // 
            // grpBoxConfig
            // 
            this.grpBoxConfig.Controls.Add(this.label2);
            this.grpBoxConfig.Controls.Add(this.cboStringConfig);
            this.grpBoxConfig.Controls.Add(this.pnlSerial);
            this.grpBoxConfig.Controls.Add(this.pnlIR);
            this.grpBoxConfig.Controls.Add(this.pnlDelay);
            this.grpBoxConfig.Controls.Add(this.pnlOutput);
            this.grpBoxConfig.Controls.Add(this.pnlPulse);
            this.grpBoxConfig.Location = new System.Drawing.Point(10, 45);
            this.grpBoxConfig.Name = "grpBoxConfig";
            this.grpBoxConfig.Size = new System.Drawing.Size(730, 150);
            this.grpBoxConfig.TabIndex = 5;
            this.grpBoxConfig.TabStop = false;
            this.grpBoxConfig.Text = "Add Entry";
            this.grpBoxConfig.Paint += new System.Windows.Forms.PaintEventHandler(this.grpBoxConfig_Paint);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(10, 25);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(81, 13);
            this.label2.TabIndex = 0;
            this.label2.Text = "Entry Type:";
            // 
            // cboStringConfig
            // 
            this.cboStringConfig.Items.AddRange(new object[] {
            "Serial",
            "IR",
            "Delay",
            "Output",
            "Pulse"});
            this.cboStringConfig.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboStringConfig.FormattingEnabled = true;
            this.cboStringConfig.Location = new System.Drawing.Point(90, 22);
            this.cboStringConfig.Name = "cboStringConfig";
            this.cboStringConfig.Size = new System.Drawing.Size(120, 21);
            this.cboStringConfig.TabIndex = 1;
            this.cboStringConfig.SelectedIndexChanged += new System.EventHandler(this.cboStringConfig_SelectedIndexChanged);
            // 
            // pnlSerial
            // 
            this.pnlSerial.Controls.Add(this.lblCmdConfig);
            this.pnlSerial.Controls.Add(this.txtBoxCmdConfig);
            this.pnlSerial.Controls.Add(this.btnSerialConfigAdd);
            this.pnlSerial.Location = new System.Drawing.Point(5, 98);
            this.pnlSerial.Name = "pnlSerial";
            this.pnlSerial.Size = new System.Drawing.Size(720, 48);
            this.pnlSerial.TabIndex = 2;
            // 
            // pnlIR
            // 
            this.pnlIR.Controls.Add(this.lblIRProtocol);
            this.pnlIR.Controls.Add(this.cboIRProtocolConfig);
            this.pnlIR.Controls.Add(this.lblExtIRAddress);
            this.pnlIR.Controls.Add(this.txtBoxIRAddressHBConfig);
            this.pnlIR.Controls.Add(this.lblIRAddress);
            this.pnlIR.Controls.Add(this.txtBoxIRAddressConfig);
            this.pnlIR.Controls.Add(this.lblIRCommand);
            this.pnlIR.Controls.Add(this.txtBoxIRCommandConfig);
            this.pnlIR.Controls.Add(this.lblIRMemoryLocation);
            this.pnlIR.Controls.Add(this.cboIRMemoryLocation);
            this.pnlIR.Controls.Add(this.lblIRMemoryName);
            this.pnlIR.Controls.Add(this.txtBoxIRMemoryName);
            this.pnlIR.Controls.Add(this.lblIRMode);
            this.pnlIR.Controls.Add(this.cboIRModeConfig);
            this.pnlIR.Controls.Add(this.cboIRMemModeConfig);
            this.pnlIR.Controls.Add(this.btnIRConfigAdd);
            this.pnlIR.Location = new System.Drawing.Point(5, 98);
            this.pnlIR.Name = "pnlIR";
            this.pnlIR.Size = new System.Drawing.Size(720, 48);
            this.pnlIR.TabIndex = 3;
            // 
            // pnlDelay
            // 
            this.pnlDelay.Controls.Add(this.lblTimeDelay);
            this.pnlDelay.Controls.Add(this.DelayTimeMM);
            this.pnlDelay.Controls.Add(this.label6);
            this.pnlDelay.Controls.Add(this.DelayTimeSS);
            this.pnlDelay.Controls.Add(this.label12);
            this.pnlDelay.Controls.Add(this.DelayTimeMS);
            this.pnlDelay.Controls.Add(this.label13);
            this.pnlDelay.Controls.Add(this.btnDelayConfigAdd);
            this.pnlDelay.Location = new System.Drawing.Point(5, 98);
            this.pnlDelay.Name = "pnlDelay";
            this.pnlDelay.Size = new System.Drawing.Size(720, 48);
            this.pnlDelay.TabIndex = 4;
            // 
            // pnlOutput
            // 
            this.pnlOutput.Controls.Add(this.label8);
            this.pnlOutput.Controls.Add(this.cboOutputChannelConfig);
            this.pnlOutput.Controls.Add(this.btnOutputConfigAdd);
            this.pnlOutput.Location = new System.Drawing.Point(5, 98);
            this.pnlOutput.Name = "pnlOutput";
            this.pnlOutput.Size = new System.Drawing.Size(720, 48);
            this.pnlOutput.TabIndex = 5;
            // 
            // pnlPulse
            // 
            this.pnlPulse.Controls.Add(this.label7);
            this.pnlPulse.Controls.Add(this.cboPulseChannelConfig);
            this.pnlPulse.Controls.Add(this.label9);
            this.pnlPulse.Controls.Add(this.numPulse);
            this.pnlPulse.Controls.Add(this.label11);
            this.pnlPulse.Controls.Add(this.numPulseOn);
            this.pnlPulse.Controls.Add(this.lblPulseOff);
            this.pnlPulse.Controls.Add(this.numPulseOff);
            this.pnlPulse.Controls.Add(this.btnPulseConfigAdd);
            this.pnlPulse.Location = new System.Drawing.Point(5, 98);
            this.pnlPulse.Name = "pnlPulse";
            this.pnlPulse.Size = new System.Drawing.Size(720, 48);
            this.pnlPulse.TabIndex = 6;
            // 
            // lblCmdConfig
            // 
            this.lblCmdConfig.AutoSize = true;
            this.lblCmdConfig.Location = new System.Drawing.Point(5, 8);
            this.lblCmdConfig.Name = "lblCmdConfig";
            this.lblCmdConfig.Size = new System.Drawing.Size(60, 13);
            this.lblCmdConfig.TabIndex = 0;
            this.lblCmdConfig.Text = "Command:";
            // 
            // txtBoxCmdConfig
            // 
            this.txtBoxCmdConfig.Location = new System.Drawing.Point(80, 5);
            this.txtBoxCmdConfig.Name = "txtBoxCmdConfig";
            this.txtBoxCmdConfig.Size = new System.Drawing.Size(520, 20);
            this.txtBoxCmdConfig.TabIndex = 1;
            this.txtBoxCmdConfig.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtBoxCmdConfig_KeyDown);
            // 
            // btnSerialConfigAdd
            // 
            this.btnSerialConfigAdd.Location = new System.Drawing.Point(620, 3);
            this.btnSerialConfigAdd.Name = "btnSerialConfigAdd";
            this.btnSerialConfigAdd.Size = new System.Drawing.Size(75, 23);
            this.btnSerialConfigAdd.TabIndex = 2;
            this.btnSerialConfigAdd.Tag = "1";
            this.btnSerialConfigAdd.Text = "Add";
            this.btnSerialConfigAdd.UseVisualStyleBackColor = true;
            this.btnSerialConfigAdd.Click += new System.EventHandler(this.ConfigAdd_Click);
            // 
            // lblIRProtocol
            // 
            this.lblIRProtocol.AutoSize = true;
            this.lblIRProtocol.Location = new System.Drawing.Point(5, 5);
            this.lblIRProtocol.Name = "lblIRProtocol";
            this.lblIRProtocol.Size = new System.Drawing.Size(67, 13);
            this.lblIRProtocol.TabIndex = 0;
            this.lblIRProtocol.Text = "Protocol:";
            // 
            // cboIRProtocolConfig
            // 
            this.cboIRProtocolConfig.Items.AddRange(new object[] {
            "NEC",
            "Philips",
            "Reserved",
            "JVC",
            "Panasonic",
            "Sony",
            "Extended NEC",
            "Samsung",
            "Memory Recall"});
            this.cboIRProtocolConfig.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboIRProtocolConfig.FormattingEnabled = true;
            this.cboIRProtocolConfig.Location = new System.Drawing.Point(65, 2);
            this.cboIRProtocolConfig.Name = "cboIRProtocolConfig";
            this.cboIRProtocolConfig.Size = new System.Drawing.Size(110, 21);
            this.cboIRProtocolConfig.TabIndex = 1;
            this.cboIRProtocolConfig.SelectedIndexChanged += new System.EventHandler(this.cboIRProtocolConfig_SelectedIndexChanged);
            // 
            // lblExtIRAddress
            // 
            this.lblExtIRAddress.AutoSize = true;
            this.lblExtIRAddress.Location = new System.Drawing.Point(185, 5);
            this.lblExtIRAddress.Name = "lblExtIRAddress";
            this.lblExtIRAddress.Size = new System.Drawing.Size(123, 13);
            this.lblExtIRAddress.TabIndex = 2;
            this.lblExtIRAddress.Text = "Hi Address (Hex):";
            // 
            // txtBoxIRAddressHBConfig
            // 
            this.txtBoxIRAddressHBConfig.Location = new System.Drawing.Point(295, 2);
            this.txtBoxIRAddressHBConfig.MaxLength = 2;
            this.txtBoxIRAddressHBConfig.Name = "txtBoxIRAddressHBConfig";
            this.txtBoxIRAddressHBConfig.Size = new System.Drawing.Size(30, 20);
            this.txtBoxIRAddressHBConfig.TabIndex = 3;
            this.txtBoxIRAddressHBConfig.Text = "00";
            this.txtBoxIRAddressHBConfig.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtBoxTestIR_KeyPress);
            this.txtBoxIRAddressHBConfig.Enter += new System.EventHandler(this.txtBoxIR_EnterLeave);
            this.txtBoxIRAddressHBConfig.Leave += new System.EventHandler(this.txtBoxIR_EnterLeave);
            this.txtBoxIRAddressHBConfig.MouseClick += new System.Windows.Forms.MouseEventHandler(this.txtBoxMouseClick);
            // 
            // lblIRAddress
            // 
            this.lblIRAddress.AutoSize = true;
            this.lblIRAddress.Location = new System.Drawing.Point(335, 5);
            this.lblIRAddress.Name = "lblIRAddress";
            this.lblIRAddress.Size = new System.Drawing.Size(102, 13);
            this.lblIRAddress.TabIndex = 4;
            this.lblIRAddress.Text = "Address (Hex):";
            // 
            // txtBoxIRAddressConfig
            // 
            this.txtBoxIRAddressConfig.Location = new System.Drawing.Point(445, 2);
            this.txtBoxIRAddressConfig.MaxLength = 2;
            this.txtBoxIRAddressConfig.Name = "txtBoxIRAddressConfig";
            this.txtBoxIRAddressConfig.Size = new System.Drawing.Size(30, 20);
            this.txtBoxIRAddressConfig.TabIndex = 5;
            this.txtBoxIRAddressConfig.Text = "00";
            this.txtBoxIRAddressConfig.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtBoxTestIR_KeyPress);
            this.txtBoxIRAddressConfig.Enter += new System.EventHandler(this.txtBoxIR_EnterLeave);
            this.txtBoxIRAddressConfig.Leave += new System.EventHandler(this.txtBoxIR_EnterLeave);
            this.txtBoxIRAddressConfig.MouseClick += new System.Windows.Forms.MouseEventHandler(this.txtBoxMouseClick);
            // 
            // lblIRCommand
            // 
            this.lblIRCommand.AutoSize = true;
            this.lblIRCommand.Location = new System.Drawing.Point(485, 5);
            this.lblIRCommand.Name = "lblIRCommand";
            this.lblIRCommand.Size = new System.Drawing.Size(102, 13);
            this.lblIRCommand.TabIndex = 6;
            this.lblIRCommand.Text = "Command (Hex):";
            // 
            // txtBoxIRCommandConfig
            // 
            this.txtBoxIRCommandConfig.Location = new System.Drawing.Point(585, 2);
            this.txtBoxIRCommandConfig.MaxLength = 2;
            this.txtBoxIRCommandConfig.Name = "txtBoxIRCommandConfig";
            this.txtBoxIRCommandConfig.Size = new System.Drawing.Size(30, 20);
            this.txtBoxIRCommandConfig.TabIndex = 7;
            this.txtBoxIRCommandConfig.Text = "00";
            this.txtBoxIRCommandConfig.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtBoxTestIR_KeyPress);
            this.txtBoxIRCommandConfig.Enter += new System.EventHandler(this.txtBoxIR_EnterLeave);
            this.txtBoxIRCommandConfig.Leave += new System.EventHandler(this.txtBoxIR_EnterLeave);
            this.txtBoxIRCommandConfig.MouseClick += new System.Windows.Forms.MouseEventHandler(this.txtBoxMouseClick);
            // 
            // lblIRMemoryLocation
            // 
            this.lblIRMemoryLocation.AutoSize = true;
            this.lblIRMemoryLocation.Location = new System.Drawing.Point(185, 5);
            this.lblIRMemoryLocation.Name = "lblIRMemoryLocation";
            this.lblIRMemoryLocation.Size = new System.Drawing.Size(67, 13);
            this.lblIRMemoryLocation.TabIndex = 8;
            this.lblIRMemoryLocation.Text = "Location:";
            // 
            // cboIRMemoryLocation
            // 
            this.cboIRMemoryLocation.Items.AddRange(new object[] {
            "Location 1",
            "Location 2",
            "Location 3",
            "Location 4",
            "Location 5",
            "Location 6",
            "Location 7",
            "Location 8",
            "Location 9",
            "Location 10",
            "Location 11",
            "Location 12",
            "Location 13",
            "Location 14",
            "Location 15",
            "Location 16",
            "Location 17",
            "Location 18",
            "Location 19",
            "Location 20",
            "Location 21",
            "Location 22",
            "Location 23",
            "Location 24",
            "Location 25",
            "Location 26",
            "Location 27",
            "Location 28",
            "Location 29",
            "Location 30",
            "Location 31",
            "Location 32"});
            this.cboIRMemoryLocation.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboIRMemoryLocation.FormattingEnabled = true;
            this.cboIRMemoryLocation.Location = new System.Drawing.Point(245, 2);
            this.cboIRMemoryLocation.Name = "cboIRMemoryLocation";
            this.cboIRMemoryLocation.Size = new System.Drawing.Size(100, 21);
            this.cboIRMemoryLocation.TabIndex = 9;
            this.cboIRMemoryLocation.SelectedIndexChanged += new System.EventHandler(this.cboIRMemoryLocation_SelectedIndexChanged);
            // 
            // lblIRMemoryName
            // 
            this.lblIRMemoryName.AutoSize = true;
            this.lblIRMemoryName.Location = new System.Drawing.Point(355, 5);
            this.lblIRMemoryName.Name = "lblIRMemoryName";
            this.lblIRMemoryName.Size = new System.Drawing.Size(39, 13);
            this.lblIRMemoryName.TabIndex = 10;
            this.lblIRMemoryName.Text = "Name:";
            // 
            // txtBoxIRMemoryName
            // 
            this.txtBoxIRMemoryName.Location = new System.Drawing.Point(400, 2);
            this.txtBoxIRMemoryName.Name = "txtBoxIRMemoryName";
            this.txtBoxIRMemoryName.ReadOnly = true;
            this.txtBoxIRMemoryName.Size = new System.Drawing.Size(80, 20);
            this.txtBoxIRMemoryName.TabIndex = 11;
            // 
            // lblIRMode
            // 
            this.lblIRMode.AutoSize = true;
            this.lblIRMode.Location = new System.Drawing.Point(5, 29);
            this.lblIRMode.Name = "lblIRMode";
            this.lblIRMode.Size = new System.Drawing.Size(39, 13);
            this.lblIRMode.TabIndex = 12;
            this.lblIRMode.Text = "Mode:";
            // 
            // cboIRModeConfig
            // 
            this.cboIRModeConfig.Items.AddRange(new object[] {
            "Sony 15-bit",
            "Sony 20-bit",
            "Sony 8-bit",
            "Sony 12-bit"});
            this.cboIRModeConfig.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboIRModeConfig.FormattingEnabled = true;
            this.cboIRModeConfig.Location = new System.Drawing.Point(65, 26);
            this.cboIRModeConfig.Name = "cboIRModeConfig";
            this.cboIRModeConfig.Size = new System.Drawing.Size(110, 21);
            this.cboIRModeConfig.TabIndex = 13;
            this.cboIRModeConfig.SelectedIndexChanged += new System.EventHandler(this.cboIRModeConfig_SelectedIndexChanged);
            // 
            // cboIRMemModeConfig
            // 
            this.cboIRMemModeConfig.Items.AddRange(new object[] {
            "Single",
            "Repeat"});
            this.cboIRMemModeConfig.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboIRMemModeConfig.FormattingEnabled = true;
            this.cboIRMemModeConfig.Location = new System.Drawing.Point(65, 26);
            this.cboIRMemModeConfig.Name = "cboIRMemModeConfig";
            this.cboIRMemModeConfig.Size = new System.Drawing.Size(110, 21);
            this.cboIRMemModeConfig.TabIndex = 14;
            // 
            // btnIRConfigAdd
            // 
            this.btnIRConfigAdd.Location = new System.Drawing.Point(620, 24);
            this.btnIRConfigAdd.Name = "btnIRConfigAdd";
            this.btnIRConfigAdd.Size = new System.Drawing.Size(75, 23);
            this.btnIRConfigAdd.TabIndex = 15;
            this.btnIRConfigAdd.Tag = "2";
            this.btnIRConfigAdd.Text = "Add";
            this.btnIRConfigAdd.UseVisualStyleBackColor = true;
            this.btnIRConfigAdd.Click += new System.EventHandler(this.ConfigAdd_Click);
            // 
            // lblTimeDelay
            // 
            this.lblTimeDelay.AutoSize = true;
            this.lblTimeDelay.Location = new System.Drawing.Point(5, 8);
            this.lblTimeDelay.Name = "lblTimeDelay";
            this.lblTimeDelay.Size = new System.Drawing.Size(46, 13);
            this.lblTimeDelay.TabIndex = 0;
            this.lblTimeDelay.Text = "Delay:";
            // 
            // DelayTimeMM
            // 
            this.DelayTimeMM.Location = new System.Drawing.Point(60, 5);
            this.DelayTimeMM.Maximum = new decimal(new int[] { 59, 0, 0, 0});
            this.DelayTimeMM.Minimum = new decimal(new int[] { 0, 0, 0, 0});
            this.DelayTimeMM.Name = "DelayTimeMM";
            this.DelayTimeMM.Size = new System.Drawing.Size(45, 20);
            this.DelayTimeMM.TabIndex = 1;
            this.DelayTimeMM.Value = new decimal(new int[] { 0, 0, 0, 0});
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(110, 8);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(25, 13);
            this.label6.TabIndex = 2;
            this.label6.Text = "min";
            // 
            // DelayTimeSS
            // 
            this.DelayTimeSS.Location = new System.Drawing.Point(145, 5);
            this.DelayTimeSS.Maximum = new decimal(new int[] { 59, 0, 0, 0});
            this.DelayTimeSS.Minimum = new decimal(new int[] { 0, 0, 0, 0});
            this.DelayTimeSS.Name = "DelayTimeSS";
            this.DelayTimeSS.Size = new System.Drawing.Size(45, 20);
            this.DelayTimeSS.TabIndex = 3;
            this.DelayTimeSS.Value = new decimal(new int[] { 0, 0, 0, 0});
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(195, 8);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(25, 13);
            this.label12.TabIndex = 4;
            this.label12.Text = "sec";
            // 
            // DelayTimeMS
            // 
            this.DelayTimeMS.Location = new System.Drawing.Point(230, 5);
            this.DelayTimeMS.Maximum = new decimal(new int[] { 99, 0, 0, 0});
            this.DelayTimeMS.Minimum = new decimal(new int[] { 0, 0, 0, 0});
            this.DelayTimeMS.Name = "DelayTimeMS";
            this.DelayTimeMS.Size = new System.Drawing.Size(45, 20);
            this.DelayTimeMS.TabIndex = 5;
            this.DelayTimeMS.Value = new decimal(new int[] { 0, 0, 0, 0});
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(280, 8);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(67, 13);
            this.label13.TabIndex = 6;
            this.label13.Text = "1/100 sec";
            // 
            // btnDelayConfigAdd
            // 
            this.btnDelayConfigAdd.Location = new System.Drawing.Point(620, 3);
            this.btnDelayConfigAdd.Name = "btnDelayConfigAdd";
            this.btnDelayConfigAdd.Size = new System.Drawing.Size(75, 23);
            this.btnDelayConfigAdd.TabIndex = 7;
            this.btnDelayConfigAdd.Tag = "3";
            this.btnDelayConfigAdd.Text = "Add";
            this.btnDelayConfigAdd.UseVisualStyleBackColor = true;
            this.btnDelayConfigAdd.Click += new System.EventHandler(this.ConfigAdd_Click);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(5, 8);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(53, 13);
            this.label8.TabIndex = 0;
            this.label8.Text = "Output:";
            // 
            // cboOutputChannelConfig
            // 
            this.cboOutputChannelConfig.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboOutputChannelConfig.FormattingEnabled = true;
            this.cboOutputChannelConfig.Location = new System.Drawing.Point(65, 5);
            this.cboOutputChannelConfig.Name = "cboOutputChannelConfig";
            this.cboOutputChannelConfig.Size = new System.Drawing.Size(120, 21);
            this.cboOutputChannelConfig.TabIndex = 1;
            this.cboOutputChannelConfig.SelectedIndexChanged += new System.EventHandler(this.cboOutputChannelConfig_SelectedIndexChanged);
            // 
            // btnOutputConfigAdd
            // 
            this.btnOutputConfigAdd.Location = new System.Drawing.Point(620, 3);
            this.btnOutputConfigAdd.Name = "btnOutputConfigAdd";
            this.btnOutputConfigAdd.Size = new System.Drawing.Size(75, 23);
            this.btnOutputConfigAdd.TabIndex = 2;
            this.btnOutputConfigAdd.Tag = "4";
            this.btnOutputConfigAdd.Text = "Add";
            this.btnOutputConfigAdd.UseVisualStyleBackColor = true;
            this.btnOutputConfigAdd.Click += new System.EventHandler(this.ConfigAdd_Click);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(5, 8);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(53, 13);
            this.label7.TabIndex = 0;
            this.label7.Text = "Output:";
            // 
            // cboPulseChannelConfig
            // 
            this.cboPulseChannelConfig.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboPulseChannelConfig.FormattingEnabled = true;
            this.cboPulseChannelConfig.Location = new System.Drawing.Point(65, 5);
            this.cboPulseChannelConfig.Name = "cboPulseChannelConfig";
            this.cboPulseChannelConfig.Size = new System.Drawing.Size(100, 21);
            this.cboPulseChannelConfig.TabIndex = 1;
            this.cboPulseChannelConfig.SelectedIndexChanged += new System.EventHandler(this.cboPulseChannelConfig_SelectedIndexChanged);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(175, 8);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(53, 13);
            this.label9.TabIndex = 2;
            this.label9.Text = "Pulses:";
            // 
            // numPulse
            // 
            this.numPulse.Location = new System.Drawing.Point(225, 5);
            this.numPulse.Maximum = new decimal(new int[] { 255, 0, 0, 0});
            this.numPulse.Minimum = new decimal(new int[] { 1, 0, 0, 0});
            this.numPulse.Name = "numPulse";
            this.numPulse.Size = new System.Drawing.Size(50, 20);
            this.numPulse.TabIndex = 3;
            this.numPulse.Value = new decimal(new int[] { 1, 0, 0, 0});
            this.numPulse.ValueChanged += new System.EventHandler(this.numPulse_ValueChanged);
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(285, 8);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(60, 13);
            this.label11.TabIndex = 4;
            this.label11.Text = "On Time:";
            // 
            // numPulseOn
            // 
            this.numPulseOn.Location = new System.Drawing.Point(345, 5);
            this.numPulseOn.Maximum = new decimal(new int[] { 255, 0, 0, 0});
            this.numPulseOn.Minimum = new decimal(new int[] { 1, 0, 0, 0});
            this.numPulseOn.Name = "numPulseOn";
            this.numPulseOn.Size = new System.Drawing.Size(50, 20);
            this.numPulseOn.TabIndex = 5;
            this.numPulseOn.Value = new decimal(new int[] { 1, 0, 0, 0});
            // 
            // lblPulseOff
            // 
            this.lblPulseOff.AutoSize = true;
            this.lblPulseOff.Location = new System.Drawing.Point(405, 8);
            this.lblPulseOff.Name = "lblPulseOff";
            this.lblPulseOff.Size = new System.Drawing.Size(67, 13);
            this.lblPulseOff.TabIndex = 6;
            this.lblPulseOff.Text = "Off Time:";
            this.lblPulseOff.Visible = false;
            // 
            // numPulseOff
            // 
            this.numPulseOff.Location = new System.Drawing.Point(465, 5);
            this.numPulseOff.Maximum = new decimal(new int[] { 255, 0, 0, 0});
            this.numPulseOff.Minimum = new decimal(new int[] { 1, 0, 0, 0});
            this.numPulseOff.Name = "numPulseOff";
            this.numPulseOff.Size = new System.Drawing.Size(50, 20);
            this.numPulseOff.TabIndex = 7;
            this.numPulseOff.Value = new decimal(new int[] { 1, 0, 0, 0});
            this.numPulseOff.Visible = false;
            // 
            // btnPulseConfigAdd
            // 
            this.btnPulseConfigAdd.Location = new System.Drawing.Point(620, 3);
            this.btnPulseConfigAdd.Name = "btnPulseConfigAdd";
            this.btnPulseConfigAdd.Size = new System.Drawing.Size(75, 23);
            this.btnPulseConfigAdd.TabIndex = 8;
            this.btnPulseConfigAdd.Tag = "5";
            this.btnPulseConfigAdd.Text = "Add";
            this.btnPulseConfigAdd.UseVisualStyleBackColor = true;
            this.btnPulseConfigAdd.Click += new System.EventHandler(this.ConfigAdd_Click);
            // 
            // rtbConfig
            // 
            this.rtbConfig.Location = new System.Drawing.Point(10, 205);
            this.rtbConfig.Name = "rtbConfig";
            this.rtbConfig.Size = new System.Drawing.Size(640, 150);
            this.rtbConfig.TabIndex = 6;
            this.rtbConfig.Text = "";
            // 
            // btnSerialConfigClear
            // 
            this.btnSerialConfigClear.Location = new System.Drawing.Point(660, 205);
            this.btnSerialConfigClear.Name = "btnSerialConfigClear";
            this.btnSerialConfigClear.Size = new System.Drawing.Size(80, 23);
            this.btnSerialConfigClear.TabIndex = 7;
            this.btnSerialConfigClear.Text = "Clear";
            this.btnSerialConfigClear.UseVisualStyleBackColor = true;
            this.btnSerialConfigClear.Click += new System.EventHandler(this.btnSerialConfigClear_Click);
            // 
            // lblBaudConfig
            // 
            this.lblBaudConfig.AutoSize = true;
            this.lblBaudConfig.Location = new System.Drawing.Point(10, 375);
            this.lblBaudConfig.Name = "lblBaudConfig";
            this.lblBaudConfig.Size = new System.Drawing.Size(74, 13);
            this.lblBaudConfig.TabIndex = 8;
            this.lblBaudConfig.Text = "Baud Rate:";
            // 
            // cboBaudConfig
            // 
            this.cboBaudConfig.Items.AddRange(new object[] {
            "600",
            "1200",
            "2400",
            "4800",
            "9600",
            "19200",
            "38400",
            "57600"});
            this.cboBaudConfig.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboBaudConfig.FormattingEnabled = true;
            this.cboBaudConfig.Location = new System.Drawing.Point(85, 372);
            this.cboBaudConfig.Name = "cboBaudConfig";
            this.cboBaudConfig.Size = new System.Drawing.Size(90, 21);
            this.cboBaudConfig.TabIndex = 9;
            // 
            // lblParityConfig
            // 
            this.lblParityConfig.AutoSize = true;
            this.lblParityConfig.Location = new System.Drawing.Point(190, 375);
            this.lblParityConfig.Name = "lblParityConfig";
            this.lblParityConfig.Size = new System.Drawing.Size(53, 13);
            this.lblParityConfig.TabIndex = 10;
            this.lblParityConfig.Text = "Parity:";
            // 
            // cboParityConfig
            // 
            this.cboParityConfig.Items.AddRange(new object[] {
            "None",
            "Odd",
            "Even"});
            this.cboParityConfig.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboParityConfig.FormattingEnabled = true;
            this.cboParityConfig.Location = new System.Drawing.Point(240, 372);
            this.cboParityConfig.Name = "cboParityConfig";
            this.cboParityConfig.Size = new System.Drawing.Size(80, 21);
            this.cboParityConfig.TabIndex = 11;
            // 
            // lblModeConfig
            // 
            this.lblModeConfig.AutoSize = true;
            this.lblModeConfig.Location = new System.Drawing.Point(335, 375);
            this.lblModeConfig.Name = "lblModeConfig";
            this.lblModeConfig.Size = new System.Drawing.Size(39, 13);
            this.lblModeConfig.TabIndex = 12;
            this.lblModeConfig.Text = "Mode:";
            // 
            // cboModeConfig
            // 
            this.cboModeConfig.Items.AddRange(new object[] {
            "Text",
            "Hex"});
            this.cboModeConfig.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboModeConfig.FormattingEnabled = true;
            this.cboModeConfig.Location = new System.Drawing.Point(380, 372);
            this.cboModeConfig.Name = "cboModeConfig";
            this.cboModeConfig.Size = new System.Drawing.Size(70, 21);
            this.cboModeConfig.TabIndex = 13;
            // 
            // lblCharDelay
            // 
            this.lblCharDelay.AutoSize = true;
            this.lblCharDelay.Location = new System.Drawing.Point(465, 375);
            this.lblCharDelay.Name = "lblCharDelay";
            this.lblCharDelay.Size = new System.Drawing.Size(88, 13);
            this.lblCharDelay.TabIndex = 14;
            this.lblCharDelay.Text = "Char. Delay:";
            // 
            // numCharDelay
            // 
            this.numCharDelay.Location = new System.Drawing.Point(545, 372);
            this.numCharDelay.Maximum = new decimal(new int[] { 255, 0, 0, 0});
            this.numCharDelay.Minimum = new decimal(new int[] { 0, 0, 0, 0});
            this.numCharDelay.Name = "numCharDelay";
            this.numCharDelay.Size = new System.Drawing.Size(55, 20);
            this.numCharDelay.TabIndex = 15;
            this.numCharDelay.Value = new decimal(new int[] { 1, 0, 0, 0});
            this.numCharDelay.ValueChanged += new System.EventHandler(this.numCharDelay_ValueChanged);
            // 
            // btnSerialUpload
            // 
            this.btnSerialUpload.Location = new System.Drawing.Point(560, 410);
            this.btnSerialUpload.Name = "btnSerialUpload";
            this.btnSerialUpload.Size = new System.Drawing.Size(85, 23);
            this.btnSerialUpload.TabIndex = 16;
            this.btnSerialUpload.Text = "Upload";
            this.btnSerialUpload.UseVisualStyleBackColor = true;
            this.btnSerialUpload.Click += new System.EventHandler(this.btnSerialUpload_Click);
            this.btnSerialUpload.MouseHover += new System.EventHandler(this.btnSerialUpload_MouseHover);
            // 
            // btnSerialDownload
            // 
            this.btnSerialDownload.Location = new System.Drawing.Point(655, 410);
            this.btnSerialDownload.Name = "btnSerialDownload";
            this.btnSerialDownload.Size = new System.Drawing.Size(85, 23);
            this.btnSerialDownload.TabIndex = 17;
            this.btnSerialDownload.Text = "Download";
            this.btnSerialDownload.UseVisualStyleBackColor = true;
            this.btnSerialDownload.Click += new System.EventHandler(this.btnSerialDownload_Click);
            this.btnSerialDownload.MouseHover += new System.EventHandler(this.btnSerialDownload_MouseHover);
            // 
            // grpBoxCYVEDORInfo
            // 
            this.grpBoxCYVEDORInfo.Controls.Add(this.label21);
            this.grpBoxCYVEDORInfo.Controls.Add(this.txtUnitAddress);
            this.grpBoxCYVEDORInfo.Controls.Add(this.label69);
            this.grpBoxCYVEDORInfo.Controls.Add(this.txtBoxFirmware);
            this.grpBoxCYVEDORInfo.Location = new System.Drawing.Point(10, 10);
            this.grpBoxCYVEDORInfo.Name = "grpBoxCYVEDORInfo";
            this.grpBoxCYVEDORInfo.Size = new System.Drawing.Size(250, 80);
            this.grpBoxCYVEDORInfo.TabIndex = 0;
            this.grpBoxCYVEDORInfo.TabStop = false;
            this.grpBoxCYVEDORInfo.Text = "Unit";
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(10, 25);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(95, 13);
            this.label21.TabIndex = 0;
            this.label21.Text = "Unit Address:";
            // 
            // txtUnitAddress
            // 
            this.txtUnitAddress.Location = new System.Drawing.Point(110, 22);
            this.txtUnitAddress.MaxLength = 2;
            this.txtUnitAddress.Name = "txtUnitAddress";
            this.txtUnitAddress.Size = new System.Drawing.Size(40, 20);
            this.txtUnitAddress.TabIndex = 1;
            this.txtUnitAddress.TextChanged += new System.EventHandler(this.txtUnitAddress_TextChanged);
            this.txtUnitAddress.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtUnitAddress_KeyPress);
            // 
            // label69
            // 
            this.label69.AutoSize = true;
            this.label69.Location = new System.Drawing.Point(10, 52);
            this.label69.Name = "label69";
            this.label69.Size = new System.Drawing.Size(67, 13);
            this.label69.TabIndex = 2;
            this.label69.Text = "Firmware:";
            // 
            // txtBoxFirmware
            // 
            this.txtBoxFirmware.Location = new System.Drawing.Point(110, 49);
            this.txtBoxFirmware.Name = "txtBoxFirmware";
            this.txtBoxFirmware.ReadOnly = true;
            this.txtBoxFirmware.Size = new System.Drawing.Size(40, 20);
            this.txtBoxFirmware.TabIndex = 3;
            // 
            // grpBoxRtsCtsConfig
            // 
            this.grpBoxRtsCtsConfig.Controls.Add(this.radBtnFlowControl);
            this.grpBoxRtsCtsConfig.Controls.Add(this.radBtnRtsOutCtsIn);
            this.grpBoxRtsCtsConfig.Location = new System.Drawing.Point(270, 10);
            this.grpBoxRtsCtsConfig.Name = "grpBoxRtsCtsConfig";
            this.grpBoxRtsCtsConfig.Size = new System.Drawing.Size(230, 80);
            this.grpBoxRtsCtsConfig.TabIndex = 1;
            this.grpBoxRtsCtsConfig.TabStop = false;
            this.grpBoxRtsCtsConfig.Text = "RTS / CTS";
            // 
            // radBtnFlowControl
            // 
            this.radBtnFlowControl.AutoSize = true;
            this.radBtnFlowControl.Location = new System.Drawing.Point(10, 22);
            this.radBtnFlowControl.Name = "radBtnFlowControl";
            this.radBtnFlowControl.Size = new System.Drawing.Size(150, 17);
            this.radBtnFlowControl.TabIndex = 0;
            this.radBtnFlowControl.Text = "Hardware Flow Control";
            this.radBtnFlowControl.UseVisualStyleBackColor = true;
            // 
            // radBtnRtsOutCtsIn
            // 
            this.radBtnRtsOutCtsIn.AutoSize = true;
            this.radBtnRtsOutCtsIn.Location = new System.Drawing.Point(10, 47);
            this.radBtnRtsOutCtsIn.Name = "radBtnRtsOutCtsIn";
            this.radBtnRtsOutCtsIn.Size = new System.Drawing.Size(150, 17);
            this.radBtnRtsOutCtsIn.TabIndex = 1;
            this.radBtnRtsOutCtsIn.Text = "RTS Output / CTS Input";
            this.radBtnRtsOutCtsIn.UseVisualStyleBackColor = true;
            this.radBtnRtsOutCtsIn.CheckedChanged += new System.EventHandler(this.radBtnRtsOutCtsIn_CheckedChanged);
            // 
            // grpBoxIOConfig
            // 
            this.grpBoxIOConfig.Controls.Add(this.label63);
            this.grpBoxIOConfig.Controls.Add(this.label64);
            this.grpBoxIOConfig.Controls.Add(this.label65);
            this.grpBoxIOConfig.Controls.Add(this.label66);
            this.grpBoxIOConfig.Controls.Add(this.label60);
            this.grpBoxIOConfig.Controls.Add(this.label61);
            this.grpBoxIOConfig.Controls.Add(this.label62);
            this.grpBoxIOConfig.Controls.Add(this.panelIOConfig1);
            this.grpBoxIOConfig.Controls.Add(this.panelIOConfig2);
            this.grpBoxIOConfig.Controls.Add(this.panelIOConfig3);
            this.grpBoxIOConfig.Controls.Add(this.panelIOConfig4);
            this.grpBoxIOConfig.Location = new System.Drawing.Point(10, 100);
            this.grpBoxIOConfig.Name = "grpBoxIOConfig";
            this.grpBoxIOConfig.Size = new System.Drawing.Size(240, 125);
            this.grpBoxIOConfig.TabIndex = 2;
            this.grpBoxIOConfig.TabStop = false;
            this.grpBoxIOConfig.Text = "I/O Lines";
            this.grpBoxIOConfig.Paint += new System.Windows.Forms.PaintEventHandler(this.grpBoxIOConfig_Paint);
            // 
            // label63
            // 
            this.label63.AutoSize = true;
            this.label63.Location = new System.Drawing.Point(111, 20);
            this.label63.Name = "label63";
            this.label63.Size = new System.Drawing.Size(11, 13);
            this.label63.TabIndex = 0;
            this.label63.Text = "1";
            // 
            // label64
            // 
            this.label64.AutoSize = true;
            this.label64.Location = new System.Drawing.Point(143, 20);
            this.label64.Name = "label64";
            this.label64.Size = new System.Drawing.Size(11, 13);
            this.label64.TabIndex = 1;
            this.label64.Text = "2";
            // 
            // label65
            // 
            this.label65.AutoSize = true;
            this.label65.Location = new System.Drawing.Point(175, 20);
            this.label65.Name = "label65";
            this.label65.Size = new System.Drawing.Size(11, 13);
            this.label65.TabIndex = 2;
            this.label65.Text = "3";
            // 
            // label66
            // 
            this.label66.AutoSize = true;
            this.label66.Location = new System.Drawing.Point(207, 20);
            this.label66.Name = "label66";
            this.label66.Size = new System.Drawing.Size(11, 13);
            this.label66.TabIndex = 3;
            this.label66.Text = "4";
            // 
            // label60
            // 
            this.label60.AutoSize = true;
            this.label60.Location = new System.Drawing.Point(6, 45);
            this.label60.Name = "label60";
            this.label60.Size = new System.Drawing.Size(95, 13);
            this.label60.TabIndex = 4;
            this.label60.Text = "Contact Input";
            // 
            // label61
            // 
            this.label61.AutoSize = true;
            this.label61.Location = new System.Drawing.Point(6, 70);
            this.label61.Name = "label61";
            this.label61.Size = new System.Drawing.Size(95, 13);
            this.label61.TabIndex = 5;
            this.label61.Text = "Powered Input";
            // 
            // label62
            // 
            this.label62.AutoSize = true;
            this.label62.Location = new System.Drawing.Point(6, 96);
            this.label62.Name = "label62";
            this.label62.Size = new System.Drawing.Size(46, 13);
            this.label62.TabIndex = 6;
            this.label62.Text = "Output";
            // 
            // panelIOConfig1
            // 
            this.panelIOConfig1.Controls.Add(this.radBtnInContact1);
            this.panelIOConfig1.Controls.Add(this.radBtnInPower1);
            this.panelIOConfig1.Controls.Add(this.radBtnOut1);
            this.panelIOConfig1.Location = new System.Drawing.Point(107, 41);
            this.panelIOConfig1.Name = "panelIOConfig1";
            this.panelIOConfig1.Size = new System.Drawing.Size(18, 75);
            this.panelIOConfig1.TabIndex = 7;
            this.panelIOConfig1.Paint += new System.Windows.Forms.PaintEventHandler(this.panelIOConfig1_Paint);
            // 
            // radBtnInContact1
            // 
            this.radBtnInContact1.AutoSize = true;
            this.radBtnInContact1.Location = new System.Drawing.Point(2, 3);
            this.radBtnInContact1.Name = "radBtnInContact1";
            this.radBtnInContact1.Size = new System.Drawing.Size(14, 17);
            this.radBtnInContact1.TabIndex = 0;
            this.radBtnInContact1.Tag = "1";
            this.radBtnInContact1.Text = "";
            this.radBtnInContact1.UseVisualStyleBackColor = true;
            this.radBtnInContact1.Click += new System.EventHandler(this.ConfigureIOLine1_Click);
            // 
            // radBtnInPower1
            // 
            this.radBtnInPower1.AutoSize = true;
            this.radBtnInPower1.Location = new System.Drawing.Point(2, 28);
            this.radBtnInPower1.Name = "radBtnInPower1";
            this.radBtnInPower1.Size = new System.Drawing.Size(14, 17);
            this.radBtnInPower1.TabIndex = 1;
            this.radBtnInPower1.Tag = "2";
            this.radBtnInPower1.Text = "";
            this.radBtnInPower1.UseVisualStyleBackColor = true;
            this.radBtnInPower1.Click += new System.EventHandler(this.ConfigureIOLine1_Click);
            // 
            // radBtnOut1
            // 
            this.radBtnOut1.AutoSize = true;
            this.radBtnOut1.Location = new System.Drawing.Point(2, 53);
            this.radBtnOut1.Name = "radBtnOut1";
            this.radBtnOut1.Size = new System.Drawing.Size(14, 17);
            this.radBtnOut1.TabIndex = 2;
            this.radBtnOut1.Tag = "3";
            this.radBtnOut1.Text = "";
            this.radBtnOut1.UseVisualStyleBackColor = true;
            this.radBtnOut1.Click += new System.EventHandler(this.ConfigureIOLine1_Click);
            // 
            // panelIOConfig2
            // 
            this.panelIOConfig2.Controls.Add(this.radBtnInContact2);
            this.panelIOConfig2.Controls.Add(this.radBtnInPower2);
            this.panelIOConfig2.Controls.Add(this.radBtnOut2);
            this.panelIOConfig2.Location = new System.Drawing.Point(139, 41);
            this.panelIOConfig2.Name = "panelIOConfig2";
            this.panelIOConfig2.Size = new System.Drawing.Size(18, 75);
            this.panelIOConfig2.TabIndex = 8;
            this.panelIOConfig2.Paint += new System.Windows.Forms.PaintEventHandler(this.panelIOConfig2_Paint);
            // 
            // radBtnInContact2
            // 
            this.radBtnInContact2.AutoSize = true;
            this.radBtnInContact2.Location = new System.Drawing.Point(2, 3);
            this.radBtnInContact2.Name = "radBtnInContact2";
            this.radBtnInContact2.Size = new System.Drawing.Size(14, 17);
            this.radBtnInContact2.TabIndex = 0;
            this.radBtnInContact2.Tag = "1";
            this.radBtnInContact2.Text = "";
            this.radBtnInContact2.UseVisualStyleBackColor = true;
            this.radBtnInContact2.Click += new System.EventHandler(this.ConfigureIOLine2_Click);
            // 
            // radBtnInPower2
            // 
            this.radBtnInPower2.AutoSize = true;
            this.radBtnInPower2.Location = new System.Drawing.Point(2, 28);
            this.radBtnInPower2.Name = "radBtnInPower2";
            this.radBtnInPower2.Size = new System.Drawing.Size(14, 17);
            this.radBtnInPower2.TabIndex = 1;
            this.radBtnInPower2.Tag = "2";
            this.radBtnInPower2.Text = "";
            this.radBtnInPower2.UseVisualStyleBackColor = true;
            this.radBtnInPower2.Click += new System.EventHandler(this.ConfigureIOLine2_Click);
            // 
            // radBtnOut2
            // 
            this.radBtnOut2.AutoSize = true;
            this.radBtnOut2.Location = new System.Drawing.Point(2, 53);
            this.radBtnOut2.Name = "radBtnOut2";
            this.radBtnOut2.Size = new System.Drawing.Size(14, 17);
            this.radBtnOut2.TabIndex = 2;
            this.radBtnOut2.Tag = "3";
            this.radBtnOut2.Text = "";
            this.radBtnOut2.UseVisualStyleBackColor = true;
            this.radBtnOut2.Click += new System.EventHandler(this.ConfigureIOLine2_Click);
            // 
            // panelIOConfig3
            // 
            this.panelIOConfig3.Controls.Add(this.radBtnInContact3);
            this.panelIOConfig3.Controls.Add(this.radBtnInPower3);
            this.panelIOConfig3.Controls.Add(this.radBtnOut3);
            this.panelIOConfig3.Location = new System.Drawing.Point(171, 41);
            this.panelIOConfig3.Name = "panelIOConfig3";
            this.panelIOConfig3.Size = new System.Drawing.Size(18, 75);
            this.panelIOConfig3.TabIndex = 9;
            this.panelIOConfig3.Paint += new System.Windows.Forms.PaintEventHandler(this.panelIOConfig3_Paint);
            // 
            // radBtnInContact3
            // 
            this.radBtnInContact3.AutoSize = true;
            this.radBtnInContact3.Location = new System.Drawing.Point(2, 3);
            this.radBtnInContact3.Name = "radBtnInContact3";
            this.radBtnInContact3.Size = new System.Drawing.Size(14, 17);
            this.radBtnInContact3.TabIndex = 0;
            this.radBtnInContact3.Tag = "1";
            this.radBtnInContact3.Text = "";
            this.radBtnInContact3.UseVisualStyleBackColor = true;
            this.radBtnInContact3.Click += new System.EventHandler(this.ConfigureIOLine3_Click);
            // 
            // radBtnInPower3
            // 
            this.radBtnInPower3.AutoSize = true;
            this.radBtnInPower3.Location = new System.Drawing.Point(2, 28);
            this.radBtnInPower3.Name = "radBtnInPower3";
            this.radBtnInPower3.Size = new System.Drawing.Size(14, 17);
            this.radBtnInPower3.TabIndex = 1;
            this.radBtnInPower3.Tag = "2";
            this.radBtnInPower3.Text = "";
            this.radBtnInPower3.UseVisualStyleBackColor = true;
            this.radBtnInPower3.Click += new System.EventHandler(this.ConfigureIOLine3_Click);
            // 
            // radBtnOut3
            // 
            this.radBtnOut3.AutoSize = true;
            this.radBtnOut3.Location = new System.Drawing.Point(2, 53);
            this.radBtnOut3.Name = "radBtnOut3";
            this.radBtnOut3.Size = new System.Drawing.Size(14, 17);
            this.radBtnOut3.TabIndex = 2;
            this.radBtnOut3.Tag = "3";
            this.radBtnOut3.Text = "";
            this.radBtnOut3.UseVisualStyleBackColor = true;
            this.radBtnOut3.Click += new System.EventHandler(this.ConfigureIOLine3_Click);
            // 
            // panelIOConfig4
            // 
            this.panelIOConfig4.Controls.Add(this.radBtnInContact4);
            this.panelIOConfig4.Controls.Add(this.radBtnInPower4);
            this.panelIOConfig4.Controls.Add(this.radBtnOut4);
            this.panelIOConfig4.Location = new System.Drawing.Point(203, 41);
            this.panelIOConfig4.Name = "panelIOConfig4";
            this.panelIOConfig4.Size = new System.Drawing.Size(18, 75);
            this.panelIOConfig4.TabIndex = 10;
            this.panelIOConfig4.Paint += new System.Windows.Forms.PaintEventHandler(this.panelIOConfig4_Paint);
            // 
            // radBtnInContact4
            // 
            this.radBtnInContact4.AutoSize = true;
            this.radBtnInContact4.Location = new System.Drawing.Point(2, 3);
            this.radBtnInContact4.Name = "radBtnInContact4";
            this.radBtnInContact4.Size = new System.Drawing.Size(14, 17);
            this.radBtnInContact4.TabIndex = 0;
            this.radBtnInContact4.Tag = "1";
            this.radBtnInContact4.Text = "";
            this.radBtnInContact4.UseVisualStyleBackColor = true;
            this.radBtnInContact4.Click += new System.EventHandler(this.ConfigureIOLine4_Click);
            // 
            // radBtnInPower4
            // 
            this.radBtnInPower4.AutoSize = true;
            this.radBtnInPower4.Location = new System.Drawing.Point(2, 28);
            this.radBtnInPower4.Name = "radBtnInPower4";
            this.radBtnInPower4.Size = new System.Drawing.Size(14, 17);
            this.radBtnInPower4.TabIndex = 1;
            this.radBtnInPower4.Tag = "2";
            this.radBtnInPower4.Text = "";
            this.radBtnInPower4.UseVisualStyleBackColor = true;
            this.radBtnInPower4.Click += new System.EventHandler(this.ConfigureIOLine4_Click);
            // 
            // radBtnOut4
            // 
            this.radBtnOut4.AutoSize = true;
            this.radBtnOut4.Location = new System.Drawing.Point(2, 53);
            this.radBtnOut4.Name = "radBtnOut4";
            this.radBtnOut4.Size = new System.Drawing.Size(14, 17);
            this.radBtnOut4.TabIndex = 2;
            this.radBtnOut4.Tag = "3";
            this.radBtnOut4.Text = "";
            this.radBtnOut4.UseVisualStyleBackColor = true;
            this.radBtnOut4.Click += new System.EventHandler(this.ConfigureIOLine4_Click);
            // 
            // btnIOProgram
            // 
            this.btnIOProgram.Location = new System.Drawing.Point(10, 235);
            this.btnIOProgram.Name = "btnIOProgram";
            this.btnIOProgram.Size = new System.Drawing.Size(85, 23);
            this.btnIOProgram.TabIndex = 3;
            this.btnIOProgram.Text = "Upload";
            this.btnIOProgram.UseVisualStyleBackColor = true;
            this.btnIOProgram.Click += new System.EventHandler(this.btnIOProgram_Click);
            // 
            // btnIODownload
            // 
            this.btnIODownload.Location = new System.Drawing.Point(105, 235);
            this.btnIODownload.Name = "btnIODownload";
            this.btnIODownload.Size = new System.Drawing.Size(85, 23);
            this.btnIODownload.TabIndex = 4;
            this.btnIODownload.Text = "Download";
            this.btnIODownload.UseVisualStyleBackColor = true;
            this.btnIODownload.Click += new System.EventHandler(this.btnIODownload_Click);
            // 
            // grpBoxIOControl
            // 
            this.grpBoxIOControl.Controls.Add(this.label23);
            this.grpBoxIOControl.Controls.Add(this.label24);
            this.grpBoxIOControl.Controls.Add(this.btnOutput1);
            this.grpBoxIOControl.Controls.Add(this.picBoxOutput1);
            this.grpBoxIOControl.Controls.Add(this.btnOutput2);
            this.grpBoxIOControl.Controls.Add(this.picBoxOutput2);
            this.grpBoxIOControl.Controls.Add(this.btnOutput3);
            this.grpBoxIOControl.Controls.Add(this.picBoxOutput3);
            this.grpBoxIOControl.Controls.Add(this.btnOutput4);
            this.grpBoxIOControl.Controls.Add(this.picBoxOutput4);
            this.grpBoxIOControl.Location = new System.Drawing.Point(270, 100);
            this.grpBoxIOControl.Name = "grpBoxIOControl";
            this.grpBoxIOControl.Size = new System.Drawing.Size(240, 70);
            this.grpBoxIOControl.TabIndex = 5;
            this.grpBoxIOControl.TabStop = false;
            this.grpBoxIOControl.Text = "Outputs";
            this.grpBoxIOControl.Paint += new System.Windows.Forms.PaintEventHandler(this.grpBoxIOControl_Paint);
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(6, 18);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(46, 13);
            this.label23.TabIndex = 0;
            this.label23.Text = "Switch";
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(6, 45);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(39, 13);
            this.label24.TabIndex = 1;
            this.label24.Text = "State";
            // 
            // btnOutput1
            // 
            this.btnOutput1.Location = new System.Drawing.Point(103, 12);
            this.btnOutput1.Name = "btnOutput1";
            this.btnOutput1.Size = new System.Drawing.Size(27, 23);
            this.btnOutput1.TabIndex = 2;
            this.btnOutput1.Text = "1";
            this.btnOutput1.UseVisualStyleBackColor = true;
            this.btnOutput1.Click += new System.EventHandler(this.btnOutput_Click);
            // 
            // picBoxOutput1
            // 
            this.picBoxOutput1.Image = global::HR_4P_Programmer.Properties.Resources.LED_OFF;
            this.picBoxOutput1.Location = new System.Drawing.Point(108, 43);
            this.picBoxOutput1.Name = "picBoxOutput1";
            this.picBoxOutput1.Size = new System.Drawing.Size(16, 16);
            this.picBoxOutput1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picBoxOutput1.TabIndex = 3;
            this.picBoxOutput1.TabStop = false;
            // 
            // btnOutput2
            // 
            this.btnOutput2.Location = new System.Drawing.Point(135, 12);
            this.btnOutput2.Name = "btnOutput2";
            this.btnOutput2.Size = new System.Drawing.Size(27, 23);
            this.btnOutput2.TabIndex = 4;
            this.btnOutput2.Text = "2";
            this.btnOutput2.UseVisualStyleBackColor = true;
            this.btnOutput2.Click += new System.EventHandler(this.btnOutput_Click);
            // 
            // picBoxOutput2
            // 
            this.picBoxOutput2.Image = global::HR_4P_Programmer.Properties.Resources.LED_OFF;
            this.picBoxOutput2.Location = new System.Drawing.Point(140, 43);
            this.picBoxOutput2.Name = "picBoxOutput2";
            this.picBoxOutput2.Size = new System.Drawing.Size(16, 16);
            this.picBoxOutput2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picBoxOutput2.TabIndex = 5;
            this.picBoxOutput2.TabStop = false;
            // 
            // btnOutput3
            // 
            this.btnOutput3.Location = new System.Drawing.Point(167, 12);
            this.btnOutput3.Name = "btnOutput3";
            this.btnOutput3.Size = new System.Drawing.Size(27, 23);
            this.btnOutput3.TabIndex = 6;
            this.btnOutput3.Text = "3";
            this.btnOutput3.UseVisualStyleBackColor = true;
            this.btnOutput3.Click += new System.EventHandler(this.btnOutput_Click);
            // 
            // picBoxOutput3
            // 
            this.picBoxOutput3.Image = global::HR_4P_Programmer.Properties.Resources.LED_OFF;
            this.picBoxOutput3.Location = new System.Drawing.Point(172, 43);
            this.picBoxOutput3.Name = "picBoxOutput3";
            this.picBoxOutput3.Size = new System.Drawing.Size(16, 16);
            this.picBoxOutput3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picBoxOutput3.TabIndex = 7;
            this.picBoxOutput3.TabStop = false;
            // 
            // btnOutput4
            // 
            this.btnOutput4.Location = new System.Drawing.Point(199, 12);
            this.btnOutput4.Name = "btnOutput4";
            this.btnOutput4.Size = new System.Drawing.Size(27, 23);
            this.btnOutput4.TabIndex = 8;
            this.btnOutput4.Text = "4";
            this.btnOutput4.UseVisualStyleBackColor = true;
            this.btnOutput4.Click += new System.EventHandler(this.btnOutput_Click);
            // 
            // picBoxOutput4
            // 
            this.picBoxOutput4.Image = global::HR_4P_Programmer.Properties.Resources.LED_OFF;
            this.picBoxOutput4.Location = new System.Drawing.Point(204, 43);
            this.picBoxOutput4.Name = "picBoxOutput4";
            this.picBoxOutput4.Size = new System.Drawing.Size(16, 16);
            this.picBoxOutput4.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picBoxOutput4.TabIndex = 9;
            this.picBoxOutput4.TabStop = false;
            // 
            // grpBoxIOStatus
            // 
            this.grpBoxIOStatus.Controls.Add(this.btnInputStatus);
            this.grpBoxIOStatus.Controls.Add(this.lblInput1);
            this.grpBoxIOStatus.Controls.Add(this.picBoxInput1);
            this.grpBoxIOStatus.Controls.Add(this.lblInput2);
            this.grpBoxIOStatus.Controls.Add(this.picBoxInput2);
            this.grpBoxIOStatus.Controls.Add(this.lblInput3);
            this.grpBoxIOStatus.Controls.Add(this.picBoxInput3);
            this.grpBoxIOStatus.Controls.Add(this.lblInput4);
            this.grpBoxIOStatus.Controls.Add(this.picBoxInput4);
            this.grpBoxIOStatus.Location = new System.Drawing.Point(270, 180);
            this.grpBoxIOStatus.Name = "grpBoxIOStatus";
            this.grpBoxIOStatus.Size = new System.Drawing.Size(240, 70);
            this.grpBoxIOStatus.TabIndex = 6;
            this.grpBoxIOStatus.TabStop = false;
            this.grpBoxIOStatus.Text = "Inputs";
            this.grpBoxIOStatus.Paint += new System.Windows.Forms.PaintEventHandler(this.grpBoxIOStatus_Paint);
            // 
            // btnInputStatus
            // 
            this.btnInputStatus.Location = new System.Drawing.Point(6, 12);
            this.btnInputStatus.Name = "btnInputStatus";
            this.btnInputStatus.Size = new System.Drawing.Size(85, 23);
            this.btnInputStatus.TabIndex = 0;
            this.btnInputStatus.Text = "Read Inputs";
            this.btnInputStatus.UseVisualStyleBackColor = true;
            this.btnInputStatus.Click += new System.EventHandler(this.btnInputStatus_Click);
            // 
            // lblInput1
            // 
            this.lblInput1.AutoSize = true;
            this.lblInput1.Location = new System.Drawing.Point(111, 18);
            this.lblInput1.Name = "lblInput1";
            this.lblInput1.Size = new System.Drawing.Size(11, 13);
            this.lblInput1.TabIndex = 1;
            this.lblInput1.Text = "1";
            // 
            // picBoxInput1
            // 
            this.picBoxInput1.Image = global::HR_4P_Programmer.Properties.Resources.LED_OFF;
            this.picBoxInput1.Location = new System.Drawing.Point(108, 43);
            this.picBoxInput1.Name = "picBoxInput1";
            this.picBoxInput1.Size = new System.Drawing.Size(16, 16);
            this.picBoxInput1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picBoxInput1.TabIndex = 2;
            this.picBoxInput1.TabStop = false;
            // 
            // lblInput2
            // 
            this.lblInput2.AutoSize = true;
            this.lblInput2.Location = new System.Drawing.Point(143, 18);
            this.lblInput2.Name = "lblInput2";
            this.lblInput2.Size = new System.Drawing.Size(11, 13);
            this.lblInput2.TabIndex = 3;
            this.lblInput2.Text = "2";
            // 
            // picBoxInput2
            // 
            this.picBoxInput2.Image = global::HR_4P_Programmer.Properties.Resources.LED_OFF;
            this.picBoxInput2.Location = new System.Drawing.Point(140, 43);
            this.picBoxInput2.Name = "picBoxInput2";
            this.picBoxInput2.Size = new System.Drawing.Size(16, 16);
            this.picBoxInput2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picBoxInput2.TabIndex = 4;
            this.picBoxInput2.TabStop = false;
            // 
            // lblInput3
            // 
            this.lblInput3.AutoSize = true;
            this.lblInput3.Location = new System.Drawing.Point(175, 18);
            this.lblInput3.Name = "lblInput3";
            this.lblInput3.Size = new System.Drawing.Size(11, 13);
            this.lblInput3.TabIndex = 5;
            this.lblInput3.Text = "3";
            // 
            // picBoxInput3
            // 
            this.picBoxInput3.Image = global::HR_4P_Programmer.Properties.Resources.LED_OFF;
            this.picBoxInput3.Location = new System.Drawing.Point(172, 43);
            this.picBoxInput3.Name = "picBoxInput3";
            this.picBoxInput3.Size = new System.Drawing.Size(16, 16);
            this.picBoxInput3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picBoxInput3.TabIndex = 6;
            this.picBoxInput3.TabStop = false;
            // 
            // lblInput4
            // 
            this.lblInput4.AutoSize = true;
            this.lblInput4.Location = new System.Drawing.Point(207, 18);
            this.lblInput4.Name = "lblInput4";
            this.lblInput4.Size = new System.Drawing.Size(11, 13);
            this.lblInput4.TabIndex = 7;
            this.lblInput4.Text = "4";
            // 
            // picBoxInput4
            // 
            this.picBoxInput4.Image = global::HR_4P_Programmer.Properties.Resources.LED_OFF;
            this.picBoxInput4.Location = new System.Drawing.Point(204, 43);
            this.picBoxInput4.Name = "picBoxInput4";
            this.picBoxInput4.Size = new System.Drawing.Size(16, 16);
            this.picBoxInput4.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picBoxInput4.TabIndex = 8;
            this.picBoxInput4.TabStop = false;
            // 
            // grpBoxRTSCTS
            // 
            this.grpBoxRTSCTS.Controls.Add(this.btnRTS);
            this.grpBoxRTSCTS.Controls.Add(this.btnCTS);
            this.grpBoxRTSCTS.Controls.Add(this.picBoxRTS);
            this.grpBoxRTSCTS.Controls.Add(this.picBoxCTS);
            this.grpBoxRTSCTS.Location = new System.Drawing.Point(520, 100);
            this.grpBoxRTSCTS.Name = "grpBoxRTSCTS";
            this.grpBoxRTSCTS.Size = new System.Drawing.Size(100, 70);
            this.grpBoxRTSCTS.TabIndex = 7;
            this.grpBoxRTSCTS.TabStop = false;
            this.grpBoxRTSCTS.Text = "RTS / CTS";
            this.grpBoxRTSCTS.Paint += new System.Windows.Forms.PaintEventHandler(this.grpBoxRTSCTS_Paint);
            // 
            // btnRTS
            // 
            this.btnRTS.Location = new System.Drawing.Point(5, 12);
            this.btnRTS.Name = "btnRTS";
            this.btnRTS.Size = new System.Drawing.Size(38, 23);
            this.btnRTS.TabIndex = 0;
            this.btnRTS.Text = "RTS";
            this.btnRTS.UseVisualStyleBackColor = true;
            this.btnRTS.Click += new System.EventHandler(this.btnRTS_Click);
            this.btnRTS.MouseHover += new System.EventHandler(this.btnRTS_MouseHover);
            // 
            // btnCTS
            // 
            this.btnCTS.Location = new System.Drawing.Point(52, 12);
            this.btnCTS.Name = "btnCTS";
            this.btnCTS.Size = new System.Drawing.Size(38, 23);
            this.btnCTS.TabIndex = 1;
            this.btnCTS.Text = "CTS";
            this.btnCTS.UseVisualStyleBackColor = true;
            this.btnCTS.Click += new System.EventHandler(this.btnCTS_Click);
            this.btnCTS.MouseHover += new System.EventHandler(this.btnCTS_MouseHover);
            // 
            // picBoxRTS
            // 
            this.picBoxRTS.Image = global::HR_4P_Programmer.Properties.Resources.LED_OFF;
            this.picBoxRTS.Location = new System.Drawing.Point(16, 43);
            this.picBoxRTS.Name = "picBoxRTS";
            this.picBoxRTS.Size = new System.Drawing.Size(16, 16);
            this.picBoxRTS.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picBoxRTS.TabIndex = 2;
            this.picBoxRTS.TabStop = false;
            // 
            // picBoxCTS
            // 
            this.picBoxCTS.Image = global::HR_4P_Programmer.Properties.Resources.LED_OFF;
            this.picBoxCTS.Location = new System.Drawing.Point(63, 43);
            this.picBoxCTS.Name = "picBoxCTS";
            this.picBoxCTS.Size = new System.Drawing.Size(16, 16);
            this.picBoxCTS.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picBoxCTS.TabIndex = 3;
            this.picBoxCTS.TabStop = false;
            // 
            // grpBoxIRConfig
            // 
            this.grpBoxIRConfig.Controls.Add(this.chkBoxIREnabled);
            this.grpBoxIRConfig.Controls.Add(this.radBtnIRInput);
            this.grpBoxIRConfig.Controls.Add(this.radBtnIROutput);
            this.grpBoxIRConfig.Controls.Add(this.btnIRProgram);
            this.grpBoxIRConfig.Controls.Add(this.btnIRDownload);
            this.grpBoxIRConfig.Location = new System.Drawing.Point(10, 10);
            this.grpBoxIRConfig.Name = "grpBoxIRConfig";
            this.grpBoxIRConfig.Size = new System.Drawing.Size(300, 110);
            this.grpBoxIRConfig.TabIndex = 0;
            this.grpBoxIRConfig.TabStop = false;
            this.grpBoxIRConfig.Text = "IR Port";
            // 
            // chkBoxIREnabled
            // 
            this.chkBoxIREnabled.AutoSize = true;
            this.chkBoxIREnabled.Location = new System.Drawing.Point(10, 22);
            this.chkBoxIREnabled.Name = "chkBoxIREnabled";
            this.chkBoxIREnabled.Size = new System.Drawing.Size(70, 17);
            this.chkBoxIREnabled.TabIndex = 0;
            this.chkBoxIREnabled.Text = "Enabled";
            this.chkBoxIREnabled.UseVisualStyleBackColor = true;
            this.chkBoxIREnabled.Click += new System.EventHandler(this.chkBoxIREnabled_Click);
            // 
            // radBtnIRInput
            // 
            this.radBtnIRInput.AutoSize = true;
            this.radBtnIRInput.Location = new System.Drawing.Point(10, 47);
            this.radBtnIRInput.Name = "radBtnIRInput";
            this.radBtnIRInput.Size = new System.Drawing.Size(110, 17);
            this.radBtnIRInput.TabIndex = 1;
            this.radBtnIRInput.Text = "Input (Learn)";
            this.radBtnIRInput.UseVisualStyleBackColor = true;
            this.radBtnIRInput.Click += new System.EventHandler(this.radBtnIRInput_CheckedChanged);
            // 
            // radBtnIROutput
            // 
            this.radBtnIROutput.AutoSize = true;
            this.radBtnIROutput.Location = new System.Drawing.Point(130, 47);
            this.radBtnIROutput.Name = "radBtnIROutput";
            this.radBtnIROutput.Size = new System.Drawing.Size(110, 17);
            this.radBtnIROutput.TabIndex = 2;
            this.radBtnIROutput.Text = "Output (Send)";
            this.radBtnIROutput.UseVisualStyleBackColor = true;
            this.radBtnIROutput.Click += new System.EventHandler(this.radBtnIROutput_CheckedChanged);
            // 
            // btnIRProgram
            // 
            this.btnIRProgram.Location = new System.Drawing.Point(10, 75);
            this.btnIRProgram.Name = "btnIRProgram";
            this.btnIRProgram.Size = new System.Drawing.Size(85, 23);
            this.btnIRProgram.TabIndex = 3;
            this.btnIRProgram.Text = "Upload";
            this.btnIRProgram.UseVisualStyleBackColor = true;
            this.btnIRProgram.Click += new System.EventHandler(this.btnIRProgram_Click);
            // 
            // btnIRDownload
            // 
            this.btnIRDownload.Location = new System.Drawing.Point(105, 75);
            this.btnIRDownload.Name = "btnIRDownload";
            this.btnIRDownload.Size = new System.Drawing.Size(85, 23);
            this.btnIRDownload.TabIndex = 4;
            this.btnIRDownload.Text = "Download";
            this.btnIRDownload.UseVisualStyleBackColor = true;
            this.btnIRDownload.Click += new System.EventHandler(this.btnIRDownload_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.cboIRRecall);
            this.groupBox2.Controls.Add(this.btnIRRecall);
            this.groupBox2.Controls.Add(this.label4);
            this.groupBox2.Controls.Add(this.lblIRAltName);
            this.groupBox2.Location = new System.Drawing.Point(320, 10);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(420, 50);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Recall";
            // 
            // cboIRRecall
            // 
            this.cboIRRecall.Items.AddRange(new object[] {
            "Location 1",
            "Location 2",
            "Location 3",
            "Location 4",
            "Location 5",
            "Location 6",
            "Location 7",
            "Location 8",
            "Location 9",
            "Location 10",
            "Location 11",
            "Location 12",
            "Location 13",
            "Location 14",
            "Location 15",
            "Location 16",
            "Location 17",
            "Location 18",
            "Location 19",
            "Location 20",
            "Location 21",
            "Location 22",
            "Location 23",
            "Location 24",
            "Location 25",
            "Location 26",
            "Location 27",
            "Location 28",
            "Location 29",
            "Location 30",
            "Location 31",
            "Location 32",
            "Test IR Code",
            "All Locations"});
            this.cboIRRecall.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboIRRecall.FormattingEnabled = true;
            this.cboIRRecall.Location = new System.Drawing.Point(10, 18);
            this.cboIRRecall.Name = "cboIRRecall";
            this.cboIRRecall.Size = new System.Drawing.Size(130, 21);
            this.cboIRRecall.TabIndex = 0;
            this.cboIRRecall.SelectedIndexChanged += new System.EventHandler(this.cboIRRecall_SelectedIndexChanged);
            // 
            // btnIRRecall
            // 
            this.btnIRRecall.Location = new System.Drawing.Point(150, 17);
            this.btnIRRecall.Name = "btnIRRecall";
            this.btnIRRecall.Size = new System.Drawing.Size(75, 23);
            this.btnIRRecall.TabIndex = 1;
            this.btnIRRecall.Text = "Recall";
            this.btnIRRecall.UseVisualStyleBackColor = true;
            this.btnIRRecall.Click += new System.EventHandler(this.btnIRRecall_Click);
            this.btnIRRecall.MouseHover += new System.EventHandler(this.btnIRRecall_MouseHover);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(240, 21);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(39, 13);
            this.label4.TabIndex = 2;
            this.label4.Text = "Name:";
            // 
            // lblIRAltName
            // 
            this.lblIRAltName.AutoSize = true;
            this.lblIRAltName.Location = new System.Drawing.Point(285, 21);
            this.lblIRAltName.Name = "lblIRAltName";
            this.lblIRAltName.Size = new System.Drawing.Size(4, 13);
            this.lblIRAltName.TabIndex = 3;
            this.lblIRAltName.Text = "";
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.cboIRStore);
            this.groupBox3.Controls.Add(this.btnIRStore);
            this.groupBox3.Controls.Add(this.label5);
            this.groupBox3.Controls.Add(this.txtAltName);
            this.groupBox3.Location = new System.Drawing.Point(320, 65);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(420, 55);
            this.groupBox3.TabIndex = 2;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Store";
            // 
            // cboIRStore
            // 
            this.cboIRStore.Items.AddRange(new object[] {
            "Location 1",
            "Location 2",
            "Location 3",
            "Location 4",
            "Location 5",
            "Location 6",
            "Location 7",
            "Location 8",
            "Location 9",
            "Location 10",
            "Location 11",
            "Location 12",
            "Location 13",
            "Location 14",
            "Location 15",
            "Location 16",
            "Location 17",
            "Location 18",
            "Location 19",
            "Location 20",
            "Location 21",
            "Location 22",
            "Location 23",
            "Location 24",
            "Location 25",
            "Location 26",
            "Location 27",
            "Location 28",
            "Location 29",
            "Location 30",
            "Location 31",
            "Location 32"});
            this.cboIRStore.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboIRStore.FormattingEnabled = true;
            this.cboIRStore.Location = new System.Drawing.Point(10, 20);
            this.cboIRStore.Name = "cboIRStore";
            this.cboIRStore.Size = new System.Drawing.Size(130, 21);
            this.cboIRStore.TabIndex = 0;
            // 
            // btnIRStore
            // 
            this.btnIRStore.Location = new System.Drawing.Point(150, 19);
            this.btnIRStore.Name = "btnIRStore";
            this.btnIRStore.Size = new System.Drawing.Size(75, 23);
            this.btnIRStore.TabIndex = 1;
            this.btnIRStore.Text = "Store";
            this.btnIRStore.UseVisualStyleBackColor = true;
            this.btnIRStore.Click += new System.EventHandler(this.btnIRStore_Click);
            this.btnIRStore.MouseHover += new System.EventHandler(this.btnIRStore_MouseHover);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(240, 23);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(39, 13);
            this.label5.TabIndex = 2;
            this.label5.Text = "Name:";
            // 
            // txtAltName
            // 
            this.txtAltName.Location = new System.Drawing.Point(285, 20);
            this.txtAltName.MaxLength = 8;
            this.txtAltName.Name = "txtAltName";
            this.txtAltName.Size = new System.Drawing.Size(90, 20);
            this.txtAltName.TabIndex = 3;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.lblTestIRProtocol);
            this.groupBox1.Controls.Add(this.cboIRProtocol);
            this.groupBox1.Controls.Add(this.lblExtIRAddrHB);
            this.groupBox1.Controls.Add(this.txtBoxTestExtIRAddress);
            this.groupBox1.Controls.Add(this.lblTestIRAddress);
            this.groupBox1.Controls.Add(this.txtBoxTestIRAddress);
            this.groupBox1.Controls.Add(this.lblExtIRAddrLB);
            this.groupBox1.Controls.Add(this.lblTestIRCommand);
            this.groupBox1.Controls.Add(this.txtBoxTestIRCommand);
            this.groupBox1.Controls.Add(this.lblTestIRMode);
            this.groupBox1.Controls.Add(this.cboIRMode);
            this.groupBox1.Location = new System.Drawing.Point(10, 130);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(300, 160);
            this.groupBox1.TabIndex = 3;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Test IR Code";
            // 
            // lblTestIRProtocol
            // 
            this.lblTestIRProtocol.AutoSize = true;
            this.lblTestIRProtocol.Location = new System.Drawing.Point(10, 25);
            this.lblTestIRProtocol.Name = "lblTestIRProtocol";
            this.lblTestIRProtocol.Size = new System.Drawing.Size(67, 13);
            this.lblTestIRProtocol.TabIndex = 0;
            this.lblTestIRProtocol.Text = "Protocol:";
            // 
            // cboIRProtocol
            // 
            this.cboIRProtocol.Items.AddRange(new object[] {
            "NEC",
            "Philips",
            "JVC",
            "Panasonic",
            "Sony",
            "Extended NEC",
            "Samsung"});
            this.cboIRProtocol.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboIRProtocol.FormattingEnabled = true;
            this.cboIRProtocol.Location = new System.Drawing.Point(120, 22);
            this.cboIRProtocol.Name = "cboIRProtocol";
            this.cboIRProtocol.Size = new System.Drawing.Size(120, 21);
            this.cboIRProtocol.TabIndex = 1;
            this.cboIRProtocol.SelectedIndexChanged += new System.EventHandler(this.cboIRProtocol_SelectedIndexChanged);
            // 
            // lblExtIRAddrHB
            // 
            this.lblExtIRAddrHB.AutoSize = true;
            this.lblExtIRAddrHB.Location = new System.Drawing.Point(10, 52);
            this.lblExtIRAddrHB.Name = "lblExtIRAddrHB";
            this.lblExtIRAddrHB.Size = new System.Drawing.Size(123, 13);
            this.lblExtIRAddrHB.TabIndex = 2;
            this.lblExtIRAddrHB.Text = "Hi Address (Hex):";
            // 
            // txtBoxTestExtIRAddress
            // 
            this.txtBoxTestExtIRAddress.Location = new System.Drawing.Point(120, 49);
            this.txtBoxTestExtIRAddress.MaxLength = 2;
            this.txtBoxTestExtIRAddress.Name = "txtBoxTestExtIRAddress";
            this.txtBoxTestExtIRAddress.Size = new System.Drawing.Size(30, 20);
            this.txtBoxTestExtIRAddress.TabIndex = 3;
            this.txtBoxTestExtIRAddress.Text = "00";
            this.txtBoxTestExtIRAddress.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtBoxTestIR_KeyPress);
            this.txtBoxTestExtIRAddress.Enter += new System.EventHandler(this.txtBoxIR_EnterLeave);
            this.txtBoxTestExtIRAddress.Leave += new System.EventHandler(this.txtBoxIR_EnterLeave);
            this.txtBoxTestExtIRAddress.MouseClick += new System.Windows.Forms.MouseEventHandler(this.txtBoxMouseClick);
            // 
            // lblTestIRAddress
            // 
            this.lblTestIRAddress.AutoSize = true;
            this.lblTestIRAddress.Location = new System.Drawing.Point(10, 79);
            this.lblTestIRAddress.Name = "lblTestIRAddress";
            this.lblTestIRAddress.Size = new System.Drawing.Size(102, 13);
            this.lblTestIRAddress.TabIndex = 4;
            this.lblTestIRAddress.Text = "Address (Hex):";
            // 
            // txtBoxTestIRAddress
            // 
            this.txtBoxTestIRAddress.Location = new System.Drawing.Point(120, 76);
            this.txtBoxTestIRAddress.MaxLength = 2;
            this.txtBoxTestIRAddress.Name = "txtBoxTestIRAddress";
            this.txtBoxTestIRAddress.Size = new System.Drawing.Size(30, 20);
            this.txtBoxTestIRAddress.TabIndex = 5;
            this.txtBoxTestIRAddress.Text = "00";
            this.txtBoxTestIRAddress.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtBoxTestIR_KeyPress);
            this.txtBoxTestIRAddress.Enter += new System.EventHandler(this.txtBoxIR_EnterLeave);
            this.txtBoxTestIRAddress.Leave += new System.EventHandler(this.txtBoxIR_EnterLeave);
            this.txtBoxTestIRAddress.MouseClick += new System.Windows.Forms.MouseEventHandler(this.txtBoxMouseClick);
            // 
            // lblExtIRAddrLB
            // 
            this.lblExtIRAddrLB.AutoSize = true;
            this.lblExtIRAddrLB.Location = new System.Drawing.Point(160, 79);
            this.lblExtIRAddrLB.Name = "lblExtIRAddrLB";
            this.lblExtIRAddrLB.Size = new System.Drawing.Size(32, 13);
            this.lblExtIRAddrLB.TabIndex = 6;
            this.lblExtIRAddrLB.Text = "(Lo)";
            // 
            // lblTestIRCommand
            // 
            this.lblTestIRCommand.AutoSize = true;
            this.lblTestIRCommand.Location = new System.Drawing.Point(10, 106);
            this.lblTestIRCommand.Name = "lblTestIRCommand";
            this.lblTestIRCommand.Size = new System.Drawing.Size(102, 13);
            this.lblTestIRCommand.TabIndex = 7;
            this.lblTestIRCommand.Text = "Command (Hex):";
            // 
            // txtBoxTestIRCommand
            // 
            this.txtBoxTestIRCommand.Location = new System.Drawing.Point(120, 103);
            this.txtBoxTestIRCommand.MaxLength = 2;
            this.txtBoxTestIRCommand.Name = "txtBoxTestIRCommand";
            this.txtBoxTestIRCommand.Size = new System.Drawing.Size(30, 20);
            this.txtBoxTestIRCommand.TabIndex = 8;
            this.txtBoxTestIRCommand.Text = "00";
            this.txtBoxTestIRCommand.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtBoxTestIR_KeyPress);
            this.txtBoxTestIRCommand.Enter += new System.EventHandler(this.txtBoxIR_EnterLeave);
            this.txtBoxTestIRCommand.Leave += new System.EventHandler(this.txtBoxIR_EnterLeave);
            this.txtBoxTestIRCommand.MouseClick += new System.Windows.Forms.MouseEventHandler(this.txtBoxMouseClick);
            // 
            // lblTestIRMode
            // 
            this.lblTestIRMode.AutoSize = true;
            this.lblTestIRMode.Location = new System.Drawing.Point(10, 133);
            this.lblTestIRMode.Name = "lblTestIRMode";
            this.lblTestIRMode.Size = new System.Drawing.Size(39, 13);
            this.lblTestIRMode.TabIndex = 9;
            this.lblTestIRMode.Text = "Mode:";
            // 
            // cboIRMode
            // 
            this.cboIRMode.Items.AddRange(new object[] {
            "Sony 15-bit",
            "Sony 20-bit",
            "Sony 8-bit",
            "Sony 12-bit"});
            this.cboIRMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboIRMode.FormattingEnabled = true;
            this.cboIRMode.Location = new System.Drawing.Point(120, 130);
            this.cboIRMode.Name = "cboIRMode";
            this.cboIRMode.Size = new System.Drawing.Size(120, 21);
            this.cboIRMode.TabIndex = 10;
            this.cboIRMode.SelectedIndexChanged += new System.EventHandler(this.cboIRMode_SelectedIndexChanged);
            // 
            // grpBoxIRLearn
            // 
            this.grpBoxIRLearn.Controls.Add(this.btnIRLearnSend);
            this.grpBoxIRLearn.Controls.Add(this.btnIRClear);
            this.grpBoxIRLearn.Controls.Add(this.lblIRModeSend);
            this.grpBoxIRLearn.Controls.Add(this.cboIRModeSend);
            this.grpBoxIRLearn.Controls.Add(this.label14);
            this.grpBoxIRLearn.Controls.Add(this.HighAdd);
            this.grpBoxIRLearn.Controls.Add(this.label15);
            this.grpBoxIRLearn.Controls.Add(this.LowMinus);
            this.grpBoxIRLearn.Controls.Add(this.rtbIRCommand);
            this.grpBoxIRLearn.Location = new System.Drawing.Point(320, 130);
            this.grpBoxIRLearn.Name = "grpBoxIRLearn";
            this.grpBoxIRLearn.Size = new System.Drawing.Size(420, 320);
            this.grpBoxIRLearn.TabIndex = 4;
            this.grpBoxIRLearn.TabStop = false;
            this.grpBoxIRLearn.Text = "Learn / Send";
            // 
            // btnIRLearnSend
            // 
            this.btnIRLearnSend.Location = new System.Drawing.Point(10, 20);
            this.btnIRLearnSend.Name = "btnIRLearnSend";
            this.btnIRLearnSend.Size = new System.Drawing.Size(85, 23);
            this.btnIRLearnSend.TabIndex = 0;
            this.btnIRLearnSend.Text = "Learn";
            this.btnIRLearnSend.UseVisualStyleBackColor = true;
            this.btnIRLearnSend.Click += new System.EventHandler(this.btnIRLearnSend_Click);
            // 
            // btnIRClear
            // 
            this.btnIRClear.Location = new System.Drawing.Point(105, 20);
            this.btnIRClear.Name = "btnIRClear";
            this.btnIRClear.Size = new System.Drawing.Size(85, 23);
            this.btnIRClear.TabIndex = 1;
            this.btnIRClear.Text = "Clear";
            this.btnIRClear.UseVisualStyleBackColor = true;
            this.btnIRClear.Click += new System.EventHandler(this.btnIRClear_Click);
            // 
            // lblIRModeSend
            // 
            this.lblIRModeSend.AutoSize = true;
            this.lblIRModeSend.Location = new System.Drawing.Point(200, 25);
            this.lblIRModeSend.Name = "lblIRModeSend";
            this.lblIRModeSend.Size = new System.Drawing.Size(74, 13);
            this.lblIRModeSend.TabIndex = 2;
            this.lblIRModeSend.Text = "Send Mode:";
            // 
            // cboIRModeSend
            // 
            this.cboIRModeSend.Items.AddRange(new object[] {
            "Single",
            "Repeat"});
            this.cboIRModeSend.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboIRModeSend.FormattingEnabled = true;
            this.cboIRModeSend.Location = new System.Drawing.Point(280, 21);
            this.cboIRModeSend.Name = "cboIRModeSend";
            this.cboIRModeSend.Size = new System.Drawing.Size(120, 21);
            this.cboIRModeSend.TabIndex = 3;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(10, 55);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(46, 13);
            this.label14.TabIndex = 4;
            this.label14.Text = "High +";
            // 
            // HighAdd
            // 
            this.HighAdd.Items.AddRange(new object[] {
            "0",
            "10",
            "20",
            "50",
            "100"});
            this.HighAdd.FormattingEnabled = true;
            this.HighAdd.Location = new System.Drawing.Point(60, 52);
            this.HighAdd.Name = "HighAdd";
            this.HighAdd.Size = new System.Drawing.Size(60, 21);
            this.HighAdd.TabIndex = 5;
            this.HighAdd.Text = "0";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(135, 55);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(39, 13);
            this.label15.TabIndex = 6;
            this.label15.Text = "Low -";
            // 
            // LowMinus
            // 
            this.LowMinus.Items.AddRange(new object[] {
            "0",
            "10",
            "20",
            "50",
            "100"});
            this.LowMinus.FormattingEnabled = true;
            this.LowMinus.Location = new System.Drawing.Point(180, 52);
            this.LowMinus.Name = "LowMinus";
            this.LowMinus.Size = new System.Drawing.Size(60, 21);
            this.LowMinus.TabIndex = 7;
            this.LowMinus.Text = "0";
            // 
            // rtbIRCommand
            // 
            this.rtbIRCommand.Location = new System.Drawing.Point(10, 85);
            this.rtbIRCommand.Name = "rtbIRCommand";
            this.rtbIRCommand.Size = new System.Drawing.Size(400, 225);
            this.rtbIRCommand.TabIndex = 8;
            this.rtbIRCommand.Text = "";
            // 
            // timer
            // 
            this.timer.Interval = 1000;
            this.timer.Tick += new System.EventHandler(this.timer_Tick);
            // 
            // frmMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(900, 560);
            this.Controls.Add(this.btnConnection);
            this.Controls.Add(this.btnShowConfig);
            this.Controls.Add(this.btnUpload);
            this.Controls.Add(this.btnDownload);
            this.Controls.Add(this.tabCtrlCYVEDOR);
            this.Controls.Add(this.statusStrip);
            this.Controls.Add(this.menuStrip);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MainMenuStrip = this.menuStrip;
            this.MaximizeBox = false;
            this.Name = "frmMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "HR-4P Programmer";
            this.Load += new System.EventHandler(this.frmMain_Load);
            this.Shown += new System.EventHandler(this.frmMain_Shown);
            this.LocationChanged += new System.EventHandler(this.frmMain_LocationChanged);
            this.menuStrip.ResumeLayout(false);
            this.menuStrip.PerformLayout();
            this.statusStrip.ResumeLayout(false);
            this.statusStrip.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DelayTimeMM)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DelayTimeSS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DelayTimeMS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numPulse)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numPulseOn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numPulseOff)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numCharDelay)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBoxOutput1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBoxOutput2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBoxOutput3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBoxOutput4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBoxInput1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBoxInput2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBoxInput3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBoxInput4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBoxRTS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBoxCTS)).EndInit();
            this.grpBoxIRLearn.ResumeLayout(false);
            this.grpBoxIRLearn.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.grpBoxIRConfig.ResumeLayout(false);
            this.grpBoxIRConfig.PerformLayout();
            this.grpBoxRTSCTS.ResumeLayout(false);
            this.grpBoxRTSCTS.PerformLayout();
            this.grpBoxIOStatus.ResumeLayout(false);
            this.grpBoxIOStatus.PerformLayout();
            this.grpBoxIOControl.ResumeLayout(false);
            this.grpBoxIOControl.PerformLayout();
            this.panelIOConfig4.ResumeLayout(false);
            this.panelIOConfig4.PerformLayout();
            this.panelIOConfig3.ResumeLayout(false);
            this.panelIOConfig3.PerformLayout();
            this.panelIOConfig2.ResumeLayout(false);
            this.panelIOConfig2.PerformLayout();
            this.panelIOConfig1.ResumeLayout(false);
            this.panelIOConfig1.PerformLayout();
            this.grpBoxIOConfig.ResumeLayout(false);
            this.grpBoxIOConfig.PerformLayout();
            this.grpBoxRtsCtsConfig.ResumeLayout(false);
            this.grpBoxRtsCtsConfig.PerformLayout();
            this.grpBoxCYVEDORInfo.ResumeLayout(false);
            this.grpBoxCYVEDORInfo.PerformLayout();
            this.pnlPulse.ResumeLayout(false);
            this.pnlPulse.PerformLayout();
            this.pnlOutput.ResumeLayout(false);
            this.pnlOutput.PerformLayout();
            this.pnlDelay.ResumeLayout(false);
            this.pnlDelay.PerformLayout();
            this.pnlIR.ResumeLayout(false);
            this.pnlIR.PerformLayout();
            this.pnlSerial.ResumeLayout(false);
            this.pnlSerial.PerformLayout();
            this.grpBoxConfig.ResumeLayout(false);
            this.grpBoxConfig.PerformLayout();
            this.grpPort.ResumeLayout(false);
            this.grpPort.PerformLayout();
            this.tabIR.ResumeLayout(false);
            this.tabIR.PerformLayout();
            this.tabIOControl.ResumeLayout(false);
            this.tabIOControl.PerformLayout();
            this.tabConfig.ResumeLayout(false);
            this.tabConfig.PerformLayout();
            this.tabCommunications.ResumeLayout(false);
            this.tabCommunications.PerformLayout();
            this.tabCtrlCYVEDOR.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.MenuStrip menuStrip;
        private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem toolsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem mnuItemFactoryDefault;
        private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem contentsToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripMenuItem aboutToolStripMenuItem;
        private System.Windows.Forms.StatusStrip statusStrip;
        private System.Windows.Forms.ToolStripStatusLabel statusStripConnection;
        private System.Windows.Forms.ToolStripStatusLabel statusStripConnectionType;
        private System.Windows.Forms.ToolStripStatusLabel statusStripMessageArea;
        private System.Windows.Forms.ToolStripStatusLabel statusStripDateTime;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.SplitContainer splitContainer3;
        private System.Windows.Forms.SplitContainer splitContainer2;
        private System.Windows.Forms.Button btnConnection;
        private System.Windows.Forms.Button btnShowConfig;
        private System.Windows.Forms.Button btnUpload;
        private System.Windows.Forms.PictureBox picBoxImage;
        private System.Windows.Forms.PictureBox picBoxLogo;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TabControl tabCtrlCYVEDOR;
        private System.Windows.Forms.TabPage tabConfig;
        private System.Windows.Forms.TableLayoutPanel tblPanel;
        private System.Windows.Forms.Panel panel;
        private System.Windows.Forms.RichTextBox rtbConfig;
        private System.Windows.Forms.GroupBox grpBoxConfig;
        private System.Windows.Forms.Panel pnlPulse;
        private System.Windows.Forms.NumericUpDown numPulseOff;
        private System.Windows.Forms.NumericUpDown numPulseOn;
        private System.Windows.Forms.Label lblPulseOff;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.NumericUpDown numPulse;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.ComboBox cboPulseChannelConfig;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Button btnPulseConfigAdd;
        private System.Windows.Forms.Panel pnlDelay;
        private System.Windows.Forms.Label lblTimeDelay;
        private System.Windows.Forms.Button btnDelayConfigAdd;
        private System.Windows.Forms.Panel pnlOutput;
        private System.Windows.Forms.ComboBox cboOutputChannelConfig;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Button btnOutputConfigAdd;
        private System.Windows.Forms.Panel pnlIR;
        private System.Windows.Forms.TextBox txtBoxIRCommandConfig;
        private System.Windows.Forms.Label lblIRCommand;
        private System.Windows.Forms.TextBox txtBoxIRAddressConfig;
        private System.Windows.Forms.Label lblIRAddress;
        private System.Windows.Forms.Button btnIRConfigAdd;
        private System.Windows.Forms.Panel pnlSerial;
        private System.Windows.Forms.ComboBox cboBaudConfig;
        private System.Windows.Forms.ComboBox cboModeConfig;
        private System.Windows.Forms.Label lblCmdConfig;
        private System.Windows.Forms.TextBox txtBoxCmdConfig;
        private System.Windows.Forms.ComboBox cboFunctionConfig;
        private System.Windows.Forms.Label lblFunctionConfig;
        private System.Windows.Forms.Button btnSerialConfigAdd;
        private System.Windows.Forms.Label lblModeConfig;
        private System.Windows.Forms.ComboBox cboParityConfig;
        private System.Windows.Forms.Label lblBaudConfig;
        private System.Windows.Forms.Label lblParityConfig;
        private System.Windows.Forms.Panel panel7;
        private System.Windows.Forms.Label label32;
        private System.Windows.Forms.Label label33;
        private System.Windows.Forms.Label label35;
        private System.Windows.Forms.Label label36;
        private System.Windows.Forms.Label label37;
        private System.Windows.Forms.ComboBox cboStringConfig;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TabPage tabIOControl;
        private System.Windows.Forms.TabPage tabIR;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel4;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.GroupBox grpBoxIRLearn;
        private System.Windows.Forms.Label lblTestIRCommand;
        private System.Windows.Forms.Label lblTestIRAddress;
        private System.Windows.Forms.TextBox txtBoxTestIRCommand;
        private System.Windows.Forms.TextBox txtBoxTestIRAddress;
        private System.Windows.Forms.Button btnIRClear;
        private System.Windows.Forms.RichTextBox rtbIRCommand;
        private System.Windows.Forms.Button btnIRLearnSend;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.ComboBox cboIRProtocol;
        private System.Windows.Forms.GroupBox grpBoxIRConfig;
        private System.Windows.Forms.Label label57;
        private System.Windows.Forms.Label label56;
        private System.Windows.Forms.RadioButton radBtnIROutput;
        private System.Windows.Forms.RadioButton radBtnIRInput;
        private System.Windows.Forms.CheckBox chkBoxIREnabled;
        private System.Windows.Forms.TabPage tabCommunications;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel5;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.Button btnDisconnect;
        private System.Windows.Forms.Button btnConnect;
        private System.Windows.Forms.GroupBox grpPort;
        private System.Windows.Forms.ComboBox cboDataBits;
        private System.Windows.Forms.ComboBox cboStopBits;
        private System.Windows.Forms.ComboBox cboParity;
        private System.Windows.Forms.ComboBox cboBaud;
        private System.Windows.Forms.ComboBox cboPort;
        private System.Windows.Forms.Label lblDataBits;
        private System.Windows.Forms.Label lblBaudrate;
        private System.Windows.Forms.Label lblStopBits;
        private System.Windows.Forms.Label lblParity;
        private System.Windows.Forms.Label lblPort;
        private System.Windows.Forms.Timer timer;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.GroupBox grpBoxIOControl;
        private System.Windows.Forms.PictureBox picBoxOutput4;
        private System.Windows.Forms.PictureBox picBoxOutput3;
        private System.Windows.Forms.PictureBox picBoxOutput2;
        private System.Windows.Forms.PictureBox picBoxOutput1;
        private System.Windows.Forms.Button btnOutput3;
        private System.Windows.Forms.Button btnOutput2;
        private System.Windows.Forms.Button btnOutput4;
        private System.Windows.Forms.Button btnOutput1;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.GroupBox grpBoxIOStatus;
        private System.Windows.Forms.PictureBox picBoxInput4;
        private System.Windows.Forms.PictureBox picBoxInput3;
        private System.Windows.Forms.PictureBox picBoxInput2;
        private System.Windows.Forms.PictureBox picBoxInput1;
        private System.Windows.Forms.Button btnInputStatus;
        private System.Windows.Forms.Label lblInput4;
        private System.Windows.Forms.Label lblInput3;
        private System.Windows.Forms.Label lblInput2;
        private System.Windows.Forms.Label lblInput1;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.TextBox txtUnitAddress;
        private System.Windows.Forms.GroupBox grpBoxCYVEDORInfo;
        private System.Windows.Forms.Label label67;
        private System.Windows.Forms.Label label69;
        private System.Windows.Forms.TextBox txtBoxFirmware;
        private System.Windows.Forms.GroupBox grpBoxRtsCtsConfig;
        private System.Windows.Forms.Label label58;
        private System.Windows.Forms.Label label59;
        private System.Windows.Forms.RadioButton radBtnRtsOutCtsIn;
        private System.Windows.Forms.RadioButton radBtnFlowControl;
        private System.Windows.Forms.Button btnDownload;
        private System.Windows.Forms.NumericUpDown numCharDelay;
        private System.Windows.Forms.Label lblCharDelay;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem mnuItemRefresh;
        private System.Windows.Forms.Button btnSingleDownload;
        private System.Windows.Forms.Button btnSingleUpload;
        private System.Windows.Forms.CheckBox chkBoxResend;
        private System.Windows.Forms.Label lblIRProtocol;
        private System.Windows.Forms.ComboBox cboIRProtocolConfig;
        private System.Windows.Forms.Label lblIRMemoryLocation;
        private System.Windows.Forms.ComboBox cboIRMemoryLocation;
        private System.Windows.Forms.Button btnIRStore;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.ComboBox cboIRRecall;
        private System.Windows.Forms.Button btnIRRecall;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.TextBox txtAltName;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ToolStripMenuItem mnuItemReset;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.Label lblIRMemoryName;
        private System.Windows.Forms.TextBox txtBoxIRMemoryName;
        private System.Windows.Forms.ToolTip toolTip;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label lblIRAltName;
        private System.Windows.Forms.ToolStripMenuItem NewToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem OpenToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem SaveToolStripMenuItem;
        private System.Windows.Forms.GroupBox grpBoxRTSCTS;
        private System.Windows.Forms.PictureBox picBoxRTS;
        private System.Windows.Forms.Button btnRTS;
        private System.Windows.Forms.PictureBox picBoxCTS;
        private System.Windows.Forms.Button btnCTS;
        private System.Windows.Forms.NumericUpDown DelayTimeMS;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.NumericUpDown DelayTimeMM;
        private System.Windows.Forms.NumericUpDown DelayTimeSS;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.ComboBox cboIRStore;
        private System.Windows.Forms.Button btnSerialConfigClear;
        private System.Windows.Forms.ComboBox LowMinus;
        private System.Windows.Forms.ComboBox HighAdd;
        private System.Windows.Forms.TextBox txtBoxTestExtIRAddress;
        private System.Windows.Forms.Label lblExtIRAddrLB;
        private System.Windows.Forms.Label lblExtIRAddrHB;
        private System.Windows.Forms.TextBox txtBoxIRAddressHBConfig;
        private System.Windows.Forms.Label lblExtIRAddress;
        private System.Windows.Forms.Button btnSerialDownload;
        private System.Windows.Forms.Button btnSerialUpload;
        private System.Windows.Forms.GroupBox grpBoxIOConfig;
        private System.Windows.Forms.Panel panelIOConfig2;
        private System.Windows.Forms.RadioButton radBtnOut2;
        private System.Windows.Forms.RadioButton radBtnInPower2;
        private System.Windows.Forms.RadioButton radBtnInContact2;
        private System.Windows.Forms.Panel panelIOConfig3;
        private System.Windows.Forms.RadioButton radBtnOut3;
        private System.Windows.Forms.RadioButton radBtnInPower3;
        private System.Windows.Forms.RadioButton radBtnInContact3;
        private System.Windows.Forms.Panel panelIOConfig4;
        private System.Windows.Forms.RadioButton radBtnOut4;
        private System.Windows.Forms.RadioButton radBtnInPower4;
        private System.Windows.Forms.RadioButton radBtnInContact4;
        private System.Windows.Forms.Panel panelIOConfig1;
        private System.Windows.Forms.RadioButton radBtnOut1;
        private System.Windows.Forms.RadioButton radBtnInPower1;
        private System.Windows.Forms.RadioButton radBtnInContact1;
        private System.Windows.Forms.Label label68;
        private System.Windows.Forms.Label label66;
        private System.Windows.Forms.Label label65;
        private System.Windows.Forms.Label label64;
        private System.Windows.Forms.Label label63;
        private System.Windows.Forms.Label label62;
        private System.Windows.Forms.Label label60;
        private System.Windows.Forms.Label label61;
        private System.Windows.Forms.GroupBox grpBoxLegend;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.PictureBox pictureBox3;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label lblTestIRMode;
        private System.Windows.Forms.ComboBox cboIRMode;
        private System.Windows.Forms.Label lblTestIRProtocol;
        private System.Windows.Forms.Label lblIRMode;
        private System.Windows.Forms.ComboBox cboIRModeConfig;
        private System.Windows.Forms.ComboBox cboIRMemModeConfig;
        private System.Windows.Forms.ComboBox cboIRModeSend;
        private System.Windows.Forms.Label lblIRModeSend;
        private System.Windows.Forms.PictureBox picBoxVideoLine;
        private System.Windows.Forms.ToolStripMenuItem NewConfigToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem NewIRToolStripMenuItem;
        private System.Windows.Forms.Button btnIOProgram;
        private System.Windows.Forms.Button btnIODownload;
        private System.Windows.Forms.Button btnIRProgram;
        private System.Windows.Forms.Button btnIRDownload;

        private int IRTRANSITIONS;
        private int IRLRNDTASIZE;
        private int IRLRNTOTALSIZE;
        private int Day;
        private int Hour;
        private int Minute;
        private int Second;
        private int BusyCount;
        private int DisplayCount;
        private int DefaultDisplayCount;
        private int ConnectionTimer;
        private string szTime;
        private string UpdateString;
        private string RetryString;
        private string IRString;
        private string CurrentStringType;
        private string InitRxString;
        private bool SerialConnect;
        private bool BusyFlag;
        private bool InitFlag;
        private bool UnitChangeFlag;
        private bool SerialProgramFlag;
        private bool ResetFlag;
        private bool ConnectedOkFlag;
        private bool AllFlag;
        private bool RTS_State;
        private bool IOProgramFlag;
        private bool IRProgramFlag;
        private bool DisplayStatusFlag;
        private DataType txMode;
        private DataReadType rdType;
        private bool[] btnState;
        private int ReadCount;
        private int LoadCount;
        private int LoadMaxCount;
        private int byteCount;
        private double currentFirmware;
        private System.Drawing.Point MainWindowLocation;
        private System.Drawing.Point MainWindowSize;
        private byte[] UpdateByte;
        private int CharDelayValue;
        private string CurrentTab;
        private string CYVEDORConfigSettings;
        private string CYVEDORConfigIR;
        private string LineRead;
        private COMPort com = new COMPort();
        private frmMessage frmMsg = new frmMessage();
        private CYVEDOR_Mod MainMod = new CYVEDOR_Mod();
        private System.Text.ASCIIEncoding AE = new System.Text.ASCIIEncoding();
        private string[] StartupString = new string[USERSTR_COUNT];
        private byte[] RepeatState = new byte[2];
        private string[] IRNameArray = new string[IRMEMLOCATIONS];
        private string[] IRStringArray = new string[IRMEMLOCATIONS];
        private int prevFunctionIndex = -1;
        private string[] EntryLabels = { " Serial - ", " IR - ", " Delay - ", " Output - ", " Pulse - " };
        private string[] StartupList = new string[USERSTR_COUNT];
        private string[] IRList = new string[IRMEMLOCATIONS];
    }
}
