/*
 * Declares the state of a Windows Forms main window: its menus, toolbar, tabs, tree views and
 * timers, the Win32 imports it uses to post window messages, set focus and play sounds, a table of
 * SAS primitive names split into groups by start indices, and flags and counters that persist
 * between calls. The class is partial. The constructor must run InitializeComponent before any
 * control field is used, because until then every control field is null. Dispose releases the
 * designer's component container and then always hands off to the base form.
 */
using System;
using System.Threading;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Text;
using System.Reflection;
using System.Security.Principal;
using System.Runtime.InteropServices;
using ComponentScience.TransPort;

namespace SASProducts {
    /// <summary>
    /// Summary description for frmMain.
    /// </summary>
    public partial class frmMain : System.Windows.Forms.Form {
        private const string GUI_VERSION = "1.0.2";             // Version of GUI application

        /// <summary>
        /// The value lies in the range Win32 sets aside for a window's own messages (WM_USER,
        /// 0x0400, up to 0x7FFF), so it cannot collide with system messages. Posting it to this
        /// form's handle queues it for the form's message loop.
        /// </summary>
        private const int WM_EVENT = 0x0480;                    // WM_USER + 0

        /// <summary>
        /// Event kind codes. Only 11, 12 and 14 are defined; no name is given to 13.
        /// </summary>
        private const int EXPANDER_STATUS_EVENT = 11;
        private const int PHY_STATUS_EVENT = 12;
        private const int DEBUG_STATUS_EVENT = 14;

        /// <summary>
        /// Sub-codes that refine an event kind; each is read together with its kind above, so the
        /// same number 1 means different things under different kinds.
        /// </summary>
        private const int EXPANDER_STATUS_EVENT_REBOOT = 1;

        private const int DEBUG_STATUS_EVENT_STRING = 1;

        /// <summary>
        /// Five consecutive indices 0 to 4, one per device kind. Anything indexed by them must keep
        /// entries in this order and have at least five.
        /// </summary>
        private const int ndxSasExpander = 0;
        private const int ndxHba = 1;
        private const int ndxExpander = 2;
        private const int ndxDrive = 3;
        private const int ndxNoDevice = 4;

        /// <summary>
        /// These indices are not contiguous; the third jumps from 1 to 13, so any list they index
        /// needs at least 14 entries.
        /// </summary>
        private const int ndxLedDisabled = 0;
        private const int ndxLedEnabled = 1;
        private const int ndxLedOnline = 13;

        [DllImport("User32.dll", CharSet = CharSet.Unicode)]
        static extern IntPtr SetFocus(IntPtr hWnd);

        /// <summary>
        /// PostMessage queues the message and returns at once without waiting for it to be handled,
        /// so it can hand work to the UI thread from another thread. A nonzero result means the
        /// message was queued.
        /// </summary>
        [DllImport("User32.dll", EntryPoint = "PostMessageW")]
        public static extern int PostMessage(IntPtr hWnd, int Msg, int wParam, int lParam);

        /// <summary>
        /// pszSound is passed as a raw character buffer and read up to a terminating null, which is
        /// why the sound name strings below end in '\0'.
        /// </summary>
        [DllImport("Winmm.dll")]
        public static extern int PlaySound(char[] pszSound, IntPtr hmod, uint fdwSound);

