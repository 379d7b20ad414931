namespace SASProducts
{
	partial class frmMain
	{
		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.mnu = new System.Windows.Forms.MainMenu();
			this.mnuFile = new System.Windows.Forms.MenuItem();
			this.mnuFileExit = new System.Windows.Forms.MenuItem();
			this.toolBar = new System.Windows.Forms.ToolBar();
			this.statusBar = new System.Windows.Forms.StatusBar();
			this.pnlMain = new System.Windows.Forms.Panel();
			this.pnlDisplay = new System.Windows.Forms.Panel();
			this.sbTime = new System.Windows.Forms.StatusBarPanel();
			this.notifyIcon = new System.Windows.Forms.NotifyIcon(this.components);
			this.ctxmnuIcon = new System.Windows.Forms.ContextMenu();
			this.ctxmnuIconRestore = new System.Windows.Forms.MenuItem();
			this.tbExit = new System.Windows.Forms.ToolBarButton();
			this.tbSep1 = new System.Windows.Forms.ToolBarButton();
			this.tbOptions = new System.Windows.Forms.ToolBarButton();
			this.tbSep2 = new System.Windows.Forms.ToolBarButton();
			this.tbHelp = new System.Windows.Forms.ToolBarButton();
			this.tbPrint = new System.Windows.Forms.ToolBarButton();
			this.pageEvents = new System.Windows.Forms.TabPage();
			this.lvEvents = new System.Windows.Forms.ListView();
			this.colheadTimestamp = new System.Windows.Forms.ColumnHeader();
			this.colheadSource = new System.Windows.Forms.ColumnHeader();
			this.colheadDescription = new System.Windows.Forms.ColumnHeader();
			this.pbSelrovo = new System.Windows.Forms.PictureBox();
			this.timer30Sec = new System.Windows.Forms.Timer(this.components);
			this.mnuHelp = new System.Windows.Forms.MenuItem();
			this.mnuHelpAbout = new System.Windows.Forms.MenuItem();
			this.pagePhyStatus = new System.Windows.Forms.TabPage();
			this.ctxmnuEvents = new System.Windows.Forms.ContextMenu();
			this.ctxmnuEventsClear = new System.Windows.Forms.MenuItem();
			this.ctxmnuEventsPrint = new System.Windows.Forms.MenuItem();
			this.toolTip = new System.Windows.Forms.ToolTip(this.components);
			this.mnuFileLogon = new System.Windows.Forms.MenuItem();
			this.mnuFileLogoff = new System.Windows.Forms.MenuItem();
			this.sbUser = new System.Windows.Forms.StatusBarPanel();
			this.sbStatus = new System.Windows.Forms.StatusBarPanel();
			this.tbUser = new System.Windows.Forms.ToolBarButton();
			this.pageCLI = new System.Windows.Forms.TabPage();
			this.pageTopology = new System.Windows.Forms.TabPage();
			this.txtCLI = new System.Windows.Forms.TextBox();
			this.splitter2 = new System.Windows.Forms.Splitter();
			this.pnlPhyStatusTreeView = new System.Windows.Forms.Panel();
			this.tvPhyStatus = new System.Windows.Forms.TreeView();
			this.mnuConfigure = new System.Windows.Forms.MenuItem();
			this.pnlTopologyLeft = new System.Windows.Forms.Panel();
			this.tvTopology = new System.Windows.Forms.TreeView();
			this.pnlPhyStatusRight = new System.Windows.Forms.Panel();
			this.ctxmnuCLI = new System.Windows.Forms.ContextMenu();
			this.ctxmnuCLIClear = new System.Windows.Forms.MenuItem();
			this.ctxmnuCLISave = new System.Windows.Forms.MenuItem();
			this.mnuSettings = new System.Windows.Forms.MenuItem();
			this.mnuSettingsOptions = new System.Windows.Forms.MenuItem();
			this.mnuView = new System.Windows.Forms.MenuItem();
			this.mnuViewRefresh = new System.Windows.Forms.MenuItem();
			this.timerEventDecoupling = new System.Windows.Forms.Timer(this.components);
			this.timerCLIDelay = new System.Windows.Forms.Timer(this.components);
			this.mnuFileSep2 = new System.Windows.Forms.MenuItem();
			this.tbRefresh = new System.Windows.Forms.ToolBarButton();
			this.mnuLogPrintPreview = new System.Windows.Forms.MenuItem();
			this.mnuLogPrint = new System.Windows.Forms.MenuItem();
			this.mnuLog = new System.Windows.Forms.MenuItem();
			this.mnuLogClear = new System.Windows.Forms.MenuItem();
			this.mnuLogSep1 = new System.Windows.Forms.MenuItem();
			this.ctxmnuExpander = new System.Windows.Forms.ContextMenu();
			this.ctxmnuExpanderRefresh = new System.Windows.Forms.MenuItem();
			this.ctxmnuTopology = new System.Windows.Forms.ContextMenu();
			this.ctxmnuTopologyRefresh = new System.Windows.Forms.MenuItem();
			this.ctxmnuPhy = new System.Windows.Forms.ContextMenu();
			this.ctxmnuPhyRefresh = new System.Windows.Forms.MenuItem();
			this.ctxmnuExpanderConfigure = new System.Windows.Forms.MenuItem();
			this.mnuViewExpanderStatus = new System.Windows.Forms.MenuItem();
			this.mnuViewTopology = new System.Windows.Forms.MenuItem();
			this.mnuViewPhyStatus = new System.Windows.Forms.MenuItem();
			this.mnuViewEventLog = new System.Windows.Forms.MenuItem();
			this.mnuViewCLI = new System.Windows.Forms.MenuItem();
			this.splitter1 = new System.Windows.Forms.Splitter();
			this.pnlTopologyRight = new System.Windows.Forms.Panel();
			this.pnlTopologyRightTop = new System.Windows.Forms.Panel();
			this.label6 = new System.Windows.Forms.Label();
			this.pnlTopologyRightBottom = new System.Windows.Forms.Panel();
			this.imagesAvailablePhys = new System.Windows.Forms.ImageList(this.components);
			this.imagesViewEdit = new System.Windows.Forms.ImageList(this.components);
			this.imagesTabControl = new System.Windows.Forms.ImageList(this.components);
			this.mnuConfigurePhys = new System.Windows.Forms.MenuItem();
			this.comPort = new ComponentScience.TransPort.ComPort(this.components);
			this.pageExpanderStatus = new System.Windows.Forms.TabPage();
			this.mnuConfigureExpander = new System.Windows.Forms.MenuItem();
			this.mnuLogLogFile = new System.Windows.Forms.MenuItem();
			this.ctxmnuPhyClearErrorCounters = new System.Windows.Forms.MenuItem();
			this.imagesTopology = new System.Windows.Forms.ImageList(this.components);
			this.imagesToolbar = new System.Windows.Forms.ImageList(this.components);
			this.lblPressLogon = new System.Windows.Forms.Label();
			this.ctxmnuIconHideWhenMinimized = new System.Windows.Forms.MenuItem();
			this.mnuBist = new System.Windows.Forms.MenuItem();
			this.mnuBistTx = new System.Windows.Forms.MenuItem();
			this.mnuBistRx = new System.Windows.Forms.MenuItem();
			this.mnuBistLoopback = new System.Windows.Forms.MenuItem();
			this.mnuBistDuration = new System.Windows.Forms.MenuItem();
			this.mnuBistSep1 = new System.Windows.Forms.MenuItem();
			this.mnuBistReset = new System.Windows.Forms.MenuItem();
			this.mnuHelpFile = new System.Windows.Forms.MenuItem();
			this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
			this.panel1 = new System.Windows.Forms.Panel();
			this.pageStatistics = new System.Windows.Forms.TabPage();
			this.tabControl = new System.Windows.Forms.TabControl();
			this.panelStatisticsLeft = new System.Windows.Forms.Panel();
			this.panelStatisticsRight = new System.Windows.Forms.Panel();
			this.splitter3 = new System.Windows.Forms.Splitter();
			this.tabControlStatistics = new System.Windows.Forms.TabControl();
			this.phyStatTabPage = new System.Windows.Forms.TabPage();
			this.linkStatTabPage = new System.Windows.Forms.TabPage();
			this.pcmStatTabPage = new System.Windows.Forms.TabPage();
			this.btnRefresh = new System.Windows.Forms.Button();
			this.grpbxPrimitives = new System.Windows.Forms.GroupBox();
			this.label19 = new System.Windows.Forms.Label();
			this.cbxSelectPrim = new System.Windows.Forms.ComboBox();
			this.chkIsOtherPrim = new System.Windows.Forms.RadioButton();
			this.label20 = new System.Windows.Forms.Label();
			this.chkIsNakPrim = new System.Windows.Forms.RadioButton();
			this.label22 = new System.Windows.Forms.Label();
			this.chkIsSataPrim = new System.Windows.Forms.RadioButton();
			this.label26 = new System.Windows.Forms.Label();
			this.chkIsDonePrim = new System.Windows.Forms.RadioButton();
			this.label27 = new System.Windows.Forms.Label();
			this.chkIsOpenPrim = new System.Windows.Forms.RadioButton();
			this.label28 = new System.Windows.Forms.Label();
			this.chkIsNotifyPrim = new System.Windows.Forms.RadioButton();
			this.label29 = new System.Windows.Forms.Label();
			this.chkIsClosePrim = new System.Windows.Forms.RadioButton();
			this.chkIsBrdcstPrim = new System.Windows.Forms.RadioButton();
			this.label30 = new System.Windows.Forms.Label();
			this.label32 = new System.Windows.Forms.Label();
			this.chkIsAlignPrim = new System.Windows.Forms.RadioButton();
			this.label33 = new System.Windows.Forms.Label();
			this.chkIsRrdyPrim = new System.Windows.Forms.RadioButton();
			this.label34 = new System.Windows.Forms.Label();
			this.chkIsAipPrim = new System.Windows.Forms.RadioButton();
			this.label35 = new System.Windows.Forms.Label();
			this.label31 = new System.Windows.Forms.Label();
			this.btnSet = new System.Windows.Forms.Button();
			this.label11 = new System.Windows.Forms.Label();
			this.label17 = new System.Windows.Forms.Label();
			this.label21 = new System.Windows.Forms.Label();
			this.txtMaxConnTime = new System.Windows.Forms.TextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.cbxCounter2Src = new System.Windows.Forms.ComboBox();
			this.label1 = new System.Windows.Forms.Label();
			this.cbxCounter1Src = new System.Windows.Forms.ComboBox();
			this.btnPcmRefresh = new System.Windows.Forms.Button();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.label23 = new System.Windows.Forms.Label();
			this.label24 = new System.Windows.Forms.Label();
			this.label25 = new System.Windows.Forms.Label();
			this.btnPcmSet = new System.Windows.Forms.Button();
			this.label10 = new System.Windows.Forms.Label();
			this.cbxPcmCounterSrc = new System.Windows.Forms.ComboBox();
			this.tvPhyStatistics = new System.Windows.Forms.TreeView();
			this.mnuConfigureStatistics = new System.Windows.Forms.MenuItem();
			this.imageTabStatistics = new System.Windows.Forms.ImageList(this.components);
			this.mnuViewStatistics = new System.Windows.Forms.MenuItem();
			this.ctxmnuStatistics = new System.Windows.Forms.ContextMenu();
			this.ctxmnuStatRefresh = new System.Windows.Forms.MenuItem();
			this.lblCntr1Res = new System.Windows.Forms.Label();
			this.lblCntr2Res = new System.Windows.Forms.Label();
			this.lblBadOpenCntRes = new System.Windows.Forms.Label();
			this.lblParityErrCntRes = new System.Windows.Forms.Label();
			this.lblCntrSrcres = new System.Windows.Forms.Label();
			this.mnuFileSave = new System.Windows.Forms.MenuItem();
			this.mnuFileLoad = new System.Windows.Forms.MenuItem();
			this.mnuFileEEprom = new System.Windows.Forms.MenuItem();
			this.mnuFileClrEEprom = new System.Windows.Forms.MenuItem();
			((System.ComponentModel.ISupportInitialize)(this.sbStatus)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.sbUser)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.sbTime)).BeginInit();
			this.pnlMain.SuspendLayout();
			this.pnlDisplay.SuspendLayout();
			this.tabControl.SuspendLayout();
			this.tabControlStatistics.SuspendLayout();
			this.linkStatTabPage.SuspendLayout();
			this.grpbxPrimitives.SuspendLayout();
			this.pcmStatTabPage.SuspendLayout();
			this.groupBox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// mnu
			// 
			this.mnu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																				this.mnuFile,
																				this.mnuSettings,
																				this.mnuView,
																				this.mnuConfigure,
																				this.mnuBist,
																				this.mnuLog,
																				this.mnuHelp});
			// 
			// mnuFile
			// 
			this.mnuFile.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																					this.mnuFileLogon,
																					this.mnuFileLogoff,
																					this.mnuFileSave,
																					this.mnuFileLoad,
																					this.mnuFileEEprom,
																					this.mnuFileClrEEprom,
																					this.mnuFileSep2,
																					this.mnuFileExit});
			this.mnuFile.Text = "&File";
			// 
			// mnuFileLogon
			// 
			this.mnuFileLogon.Text = "Log&on";
			this.mnuFileLogon.Click += new System.EventHandler(this.mnuFileLogon_Click);
			// 
			// mnuFileLogoff
			// 
			this.mnuFileLogoff.Text = "Log&off";
			this.mnuFileLogoff.Click += new System.EventHandler(this.mnuFileLogoff_Click);
			// 
			// mnuFileSave
			// 
			this.mnuFileSave.Text = "&Save to File";
			this.mnuFileSave.Click += new System.EventHandler(this.mnuSaveToFile_Click);
			// 
			// mnuFileLoad
			// 
			this.mnuFileLoad.Text = "&Load from File";
			this.mnuFileLoad.Click += new System.EventHandler(this.mnuLoadFromFile_Click);
			// 
			// mnuFileEEprom
			// 
			this.mnuFileEEprom.Text = "Save to &EEPROM";
			this.mnuFileEEprom.Click += new System.EventHandler(this.mnuSavetoEEPROM_Click);
			// 
			// mnuFileClrEEprom
			// 
			this.mnuFileClrEEprom.Text = "&Clear EEPROM";
			this.mnuFileClrEEprom.Click += new System.EventHandler(this.mnuClearEEPROM_Click);
			// 
			// mnuFileSep2
			// 
			this.mnuFileSep2.Text = "-";
			// 
			// mnuFileExit
			// 
			this.mnuFileExit.Text = "E&xit";
			this.mnuFileExit.Click += new System.EventHandler(this.mnuFileExit_Click);
			// 
			// mnuSettings
			// 
			this.mnuSettings.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																						this.mnuSettingsOptions});
			this.mnuSettings.Text = "&Settings";
			// 
			// mnuSettingsOptions
			// 
			this.mnuSettingsOptions.Text = "&Options...";
			this.mnuSettingsOptions.Click += new System.EventHandler(this.mnuSettingsOptions_Click);
			// 
			// mnuView
			// 
			this.mnuView.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																					this.mnuViewExpanderStatus,
																					this.mnuViewTopology,
																					this.mnuViewPhyStatus,
																					this.mnuViewEventLog,
																					this.mnuViewCLI,
																					this.mnuViewRefresh});
			this.mnuView.Text = "&View";
			// 
			// mnuViewExpanderStatus
			// 
			this.mnuViewExpanderStatus.Text = "&Expander Status";
			this.mnuViewExpanderStatus.Click += new System.EventHandler(this.mnuViewExpanderStatus_Click);
			// 
			// mnuViewTopology
			// 
			this.mnuViewTopology.Text = "&Topology";
			this.mnuViewTopology.Click += new System.EventHandler(this.mnuViewTopology_Click);
			// 
			// mnuViewPhyStatus
			// 
			this.mnuViewPhyStatus.Text = "&PHY Status";
			this.mnuViewPhyStatus.Click += new System.EventHandler(this.mnuViewPhyStatus_Click);
			// 
			// mnuViewEventLog
			// 
			this.mnuViewEventLog.Text = "Event &Log";
			this.mnuViewEventLog.Click += new System.EventHandler(this.mnuViewEventLog_Click);
			// 
			// mnuViewCLI
			// 
			this.mnuViewCLI.Text = "&CLI";
			this.mnuViewCLI.Click += new System.EventHandler(this.mnuViewCLI_Click);
			// 
			// mnuViewRefresh
			// 
			this.mnuViewRefresh.Text = "&Refresh";
			this.mnuViewRefresh.Click += new System.EventHandler(this.mnuViewRefresh_Click);
			// 
			// mnuViewStatistics
			// 
			this.mnuViewStatistics.Text = "&Statistics";
			this.mnuViewStatistics.Click += new System.EventHandler(this.mnuViewStatistics_Click);
			// 
			// mnuConfigure
			// 
			this.mnuConfigure.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																						 this.mnuConfigureExpander,
																						 this.mnuConfigurePhys});
			this.mnuConfigure.Text = "&Configure";
			// 
			// mnuConfigureExpander
			// 
			this.mnuConfigureExpander.Text = "&Expander...";
			this.mnuConfigureExpander.Click += new System.EventHandler(this.mnuConfigureExpander_Click);
			// 
			// mnuConfigurePhys
			// 
			this.mnuConfigurePhys.Text = "&PHYs...";
			this.mnuConfigurePhys.Click += new System.EventHandler(this.mnuConfigurePhys_Click);
			// 
			// mnuConfigureStatistics
			// 
			this.mnuConfigureStatistics.Text = "&Statistics...";
			this.mnuConfigureStatistics.Click += new System.EventHandler(this.mnuConfigureStatistics_Click);
			// 
			// mnuBist
			// 
			this.mnuBist.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																					this.mnuBistTx,
																					this.mnuBistRx,
																					this.mnuBistLoopback,
																					this.mnuBistDuration,
																					this.mnuBistSep1,
																					this.mnuBistReset});
			this.mnuBist.Text = "&BIST";
			// 
			// mnuBistTx
			// 
			this.mnuBistTx.Text = "&Transmit...";
			this.mnuBistTx.Click += new System.EventHandler(this.mnuBistTx_Click);
			// 
			// mnuBistRx
			// 
			this.mnuBistRx.Text = "&Receive...";
			this.mnuBistRx.Click += new System.EventHandler(this.mnuBistRx_Click);
			// 
			// mnuBistLoopback
			// 
			this.mnuBistLoopback.Text = "&Loopback...";
			this.mnuBistLoopback.Click += new System.EventHandler(this.mnuBistLoopback_Click);
			// 
			// mnuBistDuration
			// 
			this.mnuBistDuration.Text = "&Duration...";
			this.mnuBistDuration.Click += new System.EventHandler(this.mnuBistDuration_Click);
			// 
			// mnuBistSep1
			// 
			this.mnuBistSep1.Text = "-";
			// 
			// mnuBistReset
			// 
			this.mnuBistReset.Text = "Re&set...";
			this.mnuBistReset.Click += new System.EventHandler(this.mnuBistReset_Click);
			// 
			// mnuLog
			// 
			this.mnuLog.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																				   this.mnuLogPrintPreview,
																				   this.mnuLogPrint,
																				   this.mnuLogSep1,
																				   this.mnuLogClear,
																				   this.mnuLogLogFile});
			this.mnuLog.Text = "&Log";
			// 
			// mnuLogPrintPreview
			// 
			this.mnuLogPrintPreview.Text = "Print Pre&view...";
			this.mnuLogPrintPreview.Click += new System.EventHandler(this.mnuLogPrintPreview_Click);
			// 
			// mnuLogPrint
			// 
			this.mnuLogPrint.Text = "&Print...";
			this.mnuLogPrint.Click += new System.EventHandler(this.mnuLogPrint_Click);
			// 
			// mnuLogSep1
			// 
			this.mnuLogSep1.Text = "-";
			// 
			// mnuLogClear
			// 
			this.mnuLogClear.Text = "&Clear";
			this.mnuLogClear.Click += new System.EventHandler(this.mnuLogClear_Click);
			// 
			// mnuLogLogFile
			// 
			this.mnuLogLogFile.Text = "Log &File...";
			this.mnuLogLogFile.Click += new System.EventHandler(this.mnuLogLogFile_Click);
			// 
			// mnuHelp
			// 
			this.mnuHelp.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																					this.mnuHelpFile,
																					this.mnuHelpAbout});
			this.mnuHelp.Text = "&Help";
			// 
			// mnuHelpFile
			// 
			this.mnuHelpFile.Text = "&Help File";
			this.mnuHelpFile.Click += new System.EventHandler(this.mnuHelpFile_Click);
			// 
			// mnuHelpAbout
			// 
			this.mnuHelpAbout.Text = "&About...";
			this.mnuHelpAbout.Click += new System.EventHandler(this.mnuHelpAbout_Click);
			// 
			// toolBar
			// 
			this.toolBar.Appearance = System.Windows.Forms.ToolBarAppearance.Flat;
			this.toolBar.Buttons.AddRange(new System.Windows.Forms.ToolBarButton[] {
																					   this.tbUser,
																					   this.tbSep1,
																					   this.tbOptions,
																					   this.tbPrint,
																					   this.tbRefresh,
																					   this.tbSep2,
																					   this.tbHelp,
																					   this.tbExit});
			this.toolBar.ImageList = this.imagesToolbar;
			this.toolBar.Name = "toolBar";
			this.toolBar.ShowToolTips = true;
			this.toolBar.TextAlign = System.Windows.Forms.ToolBarTextAlign.Right;
			this.toolBar.ButtonClick += new System.Windows.Forms.ToolBarButtonClickEventHandler(this.toolBar_ButtonClick);
			// 
			// tbUser
			// 
			this.tbUser.Text = "User";
			this.tbUser.ToolTipText = "Logon";
			// 
			// tbSep1
			// 
			this.tbSep1.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
			// 
			// tbOptions
			// 
			this.tbOptions.Text = "Options";
			this.tbOptions.ToolTipText = "Options";
			// 
			// tbPrint
			// 
			this.tbPrint.Text = "Print";
			this.tbPrint.ToolTipText = "Print Event Log";
			// 
			// tbRefresh
			// 
			this.tbRefresh.Text = "Refresh";
			this.tbRefresh.ToolTipText = "Refresh";
			// 
			// tbSep2
			// 
			this.tbSep2.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
			// 
			// tbHelp
			// 
			this.tbHelp.Text = "Help";
			this.tbHelp.ToolTipText = "About";
			// 
			// tbExit
			// 
			this.tbExit.Text = "Exit";
			this.tbExit.ToolTipText = "Exit";
			// 
			// statusBar
			// 
			this.statusBar.Name = "statusBar";
			this.statusBar.Panels.AddRange(new System.Windows.Forms.StatusBarPanel[] {
																						 this.sbStatus,
																						 this.sbUser,
																						 this.sbTime});
			this.statusBar.ShowPanels = true;
			// 
			// sbStatus
			// 
			this.sbStatus.AutoSize = System.Windows.Forms.StatusBarPanelAutoSize.Spring;
			// 
			// sbUser
			// 
			this.sbUser.AutoSize = System.Windows.Forms.StatusBarPanelAutoSize.Contents;
			this.sbUser.Text = " Not Logged On ";
			// 
			// sbTime
			// 
			this.sbTime.AutoSize = System.Windows.Forms.StatusBarPanelAutoSize.Contents;
			// 
			// pnlMain
			// 
			this.pnlMain.Controls.Add(this.pnlDisplay);
			this.pnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnlMain.Name = "pnlMain";
			// 
			// pnlDisplay
			// 
			this.pnlDisplay.Controls.Add(this.tabControl);
			this.pnlDisplay.Controls.Add(this.pbSelrovo);
			this.pnlDisplay.Controls.Add(this.lblPressLogon);
			this.pnlDisplay.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnlDisplay.Name = "pnlDisplay";
			// 
			// tabControl
			// 
			this.tabControl.Controls.Add(this.pageExpanderStatus);
			this.tabControl.Controls.Add(this.pageTopology);
			this.tabControl.Controls.Add(this.pagePhyStatus);
			this.tabControl.Controls.Add(this.pageEvents);
			this.tabControl.Controls.Add(this.pageCLI);
			this.tabControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tabControl.ImageList = this.imagesTabControl;
			this.tabControl.Name = "tabControl";
			this.tabControl.SelectedIndex = 0;
			this.tabControl.SelectedIndexChanged += new System.EventHandler(this.tabControl_SelectedIndexChanged);
			// 
			// pageExpanderStatus
			// 
			this.pageExpanderStatus.Name = "pageExpanderStatus";
			this.pageExpanderStatus.Text = "Expander Status";
			// 
			// pageTopology
			// 
			this.pageTopology.Controls.Add(this.pnlTopologyRight);
			this.pageTopology.Controls.Add(this.splitter1);
			this.pageTopology.Controls.Add(this.pnlTopologyLeft);
			this.pageTopology.Name = "pageTopology";
			this.pageTopology.Text = "Topology";
			// 
			// pnlTopologyLeft
			// 
			this.pnlTopologyLeft.Controls.Add(this.tvTopology);
			this.pnlTopologyLeft.Dock = System.Windows.Forms.DockStyle.Left;
			this.pnlTopologyLeft.Name = "pnlTopologyLeft";
			this.pnlTopologyLeft.Size = new System.Drawing.Size(480, 100);
			// 
			// tvTopology
			// 
			this.tvTopology.ContextMenu = this.ctxmnuTopology;
			this.tvTopology.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tvTopology.ImageList = this.imagesTopology;
			this.tvTopology.Name = "tvTopology";
			this.tvTopology.DoubleClick += new System.EventHandler(this.tvTopology_DoubleClick);
			// 
			// splitter1
			// 
			this.splitter1.Name = "splitter1";
			// 
			// pnlTopologyRight
			// 
			this.pnlTopologyRight.Controls.Add(this.pnlTopologyRightBottom);
			this.pnlTopologyRight.Controls.Add(this.pnlTopologyRightTop);
			this.pnlTopologyRight.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnlTopologyRight.Name = "pnlTopologyRight";
			// 
			// pnlTopologyRightTop
			// 
			this.pnlTopologyRightTop.Controls.Add(this.label6);
			this.pnlTopologyRightTop.Dock = System.Windows.Forms.DockStyle.Top;
			this.pnlTopologyRightTop.Name = "pnlTopologyRightTop";
			this.pnlTopologyRightTop.Size = new System.Drawing.Size(100, 24);
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.Location = new System.Drawing.Point(4, 6);
			this.label6.Name = "label6";
			this.label6.Text = "Available PHYs:";
			// 
			// pnlTopologyRightBottom
			// 
			this.pnlTopologyRightBottom.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnlTopologyRightBottom.Name = "pnlTopologyRightBottom";
			// 
			// pagePhyStatus
			// 
			this.pagePhyStatus.Controls.Add(this.pnlPhyStatusRight);
			this.pagePhyStatus.Controls.Add(this.splitter2);
			this.pagePhyStatus.Controls.Add(this.pnlPhyStatusTreeView);
			this.pagePhyStatus.Name = "pagePhyStatus";
			this.pagePhyStatus.Text = "PHY Status";
			// 
			// pnlPhyStatusTreeView
			// 
			this.pnlPhyStatusTreeView.Controls.Add(this.tvPhyStatus);
			this.pnlPhyStatusTreeView.Dock = System.Windows.Forms.DockStyle.Left;
			this.pnlPhyStatusTreeView.Name = "pnlPhyStatusTreeView";
			this.pnlPhyStatusTreeView.Size = new System.Drawing.Size(130, 100);
			// 
			// tvPhyStatus
			// 
			this.tvPhyStatus.ContextMenu = this.ctxmnuPhy;
			this.tvPhyStatus.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tvPhyStatus.HideSelection = false;
			this.tvPhyStatus.Name = "tvPhyStatus";
			this.tvPhyStatus.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tvPhyStatus_AfterSelect);
			// 
			// splitter2
			// 
			this.splitter2.Name = "splitter2";
			// 
			// pnlPhyStatusRight
			// 
			this.pnlPhyStatusRight.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnlPhyStatusRight.Name = "pnlPhyStatusRight";
			// 
			// pageEvents
			// 
			this.pageEvents.Controls.Add(this.lvEvents);
			this.pageEvents.Name = "pageEvents";
			this.pageEvents.Text = "Event Log";
			// 
			// lvEvents
			// 
			this.lvEvents.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
																					   this.colheadTimestamp,
																					   this.colheadSource,
																					   this.colheadDescription});
			this.lvEvents.ContextMenu = this.ctxmnuEvents;
			this.lvEvents.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lvEvents.FullRowSelect = true;
			this.lvEvents.Name = "lvEvents";
			this.lvEvents.View = System.Windows.Forms.View.Details;
			// 
			// colheadTimestamp
			// 
			this.colheadTimestamp.Text = "Timestamp";
			this.colheadTimestamp.Width = 150;
			// 
			// colheadSource
			// 
			this.colheadSource.Text = "Source";
			this.colheadSource.Width = 100;
			// 
			// colheadDescription
			// 
			this.colheadDescription.Text = "Description";
			this.colheadDescription.Width = 400;
			// 
			// pageCLI
			// 
			this.pageCLI.Controls.Add(this.txtCLI);
			this.pageCLI.Name = "pageCLI";
			this.pageCLI.Text = "CLI";
			// 
			// txtCLI
			// 
			this.txtCLI.BackColor = System.Drawing.SystemColors.Window;
			this.txtCLI.ContextMenu = this.ctxmnuCLI;
			this.txtCLI.Dock = System.Windows.Forms.DockStyle.Fill;
			this.txtCLI.Font = new System.Drawing.Font("Courier New", 9F);
			this.txtCLI.Multiline = true;
			this.txtCLI.Name = "txtCLI";
			this.txtCLI.ReadOnly = true;
			this.txtCLI.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.txtCLI.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtCLI_KeyPress);
			this.txtCLI.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtCLI_KeyUp);
			// 
			// pageStatistics
			// 
			this.pageStatistics.Controls.Add(this.panelStatisticsRight);
			this.pageStatistics.Controls.Add(this.splitter3);
			this.pageStatistics.Controls.Add(this.panelStatisticsLeft);
			this.pageStatistics.Name = "pageStatistics";
			this.pageStatistics.Text = "Statistics";
			// 
			// panelStatisticsLeft
			// 
			this.panelStatisticsLeft.Controls.Add(this.tvPhyStatistics);
			this.panelStatisticsLeft.Dock = System.Windows.Forms.DockStyle.Left;
			this.panelStatisticsLeft.Name = "panelStatisticsLeft";
			this.panelStatisticsLeft.Size = new System.Drawing.Size(130, 100);
			// 
			// tvPhyStatistics
			// 
			this.tvPhyStatistics.ContextMenu = this.ctxmnuStatistics;
			this.tvPhyStatistics.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tvPhyStatistics.HideSelection = false;
			this.tvPhyStatistics.Name = "tvPhyStatistics";
			this.tvPhyStatistics.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tvPhyStatistics_AfterSelect);
			// 
			// splitter3
			// 
			this.splitter3.Name = "splitter3";
			// 
			// panelStatisticsRight
			// 
			this.panelStatisticsRight.Controls.Add(this.tabControlStatistics);
			this.panelStatisticsRight.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelStatisticsRight.Name = "panelStatisticsRight";
			// 
			// tabControlStatistics
			// 
			this.tabControlStatistics.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tabControlStatistics.ImageList = this.imageTabStatistics;
			this.tabControlStatistics.Name = "tabControlStatistics";
			this.tabControlStatistics.SelectedIndexChanged += new System.EventHandler(this.tabControlStatistics_SelectedIndexChanged);
			// 
			// phyStatTabPage
			// 
			this.phyStatTabPage.Name = "phyStatTabPage";
			this.phyStatTabPage.Text = "PHY";
			// 
			// linkStatTabPage
			// 
			this.linkStatTabPage.Controls.Add(this.label1);
			this.linkStatTabPage.Controls.Add(this.cbxCounter1Src);
			this.linkStatTabPage.Controls.Add(this.label2);
			this.linkStatTabPage.Controls.Add(this.cbxCounter2Src);
			this.linkStatTabPage.Controls.Add(this.label21);
			this.linkStatTabPage.Controls.Add(this.txtMaxConnTime);
			this.linkStatTabPage.Controls.Add(this.grpbxPrimitives);
			this.linkStatTabPage.Controls.Add(this.label11);
			this.linkStatTabPage.Controls.Add(this.lblCntr1Res);
			this.linkStatTabPage.Controls.Add(this.label17);
			this.linkStatTabPage.Controls.Add(this.lblCntr2Res);
			this.linkStatTabPage.Controls.Add(this.panel1);
			this.linkStatTabPage.Controls.Add(this.btnRefresh);
			this.linkStatTabPage.Controls.Add(this.btnSet);
			this.linkStatTabPage.Name = "linkStatTabPage";
			this.linkStatTabPage.Text = "Link";
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(8, 12);
			this.label1.Name = "label1";
			this.label1.Text = "Counter 1 Source:";
			// 
			// cbxCounter1Src
			// 
			this.cbxCounter1Src.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbxCounter1Src.Items.AddRange(new object[] {
																"Invalid Dword",
																"Disparity Error",
																"Loss of Dword Sync",
																"PHY Reset Problem",
																"Frames Transmitted",
																"Frames Received",
																"Open Accepts",
																"Open Rejects",
																"Credit Blocked",
																"Bytes Transmitted",
																"Bytes Received",
																"Connections",
																"Idle Time",
																"Disabled",
																"Primitive Match",
																"Max Connection Time"});
			this.cbxCounter1Src.Location = new System.Drawing.Point(144, 8);
			this.cbxCounter1Src.Name = "cbxCounter1Src";
			this.cbxCounter1Src.Size = new System.Drawing.Size(200, 21);
			this.cbxCounter1Src.SelectedIndexChanged += new System.EventHandler(this.Counter1SourceSelectedIndex_Change);
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(8, 40);
			this.label2.Name = "label2";
			this.label2.Text = "Counter 2 Source:";
			// 
			// cbxCounter2Src
			// 
			this.cbxCounter2Src.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbxCounter2Src.Items.AddRange(new object[] {
																"Invalid Dword",
																"Disparity Error",
																"Loss of Dword Sync",
																"PHY Reset Problem",
																"Frames Transmitted",
																"Frames Received",
																"Open Accepts",
																"Open Rejects",
																"Credit Blocked",
																"Bytes Transmitted",
																"Bytes Received",
																"Connections",
																"Idle Time",
																"Disabled",
																"Primitive Match",
																"Max Connection Time"});
			this.cbxCounter2Src.Location = new System.Drawing.Point(144, 36);
			this.cbxCounter2Src.Name = "cbxCounter2Src";
			this.cbxCounter2Src.Size = new System.Drawing.Size(200, 21);
			this.cbxCounter2Src.SelectedIndexChanged += new System.EventHandler(this.Counter2SourceSelectedIndex_Change);
			// 
			// label21
			// 
			this.label21.AutoSize = true;
			this.label21.Location = new System.Drawing.Point(8, 68);
			this.label21.Name = "label21";
			this.label21.Text = "Max Connection Time:";
			// 
			// txtMaxConnTime
			// 
			this.txtMaxConnTime.Location = new System.Drawing.Point(144, 64);
			this.txtMaxConnTime.Name = "txtMaxConnTime";
			this.txtMaxConnTime.Size = new System.Drawing.Size(100, 20);
			// 
			// grpbxPrimitives
			// 
			this.grpbxPrimitives.Controls.Add(this.label31);
			this.grpbxPrimitives.Controls.Add(this.chkIsAipPrim);
			this.grpbxPrimitives.Controls.Add(this.label35);
			this.grpbxPrimitives.Controls.Add(this.chkIsAlignPrim);
			this.grpbxPrimitives.Controls.Add(this.label33);
			this.grpbxPrimitives.Controls.Add(this.chkIsBrdcstPrim);
			this.grpbxPrimitives.Controls.Add(this.label32);
			this.grpbxPrimitives.Controls.Add(this.chkIsClosePrim);
			this.grpbxPrimitives.Controls.Add(this.label30);
			this.grpbxPrimitives.Controls.Add(this.chkIsNotifyPrim);
			this.grpbxPrimitives.Controls.Add(this.label29);
			this.grpbxPrimitives.Controls.Add(this.chkIsOpenPrim);
			this.grpbxPrimitives.Controls.Add(this.label28);
			this.grpbxPrimitives.Controls.Add(this.chkIsDonePrim);
			this.grpbxPrimitives.Controls.Add(this.label27);
			this.grpbxPrimitives.Controls.Add(this.chkIsSataPrim);
			this.grpbxPrimitives.Controls.Add(this.label26);
			this.grpbxPrimitives.Controls.Add(this.chkIsNakPrim);
			this.grpbxPrimitives.Controls.Add(this.label22);
			this.grpbxPrimitives.Controls.Add(this.chkIsRrdyPrim);
			this.grpbxPrimitives.Controls.Add(this.label34);
			this.grpbxPrimitives.Controls.Add(this.chkIsOtherPrim);
			this.grpbxPrimitives.Controls.Add(this.label20);
			this.grpbxPrimitives.Controls.Add(this.label19);
			this.grpbxPrimitives.Controls.Add(this.cbxSelectPrim);
			this.grpbxPrimitives.Location = new System.Drawing.Point(8, 92);
			this.grpbxPrimitives.Name = "grpbxPrimitives";
			this.grpbxPrimitives.Size = new System.Drawing.Size(424, 148);
			this.grpbxPrimitives.TabStop = false;
			this.grpbxPrimitives.Text = "Primitive Match";
			// 
			// label31
			// 
			this.label31.AutoSize = true;
			this.label31.Location = new System.Drawing.Point(8, 18);
			this.label31.Name = "label31";
			this.label31.Text = "Primitive Group:";
			// 
			// chkIsAipPrim
			// 
			this.chkIsAipPrim.Location = new System.Drawing.Point(8, 36);
			this.chkIsAipPrim.Name = "chkIsAipPrim";
			this.chkIsAipPrim.Size = new System.Drawing.Size(16, 24);
			this.chkIsAipPrim.CheckedChanged += new System.EventHandler(this.chkIsAipPrim_CheckedChanged);
			// 
			// label35
			// 
			this.label35.AutoSize = true;
			this.label35.Location = new System.Drawing.Point(26, 41);
			this.label35.Name = "label35";
			this.label35.Text = "AIP";
			// 
			// chkIsAlignPrim
			// 
			this.chkIsAlignPrim.Location = new System.Drawing.Point(112, 36);
			this.chkIsAlignPrim.Name = "chkIsAlignPrim";
			this.chkIsAlignPrim.Size = new System.Drawing.Size(16, 24);
			this.chkIsAlignPrim.CheckedChanged += new System.EventHandler(this.chkIsAlignPrim_CheckedChanged);
			// 
			// label33
			// 
			this.label33.AutoSize = true;
			this.label33.Location = new System.Drawing.Point(130, 41);
			this.label33.Name = "label33";
			this.label33.Text = "ALIGN";
			// 
			// chkIsBrdcstPrim
			// 
			this.chkIsBrdcstPrim.Location = new System.Drawing.Point(216, 36);
			this.chkIsBrdcstPrim.Name = "chkIsBrdcstPrim";
			this.chkIsBrdcstPrim.Size = new System.Drawing.Size(16, 24);
			this.chkIsBrdcstPrim.CheckedChanged += new System.EventHandler(this.chkIsBrdcstPrim_CheckedChanged);
			// 
			// label32
			// 
			this.label32.AutoSize = true;
			this.label32.Location = new System.Drawing.Point(234, 41);
			this.label32.Name = "label32";
			this.label32.Text = "BROADCAST";
			// 
			// chkIsClosePrim
			// 
			this.chkIsClosePrim.Location = new System.Drawing.Point(320, 36);
			this.chkIsClosePrim.Name = "chkIsClosePrim";
			this.chkIsClosePrim.Size = new System.Drawing.Size(16, 24);
			this.chkIsClosePrim.CheckedChanged += new System.EventHandler(this.chkIsClosePrim_CheckedChanged);
			// 
			// label30
			// 
			this.label30.AutoSize = true;
			this.label30.Location = new System.Drawing.Point(338, 41);
			this.label30.Name = "label30";
			this.label30.Text = "CLOSE";
			// 
			// chkIsNotifyPrim
			// 
			this.chkIsNotifyPrim.Location = new System.Drawing.Point(8, 60);
			this.chkIsNotifyPrim.Name = "chkIsNotifyPrim";
			this.chkIsNotifyPrim.Size = new System.Drawing.Size(16, 24);
			this.chkIsNotifyPrim.CheckedChanged += new System.EventHandler(this.chkIsNotifyPrim_CheckedChanged);
			// 
			// label29
			// 
			this.label29.AutoSize = true;
			this.label29.Location = new System.Drawing.Point(26, 65);
			this.label29.Name = "label29";
			this.label29.Text = "NOTIFY";
			// 
			// chkIsOpenPrim
			// 
			this.chkIsOpenPrim.Location = new System.Drawing.Point(112, 60);
			this.chkIsOpenPrim.Name = "chkIsOpenPrim";
			this.chkIsOpenPrim.Size = new System.Drawing.Size(16, 24);
			this.chkIsOpenPrim.CheckedChanged += new System.EventHandler(this.chkIsOpenPrim_CheckedChanged);
			// 
			// label28
			// 
			this.label28.AutoSize = true;
			this.label28.Location = new System.Drawing.Point(130, 65);
			this.label28.Name = "label28";
			this.label28.Text = "OPEN";
			// 
			// chkIsDonePrim
			// 
			this.chkIsDonePrim.Location = new System.Drawing.Point(216, 60);
			this.chkIsDonePrim.Name = "chkIsDonePrim";
			this.chkIsDonePrim.Size = new System.Drawing.Size(16, 24);
			this.chkIsDonePrim.CheckedChanged += new System.EventHandler(this.chkIsDonePrim_CheckedChanged);
			// 
			// label27
			// 
			this.label27.AutoSize = true;
			this.label27.Location = new System.Drawing.Point(234, 65);
			this.label27.Name = "label27";
			this.label27.Text = "DONE";
			// 
			// chkIsSataPrim
			// 
			this.chkIsSataPrim.Location = new System.Drawing.Point(320, 60);
			this.chkIsSataPrim.Name = "chkIsSataPrim";
			this.chkIsSataPrim.Size = new System.Drawing.Size(16, 24);
			this.chkIsSataPrim.CheckedChanged += new System.EventHandler(this.chkIsSataPrim_CheckedChanged);
			// 
			// label26
			// 
			this.label26.AutoSize = true;
			this.label26.Location = new System.Drawing.Point(338, 65);
			this.label26.Name = "label26";
			this.label26.Text = "SATA";
			// 
			// chkIsNakPrim
			// 
			this.chkIsNakPrim.Location = new System.Drawing.Point(8, 84);
			this.chkIsNakPrim.Name = "chkIsNakPrim";
			this.chkIsNakPrim.Size = new System.Drawing.Size(16, 24);
			this.chkIsNakPrim.CheckedChanged += new System.EventHandler(this.chkIsNakPrim_CheckedChanged);
			// 
			// label22
			// 
			this.label22.AutoSize = true;
			this.label22.Location = new System.Drawing.Point(26, 89);
			this.label22.Name = "label22";
			this.label22.Text = "NAK";
			// 
			// chkIsRrdyPrim
			// 
			this.chkIsRrdyPrim.Location = new System.Drawing.Point(112, 84);
			this.chkIsRrdyPrim.Name = "chkIsRrdyPrim";
			this.chkIsRrdyPrim.Size = new System.Drawing.Size(16, 24);
			this.chkIsRrdyPrim.CheckedChanged += new System.EventHandler(this.chkIsRrdyPrim_CheckedChanged);
			// 
			// label34
			// 
			this.label34.AutoSize = true;
			this.label34.Location = new System.Drawing.Point(130, 89);
			this.label34.Name = "label34";
			this.label34.Text = "RRDY";
			// 
			// chkIsOtherPrim
			// 
			this.chkIsOtherPrim.Location = new System.Drawing.Point(216, 84);
			this.chkIsOtherPrim.Name = "chkIsOtherPrim";
			this.chkIsOtherPrim.Size = new System.Drawing.Size(16, 24);
			this.chkIsOtherPrim.CheckedChanged += new System.EventHandler(this.chkIsOtherPrim_CheckedChanged);
			// 
			// label20
			// 
			this.label20.AutoSize = true;
			this.label20.Location = new System.Drawing.Point(234, 89);
			this.label20.Name = "label20";
			this.label20.Text = "Other";
			// 
			// label19
			// 
			this.label19.AutoSize = true;
			this.label19.Location = new System.Drawing.Point(8, 118);
			this.label19.Name = "label19";
			this.label19.Text = "Primitive:";
			// 
			// cbxSelectPrim
			// 
			this.cbxSelectPrim.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbxSelectPrim.Location = new System.Drawing.Point(80, 114);
			this.cbxSelectPrim.Name = "cbxSelectPrim";
			this.cbxSelectPrim.Size = new System.Drawing.Size(320, 21);
			// 
			// label11
			// 
			this.label11.AutoSize = true;
			this.label11.Location = new System.Drawing.Point(8, 254);
			this.label11.Name = "label11";
			this.label11.Text = "Counter 1:";
			// 
			// lblCntr1Res
			// 
			this.lblCntr1Res.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lblCntr1Res.Location = new System.Drawing.Point(144, 250);
			this.lblCntr1Res.Name = "lblCntr1Res";
			this.lblCntr1Res.Size = new System.Drawing.Size(100, 20);
			this.lblCntr1Res.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label17
			// 
			this.label17.AutoSize = true;
			this.label17.Location = new System.Drawing.Point(8, 280);
			this.label17.Name = "label17";
			this.label17.Text = "Counter 2:";
			// 
			// lblCntr2Res
			// 
			this.lblCntr2Res.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lblCntr2Res.Location = new System.Drawing.Point(144, 276);
			this.lblCntr2Res.Name = "lblCntr2Res";
			this.lblCntr2Res.Size = new System.Drawing.Size(100, 20);
			this.lblCntr2Res.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// panel1
			// 
			this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.panel1.Location = new System.Drawing.Point(8, 306);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(424, 4);
			// 
			// btnRefresh
			// 
			this.btnRefresh.Location = new System.Drawing.Point(276, 316);
			this.btnRefresh.Name = "btnRefresh";
			this.btnRefresh.Text = "&Refresh";
			this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
			// 
			// btnSet
			// 
			this.btnSet.Location = new System.Drawing.Point(356, 316);
			this.btnSet.Name = "btnSet";
			this.btnSet.Text = "&Set";
			this.btnSet.Click += new System.EventHandler(this.btnSet_Click);
			// 
			// pcmStatTabPage
			// 
			this.pcmStatTabPage.Controls.Add(this.label10);
			this.pcmStatTabPage.Controls.Add(this.cbxPcmCounterSrc);
			this.pcmStatTabPage.Controls.Add(this.groupBox1);
			this.pcmStatTabPage.Controls.Add(this.btnPcmRefresh);
			this.pcmStatTabPage.Controls.Add(this.btnPcmSet);
			this.pcmStatTabPage.Name = "pcmStatTabPage";
			this.pcmStatTabPage.Text = "PCM";
			// 
			// label10
			// 
			this.label10.AutoSize = true;
			this.label10.Location = new System.Drawing.Point(8, 12);
			this.label10.Name = "label10";
			this.label10.Text = "Counter Source:";
			// 
			// cbxPcmCounterSrc
			// 
			this.cbxPcmCounterSrc.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbxPcmCounterSrc.Items.AddRange(new object[] {
																  "All",
																  "Bad Open",
																  "Parity Error",
																  "Disabled"});
			this.cbxPcmCounterSrc.Location = new System.Drawing.Point(144, 8);
			this.cbxPcmCounterSrc.Name = "cbxPcmCounterSrc";
			this.cbxPcmCounterSrc.Size = new System.Drawing.Size(200, 21);
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.label23);
			this.groupBox1.Controls.Add(this.lblBadOpenCntRes);
			this.groupBox1.Controls.Add(this.label24);
			this.groupBox1.Controls.Add(this.lblParityErrCntRes);
			this.groupBox1.Controls.Add(this.label25);
			this.groupBox1.Controls.Add(this.lblCntrSrcres);
			this.groupBox1.Location = new System.Drawing.Point(8, 40);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(336, 104);
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "PCM Counters";
			// 
			// label23
			// 
			this.label23.AutoSize = true;
			this.label23.Location = new System.Drawing.Point(8, 24);
			this.label23.Name = "label23";
			this.label23.Text = "Bad Open Count:";
			// 
			// lblBadOpenCntRes
			// 
			this.lblBadOpenCntRes.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lblBadOpenCntRes.Location = new System.Drawing.Point(136, 20);
			this.lblBadOpenCntRes.Name = "lblBadOpenCntRes";
			this.lblBadOpenCntRes.Size = new System.Drawing.Size(100, 20);
			this.lblBadOpenCntRes.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label24
			// 
			this.label24.AutoSize = true;
			this.label24.Location = new System.Drawing.Point(8, 50);
			this.label24.Name = "label24";
			this.label24.Text = "Parity Error Count:";
			// 
			// lblParityErrCntRes
			// 
			this.lblParityErrCntRes.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lblParityErrCntRes.Location = new System.Drawing.Point(136, 46);
			this.lblParityErrCntRes.Name = "lblParityErrCntRes";
			this.lblParityErrCntRes.Size = new System.Drawing.Size(100, 20);
			this.lblParityErrCntRes.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label25
			// 
			this.label25.AutoSize = true;
			this.label25.Location = new System.Drawing.Point(8, 76);
			this.label25.Name = "label25";
			this.label25.Text = "Counter Source:";
			// 
			// lblCntrSrcres
			// 
			this.lblCntrSrcres.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lblCntrSrcres.Location = new System.Drawing.Point(136, 72);
			this.lblCntrSrcres.Name = "lblCntrSrcres";
			this.lblCntrSrcres.Size = new System.Drawing.Size(100, 20);
			this.lblCntrSrcres.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// btnPcmRefresh
			// 
			this.btnPcmRefresh.Location = new System.Drawing.Point(188, 156);
			this.btnPcmRefresh.Name = "btnPcmRefresh";
			this.btnPcmRefresh.Text = "&Refresh";
			this.btnPcmRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
			// 
			// btnPcmSet
			// 
			this.btnPcmSet.Location = new System.Drawing.Point(268, 156);
			this.btnPcmSet.Name = "btnPcmSet";
			this.btnPcmSet.Text = "&Set";
			this.btnPcmSet.Click += new System.EventHandler(this.btnSet_Click);
			// 
			// lblPressLogon
			// 
			this.lblPressLogon.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblPressLogon.Name = "lblPressLogon";
			this.lblPressLogon.Text = "Press Logon to start";
			this.lblPressLogon.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// pbSelrovo
			// 
			this.pbSelrovo.Cursor = System.Windows.Forms.Cursors.Hand;
			this.pbSelrovo.Location = new System.Drawing.Point(8, 8);
			this.pbSelrovo.Name = "pbSelrovo";
			this.pbSelrovo.Size = new System.Drawing.Size(32, 32);
			this.pbSelrovo.Click += new System.EventHandler(this.pbSelrovo_Click);
			// 
			// notifyIcon
			// 
			this.notifyIcon.ContextMenu = this.ctxmnuIcon;
			this.notifyIcon.Icon = System.Drawing.SystemIcons.Application;
			this.notifyIcon.Text = "SAS Products Manager";
			this.notifyIcon.Visible = true;
			this.notifyIcon.Click += new System.EventHandler(this.notifyIcon_Click);
			// 
			// ctxmnuIcon
			// 
			this.ctxmnuIcon.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																					   this.ctxmnuIconRestore,
																					   this.ctxmnuIconHideWhenMinimized});
			// 
			// ctxmnuIconRestore
			// 
			this.ctxmnuIconRestore.Text = "&Restore";
			this.ctxmnuIconRestore.Click += new System.EventHandler(this.ctxmnuIconRestore_Click);
			// 
			// ctxmnuIconHideWhenMinimized
			// 
			this.ctxmnuIconHideWhenMinimized.Text = "&Hide When Minimized";
			this.ctxmnuIconHideWhenMinimized.Click += new System.EventHandler(this.ctxmnuIconHideWhenMinimized_Click);
			// 
			// ctxmnuEvents
			// 
			this.ctxmnuEvents.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																						 this.ctxmnuEventsClear,
																						 this.ctxmnuEventsPrint});
			// 
			// ctxmnuEventsClear
			// 
			this.ctxmnuEventsClear.Text = "&Clear";
			this.ctxmnuEventsClear.Click += new System.EventHandler(this.ctxmnuEventsClear_Click);
			// 
			// ctxmnuEventsPrint
			// 
			this.ctxmnuEventsPrint.Text = "&Print...";
			this.ctxmnuEventsPrint.Click += new System.EventHandler(this.ctxmnuEventsPrint_Click);
			// 
			// ctxmnuCLI
			// 
			this.ctxmnuCLI.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																					  this.ctxmnuCLIClear,
																					  this.ctxmnuCLISave});
			// 
			// ctxmnuCLIClear
			// 
			this.ctxmnuCLIClear.Text = "&Clear";
			this.ctxmnuCLIClear.Click += new System.EventHandler(this.ctxmnuCLIClear_Click);
			// 
			// ctxmnuCLISave
			// 
			this.ctxmnuCLISave.Text = "&Save...";
			this.ctxmnuCLISave.Click += new System.EventHandler(this.ctxmnuCLISave_Click);
			// 
			// ctxmnuExpander
			// 
			this.ctxmnuExpander.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																						   this.ctxmnuExpanderRefresh,
																						   this.ctxmnuExpanderConfigure});
			// 
			// ctxmnuExpanderRefresh
			// 
			this.ctxmnuExpanderRefresh.Text = "&Refresh";
			this.ctxmnuExpanderRefresh.Click += new System.EventHandler(this.ctxmnuExpanderRefresh_Click);
			// 
			// ctxmnuExpanderConfigure
			// 
			this.ctxmnuExpanderConfigure.Text = "&Configure...";
			this.ctxmnuExpanderConfigure.Click += new System.EventHandler(this.ctxmnuExpanderConfigure_Click);
			// 
			// ctxmnuTopology
			// 
			this.ctxmnuTopology.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																						   this.ctxmnuTopologyRefresh});
			// 
			// ctxmnuTopologyRefresh
			// 
			this.ctxmnuTopologyRefresh.Text = "&Refresh";
			this.ctxmnuTopologyRefresh.Click += new System.EventHandler(this.ctxmnuTopologyRefresh_Click);
			// 
			// ctxmnuPhy
			// 
			this.ctxmnuPhy.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																					  this.ctxmnuPhyRefresh,
																					  this.ctxmnuPhyClearErrorCounters});
			// 
			// ctxmnuPhyRefresh
			// 
			this.ctxmnuPhyRefresh.Text = "&Refresh";
			this.ctxmnuPhyRefresh.Click += new System.EventHandler(this.ctxmnuPhyRefresh_Click);
			// 
			// ctxmnuPhyClearErrorCounters
			// 
			this.ctxmnuPhyClearErrorCounters.Text = "&Clear Error Counters";
			this.ctxmnuPhyClearErrorCounters.Click += new System.EventHandler(this.ctxmnuPhyClearErrorCounters_Click);
			// 
			// ctxmnuStatistics
			// 
			this.ctxmnuStatistics.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																							 this.ctxmnuStatRefresh});
			// 
			// ctxmnuStatRefresh
			// 
			this.ctxmnuStatRefresh.Text = "&Refresh";
			this.ctxmnuStatRefresh.Click += new System.EventHandler(this.ctxmnuStatRefresh_Click);
			// 
			// timer30Sec
			// 
			this.timer30Sec.Enabled = true;
			this.timer30Sec.Interval = 30000;
			this.timer30Sec.Tick += new System.EventHandler(this.timer30Sec_Tick);
			// 
			// timerEventDecoupling
			// 
			this.timerEventDecoupling.Interval = 100;
			this.timerEventDecoupling.Tick += new System.EventHandler(this.timerEventDecoupling_Tick);
			// 
			// timerCLIDelay
			// 
			this.timerCLIDelay.Interval = 500;
			this.timerCLIDelay.Tick += new System.EventHandler(this.timerCLIDelay_Tick);
			// 
			// imagesAvailablePhys
			// 
			this.imagesAvailablePhys.Images.Add(new System.Drawing.Bitmap(16, 16));
			// 
			// imagesViewEdit
			// 
			this.imagesViewEdit.Images.Add(new System.Drawing.Bitmap(16, 16));
			this.imagesViewEdit.Images.Add(new System.Drawing.Bitmap(16, 16));
			// 
			// imagesTopology
			// 
			this.imagesTopology.Images.Add(new System.Drawing.Bitmap(16, 16));
			this.imagesTopology.Images.Add(new System.Drawing.Bitmap(16, 16));
			this.imagesTopology.Images.Add(new System.Drawing.Bitmap(16, 16));
			this.imagesTopology.Images.Add(new System.Drawing.Bitmap(16, 16));
			this.imagesTopology.Images.Add(new System.Drawing.Bitmap(16, 16));
			// 
			// comPort
			// 
			this.comPort.DataAvail += new System.EventHandler<ComponentScience.TransPort.DataAvailEventArgs>(this.comPort_DataAvail);
			// 
			// frmMain
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(800, 560);
			this.Controls.Add(this.pnlMain);
			this.Controls.Add(this.toolBar);
			this.Controls.Add(this.statusBar);
			this.Menu = this.mnu;
			this.Name = "frmMain";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "SAS Products Manager";
			this.Closing += new System.ComponentModel.CancelEventHandler(this.frmMain_Closing);
			this.Load += new System.EventHandler(this.frmMain_Load);
			this.Resize += new System.EventHandler(this.frmMain_Resize);
			((System.ComponentModel.ISupportInitialize)(this.sbStatus)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.sbUser)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.sbTime)).EndInit();
			this.pnlMain.ResumeLayout(false);
			this.pnlDisplay.ResumeLayout(false);
			this.tabControl.ResumeLayout(false);
			this.tabControlStatistics.ResumeLayout(false);
			this.linkStatTabPage.ResumeLayout(false);
			this.grpbxPrimitives.ResumeLayout(false);
			this.pcmStatTabPage.ResumeLayout(false);
			this.groupBox1.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