        /// <summary>
        /// Designer-managed controls; all stay null until InitializeComponent creates and lays them
        /// out.
        /// </summary>
        private System.Windows.Forms.MainMenu mnu;
        private System.Windows.Forms.MenuItem mnuFile;
        private System.Windows.Forms.MenuItem mnuFileExit;
        private System.Windows.Forms.ToolBar toolBar;
        private System.Windows.Forms.StatusBar statusBar;
        private System.Windows.Forms.Panel pnlMain;
        private System.Windows.Forms.Panel pnlDisplay;
        private System.Windows.Forms.StatusBarPanel sbTime;
        private System.Windows.Forms.NotifyIcon notifyIcon;
        private System.Windows.Forms.ContextMenu ctxmnuIcon;
        private System.Windows.Forms.MenuItem ctxmnuIconRestore;
        private System.Windows.Forms.ToolBarButton tbExit;
        private System.Windows.Forms.ToolBarButton tbSep1;
        private System.Windows.Forms.ToolBarButton tbOptions;
        private System.Windows.Forms.ToolBarButton tbSep2;
        private System.Windows.Forms.ToolBarButton tbHelp;
        private System.Windows.Forms.ToolBarButton tbPrint;
        private System.Windows.Forms.TabPage pageEvents;
        private System.Windows.Forms.ListView lvEvents;
        private System.Windows.Forms.ColumnHeader colheadTimestamp;
        private System.Windows.Forms.ColumnHeader colheadSource;
        private System.Windows.Forms.ColumnHeader colheadDescription;
        private System.Windows.Forms.PictureBox pbSelrovo;
        private System.Windows.Forms.Timer timer30Sec;
        private System.Windows.Forms.MenuItem mnuHelp;
        private System.Windows.Forms.MenuItem mnuHelpAbout;
        private System.Windows.Forms.TabPage pagePhyStatus;
        private System.Windows.Forms.ContextMenu ctxmnuEvents;
        private System.Windows.Forms.MenuItem ctxmnuEventsClear;
        private System.Windows.Forms.MenuItem ctxmnuEventsPrint;
        private System.Windows.Forms.ToolTip toolTip;
        private System.Windows.Forms.MenuItem mnuFileLogon;
        private System.Windows.Forms.MenuItem mnuFileLogoff;
        private System.Windows.Forms.StatusBarPanel sbUser;
        private System.Windows.Forms.StatusBarPanel sbStatus;
        private System.Windows.Forms.ToolBarButton tbUser;
        private System.Windows.Forms.TabPage pageCLI;
        private System.Windows.Forms.TabPage pageTopology;
        private System.Windows.Forms.TextBox txtCLI;
        private System.Windows.Forms.Splitter splitter2;
        private System.Windows.Forms.Panel pnlPhyStatusTreeView;
        private System.Windows.Forms.TreeView tvPhyStatus;
        private System.Windows.Forms.MenuItem mnuConfigure;
        private System.Windows.Forms.Panel pnlTopologyLeft;
        private System.Windows.Forms.TreeView tvTopology;
        private System.Windows.Forms.Panel pnlPhyStatusRight;
        private System.Windows.Forms.ContextMenu ctxmnuCLI;
        private System.Windows.Forms.MenuItem ctxmnuCLIClear;
        private System.Windows.Forms.MenuItem ctxmnuCLISave;
        private System.Windows.Forms.MenuItem mnuSettings;
        private System.Windows.Forms.MenuItem mnuSettingsOptions;
        private System.Windows.Forms.MenuItem mnuView;
        private System.Windows.Forms.MenuItem mnuViewRefresh;
        private System.Windows.Forms.Timer timerEventDecoupling;
        private System.Windows.Forms.Timer timerCLIDelay;
        private System.Windows.Forms.MenuItem mnuFileSep2;
        private System.Windows.Forms.ToolBarButton tbRefresh;
        private System.Windows.Forms.MenuItem mnuLogPrintPreview;
        private System.Windows.Forms.MenuItem mnuLogPrint;
        private System.Windows.Forms.MenuItem mnuLog;
        private System.Windows.Forms.MenuItem mnuLogClear;
        private System.Windows.Forms.MenuItem mnuLogSep1;
        private System.Windows.Forms.ContextMenu ctxmnuExpander;
        private System.Windows.Forms.MenuItem ctxmnuExpanderRefresh;
        private System.Windows.Forms.ContextMenu ctxmnuTopology;
        private System.Windows.Forms.MenuItem ctxmnuTopologyRefresh;
        private System.Windows.Forms.ContextMenu ctxmnuPhy;
        private System.Windows.Forms.MenuItem ctxmnuPhyRefresh;
        private System.Windows.Forms.MenuItem ctxmnuExpanderConfigure;
        private System.Windows.Forms.MenuItem mnuViewExpanderStatus;
        private System.Windows.Forms.MenuItem mnuViewTopology;
        private System.Windows.Forms.MenuItem mnuViewPhyStatus;
        private System.Windows.Forms.MenuItem mnuViewEventLog;
        private System.Windows.Forms.MenuItem mnuViewCLI;
        private System.Windows.Forms.Splitter splitter1;
        private System.Windows.Forms.Panel pnlTopologyRight;
        private System.Windows.Forms.Panel pnlTopologyRightTop;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Panel pnlTopologyRightBottom;
        private System.Windows.Forms.ImageList imagesAvailablePhys;
        private System.Windows.Forms.ImageList imagesViewEdit;
        private System.Windows.Forms.ImageList imagesTabControl;
        private System.Windows.Forms.MenuItem mnuConfigurePhys;
        private ComPort comPort;
        private System.Windows.Forms.TabPage pageExpanderStatus;
        private System.Windows.Forms.MenuItem mnuConfigureExpander;
        private System.Windows.Forms.MenuItem mnuLogLogFile;
        private System.Windows.Forms.MenuItem ctxmnuPhyClearErrorCounters;
        private System.Windows.Forms.ImageList imagesTopology;
        private System.Windows.Forms.ImageList imagesToolbar;
        private System.Windows.Forms.Label lblPressLogon;
        private System.Windows.Forms.MenuItem ctxmnuIconHideWhenMinimized;
        private System.Windows.Forms.MenuItem mnuBist;
        private System.Windows.Forms.MenuItem mnuBistTx;
        private System.Windows.Forms.MenuItem mnuBistRx;
        private System.Windows.Forms.MenuItem mnuBistLoopback;
        private System.Windows.Forms.MenuItem mnuBistDuration;
        private System.Windows.Forms.MenuItem mnuBistSep1;
        private System.Windows.Forms.MenuItem mnuBistReset;
        private System.Windows.Forms.MenuItem mnuHelpFile;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.TabPage pageStatistics;
        private System.Windows.Forms.TabControl tabControl;
        private System.Windows.Forms.Panel panelStatisticsLeft;
        private System.Windows.Forms.Panel panelStatisticsRight;
        private System.Windows.Forms.Splitter splitter3;
        private System.Windows.Forms.TabControl tabControlStatistics;
        private System.Windows.Forms.TabPage phyStatTabPage;
        private System.Windows.Forms.TabPage linkStatTabPage;
        private System.Windows.Forms.TabPage pcmStatTabPage;
        private System.Windows.Forms.Button btnRefresh;
        private System.Windows.Forms.GroupBox grpbxPrimitives;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.ComboBox cbxSelectPrim;
        private System.Windows.Forms.RadioButton chkIsOtherPrim;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.RadioButton chkIsNakPrim;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.RadioButton chkIsSataPrim;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.RadioButton chkIsDonePrim;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.RadioButton chkIsOpenPrim;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.RadioButton chkIsNotifyPrim;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.RadioButton chkIsClosePrim;
        private System.Windows.Forms.RadioButton chkIsBrdcstPrim;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.Label label32;
        private System.Windows.Forms.RadioButton chkIsAlignPrim;
        private System.Windows.Forms.Label label33;
        private System.Windows.Forms.RadioButton chkIsRrdyPrim;
        private System.Windows.Forms.Label label34;
        private System.Windows.Forms.RadioButton chkIsAipPrim;
        private System.Windows.Forms.Label label35;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.Button btnSet;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.TextBox txtMaxConnTime;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox cbxCounter2Src;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cbxCounter1Src;
        private System.Windows.Forms.Button btnPcmRefresh;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.Button btnPcmSet;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.ComboBox cbxPcmCounterSrc;
        private System.Windows.Forms.TreeView tvPhyStatistics;

        /// <summary>
        /// Starts false and is kept as a field so its value survives between calls.
        /// </summary>
        private bool phyStatisticsSet = false;

        /// <summary>
        /// Display names for 88 primitives (indices 0 to 87), grouped by family; the trailing
        /// comments mark where several groups begin. The *_INDEX fields below must match these
        /// positions, so inserting or removing an entry means shifting every later start index.
        /// </summary>
        private string[] strPrim = new string[] {
            "AIP (Normal)",                         // 0
            "AIP (Reserved 0)",
            "AIP (Reserved 1)",
            "AIP (Reserved 2)",
            "AIP (Reserved Waiting on Partial)",
            "AIP (Waiting on Connection)",
            "AIP (Waiting on Device)",
            "AIP (Waiting on Partial)",
            "ALIGN (0)",                            // 8
            "ALIGN (1)",
            "ALIGN (2)",
            "ALIGN (3)",
            "Broadcast (Change)",                   // 12
            "Broadcast (SES)",
            "Broadcast (Reserved 1)",
            "Broadcast (Reserved 2)",
            "Broadcast (Reserved 3)",
            "Broadcast (Reserved 4)",
            "Broadcast (Reserved Change 0)",
            "Broadcast (Reserved Change 1)",
            "Close (Clear Affiliation)",            // 20
            "Close (Normal)",
            "Close (Reserved 0)",
            "Close (Reserved 1)",
            "Notify (Enable Spinup)",               // 24
            "Notify (Reserved 0)",
            "Notify (Reserved 1)",
            "Notify (Reserved 2)",
            "OPEN Accept",                          // 28
            "OPEN Reject (Bad Destination)",
            "OPEN Reject (Connection Rate Not Supported)",
            "OPEN Reject (No Destination)",
            "OPEN Reject (Pathway Blocked)",
            "OPEN Reject (Protocol Not Supported)",
            "OPEN Reject (Reserved Abandon 0)",
            "OPEN Reject (Reserved Abandon 1)",
            "OPEN Reject (Reserved Abandon 2)",
            "OPEN Reject (Reserved Abandon 3)",
            "OPEN Reject (Reserved Continue 0)",
            "OPEN Reject (Reserved Continue 1)",
            "OPEN Reject (Reserved Initialize 0)",
            "OPEN Reject (Reserved Initialize 1)",
            "OPEN Reject (Reserved Stop 0)",
            "OPEN Reject (Stop 1)",
            "OPEN Reject (Retry)",
            "OPEN Reject (STP Resources Busy)",
            "OPEN Reject (Wrong Destination)",      // 46
            "DONE (ACK/NAK Timeout)",
            "DONE (Credit Timeout)",
            "DONE (Normal)",
            "DONE (Reserved 0)",
            "DONE (Reserved 1)",
            "DONE (Reserved Timeout 0)",
            "DONE (Reserved Timeout 1)",
            "SATA_CONT",                            // 54
            "SATA_DMAT",
            "SATA_EOF",
            "SATA_ERROR",
            "SATA_HOLD",
            "SATA_HOLDA",
            "SATA_PMACK",
            "SATA_PMNAK",
            "SATA_PMREQ_P",
            "SATA_PMREQ_S",
            "SATA_R_ERR",
            "SATA_R_IP",
            "SATA_R_OK",
            "SATA_R_RDY",
            "SATA_SOF",
            "SATA_SYNC",
            "SATA_WTRM",
            "SATA_X_RDY",
            "NAK (CRC Error)",                      // 72
            "NAK (Reserved 0)",
            "NAK (Reserved 1)",
            "NAK (Reserved 2)",
            "RRDY (Normal)",                        // 76
            "RRDY (Reserved 0)",
            "RRDY (Reserved 1)",
            "BREAK",                                // 79
            "EOAF",
            "ERROR",
            "HARD_RESET",
            "SOAF",
            "ACK",                                  // 84
            "CREDIT_BLOCKED",
            "EOF",
            "SOF"                                   // 87
        };

        /// <summary>
        /// Start index of each group in strPrim. A group runs from its start up to one below the
        /// next start. For example, CLS_INDEX 20 and NOTIFY_INDEX 24 give Close entries 20 to 23,
        /// and OPN_INDEX 28 with DONE_INDEX 47 gives the 19 OPEN entries 28 to 46.
        /// </summary>
        private int AIP_INDEX = 0;
        private int ALIGN_INDEX = 8;
        private int BRDCST_INDEX = 12;
        private int CLS_INDEX = 20;
        private int NOTIFY_INDEX = 24;
        private int OPN_INDEX = 28;
        /// <summary>
        /// strPrim[47] is "DONE (ACK/NAK Timeout)", the first DONE entry, just after "OPEN Reject
        /// (Wrong Destination)" at 46. The DONE group therefore spans 47 to 53, and SATA starts at
        /// 54.
        /// </summary>
        private int DONE_INDEX = 47;
        private int SATA_INDEX = 54;
        private int NAK_INDEX = 72;
        private int RRDY_INDEX = 76;
        /// <summary>
        /// The last group runs from 79 ("BREAK") to MAX_INDEX. MAX_INDEX is inclusive: 87 is the
        /// final valid index of strPrim, whose length is 88. A loop bound must therefore use &lt;=
        /// MAX_INDEX, not &lt;.
        /// </summary>
        private int OTHER_INDEX = 79;
        private int MAX_INDEX = 87;

        /// <summary>
        /// Starts at 0, the first element of a zero-based index.
        /// </summary>
        private int statisticsPhySelected = 0;
        /// <summary>
        /// Views start null and exist only after something assigns them, so any use must allow for
        /// null until then.
        /// </summary>
        private ExpanderView expanderView = null;
        private PhyView phyView = null;
        private PhyStatisticsView phystatisticsView = null;

        private GListBox lbTopology = null;

        /// <summary>
        /// Initial settings. The CLI starts enabled, topology refresh is requested, phy parameters
        /// may be set, expander parameters may not, and the CLI timer is not held running.
        /// </summary>
        private bool expanderOn = false;
        private bool cliEnabled = true;
        private bool keepCliTimerRunning = false;
        private bool refreshTopology = true;
        private bool allowSetPhyParameters = true;
        private bool allowSetExpanderParameters = false;

        /// <summary>
        /// Starts at -1, outside any zero-based index, unlike statisticsPhySelected, which starts
        /// at 0. phyCount starts at 0 until a count is stored.
        /// </summary>
        private int phySelected = -1;
        private int phyCount = 0;

        private Options options = null;
        private OptionsExp optionsexp = null;

        /// <summary>
        /// Null until assigned, so code must not read its length before then.
        /// </summary>
        private int[] expanderPhyOptions = null;
        private int expanderOptions = 0;

        /// <summary>
        /// Print position fields persist across separate calls, both starting at 0. A new run that
        /// reads them sees whatever the previous run left.
        /// </summary>
        private int logonFlag = 0;
        private int currentPrintEntry = 0;
        private int currentPrintPage = 0;

        /// <summary>
        /// Text accumulated here persists across calls until the builder is cleared.
        /// </summary>
        private StringBuilder sbCLI = new StringBuilder();

        /// <summary>
        /// eventInProgress starts false. It and sbEvent live on the form, so partial event text and
        /// its flag carry over from one call to the next.
        /// </summary>
        private bool eventInProgress = false;
        private StringBuilder sbEvent = new StringBuilder();

        /// <summary>
        /// GetExecutingAssembly returns the assembly that contains this code, which gives access to
        /// its embedded resources and version data.
        /// </summary>
        private System.Reflection.Assembly assembly = System.Reflection.Assembly.GetExecutingAssembly();

        /// <summary>
        /// An untyped ArrayList: items come back as object and must be cast by whoever reads them.
        /// </summary>
        private ArrayList availableSerialPorts = new ArrayList();

        /// <summary>
        /// Standard PlaySound flags. SND_FILENAME treats pszSound as a file name, SND_ASYNC returns
        /// before the sound finishes, and SND_LOOP repeats until stopped and needs SND_ASYNC. For
        /// example, SND_FILENAME | SND_ASYNC is 0x00020001, a one-shot file playback that does not
        /// block.
        /// </summary>
        private UInt32 SND_FILENAME = 0x00020000;
        private UInt32 SND_ASYNC = 0x0001;
        private UInt32 SND_LOOP = 0x0008;

        /// <summary>
        /// The explicit '\0' is the terminator PlaySound reads up to; a string's character array
        /// carries no terminator of its own. Removing it would let the native call read past the
        /// name.
        /// </summary>
        private string soundStartup = "Startup.wav" + '\0';
        private string soundShutdown = "Shutdown.wav" + '\0';
        private string soundLogon = "Logon.wav" + '\0';

        private System.Windows.Forms.MenuItem mnuConfigureStatistics;
        private System.Windows.Forms.ImageList imageTabStatistics;
        private System.Windows.Forms.MenuItem mnuViewStatistics;
        private System.Windows.Forms.ContextMenu ctxmnuStatistics;
        private System.Windows.Forms.MenuItem ctxmnuStatRefresh;
        private System.Windows.Forms.Label lblCntr1Res;
        private System.Windows.Forms.Label lblCntr2Res;
        private System.Windows.Forms.Label lblBadOpenCntRes;
        private System.Windows.Forms.Label lblParityErrCntRes;
        private System.Windows.Forms.Label lblCntrSrcres;
        private System.Windows.Forms.MenuItem mnuFileSave;
        private System.Windows.Forms.MenuItem mnuFileLoad;
        private System.Windows.Forms.MenuItem mnuFileEEprom;
        private System.Windows.Forms.MenuItem mnuFileClrEEprom;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;


        /// <summary>
        /// InitializeComponent creates every control field and wires up its handlers. It must run
        /// before anything touches those fields.
        /// </summary>
        public frmMain() {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing) {
            // disposing is true only on an explicit Dispose call, when releasing managed objects
            // is valid. From a finalizer it is false, and managed members may already be gone, so
            // only the base call runs.
            if (disposing) {
                // components is checked for null because it may never have been created.
                if (components != null) {
                    components.Dispose();
                }
            }
            // The base call runs in both cases so the form releases its own window and handle.
            base.Dispose(disposing);
        }

    }
}
