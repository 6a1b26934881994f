/*
 * Builds and wires the main application window. The constructor fixes the thread culture, derives
 * a registry path from the startup folder, reads speed, refresh, admin, help and font settings
 * from that registry location, and loads the tapp settings file. From the flags that parser
 * reports it picks the file version (V5 or V4), and that version then sizes the memory buffer and
 * the read-progress block count and configures the version-aware child forms. Child forms are
 * embedded into panels and static events on the grid and trim forms are hooked to this instance.
 * Order matters: ControlViewForm, wolfReg and fv must exist before the steps that use them. Many
 * settings are static properties shared by every instance of this form.
 */
using HS_MRU;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;
using System.Text;
using System.Runtime.InteropServices;
using C1.Win.C1Chart;
using System.IO.Ports;
using PribeRa;
using System.Diagnostics;
using System.IO;
using System.Runtime.Remoting;
using CalroRen.ElbeTra;
using CalroRen.Util;
using System.Globalization;

namespace CalroRen
{
	public partial class frmMain : System.Windows.Forms.Form, IMRUClient
	{
        /// <summary>
        /// Settings files come in pairs: a plain name and a matching name ending in .enc. The
        /// constructor passes strTapp and strEncTapp together to ValidateSettingsFile but parses
        /// only the .enc path, and ControlViewForm is opened on the .enc folder file, so a rename
        /// must keep both names of a pair in step.
        /// </summary>
        private const string strTapp = "tapp.cfg";
        private const string strEncTapp = "tapp.enc";
        private const string strTRTData = "trtdata.csv";
        private const string strEncTRTData = "trtdata.enc";
        private const string strFolder = "tfolder.csv";
        private const string strEncFolder = "tfolder.enc";
        private const string strMemFolder = "tfolder.mem";
        private const string strEncMemFolder = "tfoldermem.enc";
        private const string strAltNames = "taltnames.csv";
        private const string strEncAltNames = "taltnames.enc";
        private const string strFolderImport = "tfolderimport.csv";
        private const string strEncFolderImport = "tfolderimport.enc";
        private const string strFolderImportMem = "tfolderimport.mem";
        private const string strEncFolderImportMem = "tfolderimportmem.enc";
        public const ushort readAreaNum = 16;
        private const string strVersion = "VERSION";
        /// <summary>
        /// Integer codes for toolbar buttons. The values are distinct but not contiguous (3, 10 and
        /// 17 are absent), so they cannot double as positions in a list.
        /// </summary>
        private const int TBB_LOAD = 1;
        private const int TBB_SAVE = 2;
        private const int TBB_ONLINE = 4;
        private const int TBB_OFFLINE = 5;
        private const int TBB_RELOAD = 6;
        private const int TBB_HALT = 7;
        private const int TBB_TRACK = 8;
        private const int TBB_COLOUR = 9;
        private const int TBB_XAXIS = 11;
        private const int TBB_YAXIS = 12;
        private const int TBB_FUELMAP = 13;
        private const int TBB_IGNITIONMAP = 14;
        private const int TBB_TOGGLE = 15;
        private const int TBB_NOTES = 16;
        public const int MAX_ECU_TX_SIZE = 32;
        private const int TBB_ABOUT = 18;
        public const string strPinouts = "pinout.pdf";
        /// <summary>
        /// Refresh_Rate_Very_Slow is reused as the value paired with the "Slow: 2Hz" label in
        /// speedList, beside 1000 for 1Hz and 2000 for 0.5Hz, so these values read as milliseconds
        /// between samples.
        /// </summary>
        private const int Refresh_Rate_Very_Slow = 500;
        private const int Refresh_Rate_Slow = 50;
        private const int Refresh_Rate_Medium = 10;

        private DataForwardingManager dataForwardingManager; 

		/// <summary>
		/// Reads and writes the field t directly; setting it raises no event and does not change
		/// the window caption.
		/// </summary>
		public string Title
		{
			get { return t; }
			set { t = value; }
		}

		/// <summary>
		/// The constructor gives rww its file version, the playback event, this form,
		/// ControlViewForm and dataForwardingManager. Any use of rww that relies on those links
		/// must come after construction.
		/// </summary>
		private ReadWriteWorker rww = new ReadWriteWorker();
		private DatalogManager dlc = new DatalogManager();
		frmControlView ControlViewForm;
	    frmMemDiff MemDiffForm;
	    frmDirectories DirForm;
		private frmReadAllProgress ECUReadProgress = new frmReadAllProgress();
		private frmAbout aboutForm = new frmAbout();
		private RemainingWrites remWrites = new RemainingWrites();
		private MRUManager mruManager = new MRUManager();
		private frmECUDetected ecuDetected = new frmECUDetected();
        private DatalogTab dlt = new DatalogTab();
        private PribeRa.RuntimeData wcrtd = new PribeRa.RuntimeData();
	    private PribeRa.WolfRegistry wolfReg;
	    private CalroRen.ElbeTra.HtmlHelpDisplayBrowser helpDisplay;
        private frmDashboard datalogDashBoard;
        private frmDashboard DashboardViewForm;
        private frmColorChooser colourChooser;
        private System.Diagnostics.Process acro = new System.Diagnostics.Process();
        private PsiBoostCalculator boostCalculator = new PsiBoostCalculator();
        /// <summary>
        /// Sixteen values falling from 107 to 0 in steps of 7 or 8, stored highest first.
        /// </summary>
        private List<int> boostRanges = new List<int>(new int[] { 107, 100, 93, 86, 78, 71, 64, 57, 50, 43, 36, 29, 21, 14, 7, 0 });
        private Dictionary<string, string> multiControllerDescriptions = new Dictionary<string, string>();
        private bool bColour = true;

		private System.Collections.Generic.List<AdjustableDataItem> delList =
			new System.Collections.Generic.List<AdjustableDataItem>();

        /// <summary>
        /// t backs Title. cd receives Application.StartupPath in the constructor and stays empty
        /// until then.
        /// </summary>
        private string t = "";
        private string cd = "";
        /// <summary>
        /// Starts true and is cleared when tappFileParser.Load fails. It is also passed by
        /// reference to ValidateSettingsFile, which can change it. The constructor does not stop
        /// when it turns false.
        /// </summary>
        private bool bContinue = true;
        /// <summary>
        /// Both are SortedLists, so menus built by enumerating them list entries in key order
        /// rather than in the order they were added.
        /// </summary>
        private SortedList speedList = new SortedList();
        private SortedList refreshList = new SortedList();

        private int prev_offset = 0;
        private int offset_step = 0;
        private int offset_limit_to_check = 0;

        private System.Drawing.Image img;

        // ------------------------------------------
        // Methods and Declarations used for Highlighting.

        private WolfTreeNode CurrentNode_Activate_Deactivate;
        private byte bOffOn = 0;

        private string Image_Folder_Name;

        private static string Folder_Yellow;
        private static string Name_Yellow;

        /// <summary>
        /// These static properties are shared by every frmMain instance and are usable with no
        /// instance at all. A value set from one window is seen by all of them.
        /// </summary>
        public static byte One_Time_Static
        {
            get { return One_Time; }
            set { One_Time = value;}
        }

        public static byte Special_Refresh_YellowH
        {
            get { return Special_Refresh_YellowHighlight; }
            set { Special_Refresh_YellowHighlight = value; }
        }

        public static byte Ref_Yellow_Highlight_twice
        {
            get { return Refresh_Yellow_Highlight_twice; }
            set { Refresh_Yellow_Highlight_twice = value; }
        }

        public static byte Imaging_Number
        {
            get { return Image_Number; }
            set { Image_Number = value; }
        }

        private bool nodeIsRuntimeData = false;

	    private frmMain.GraphDisplayType visibleWolfGraphType;

        private bool saveMap = false;

        private bool lightProfile = false;

        // Self Tuning Sensitivity Data Labelling
        public static double From_Vol_Global
        {
            get { return From_Vol; }
            set { From_Vol = value; }
        }
        public static double To_Vol_Global
        {
            get { return To_Vol; }
            set { To_Vol = value; }
        }
        public static double From_AFR_Global
        {
            get { return From_AFR; }
            set { From_AFR = value; }
        }
        public static double To_AFR_Global
        {
            get { return To_AFR; }
            set { To_AFR = value; }
        }

        // Self Tuning On Off Flag
        public static byte ST_Flag
        {
            get { return Self_Tuning_Flag; }
            set { Self_Tuning_Flag = value; }
        }

        private bool needToSave = false;

        private bool DelNode = false;

        // ------------------------------------------

        // Lambda 2
        public static double Lambda2_From_Vol_Global
        {
            get { return Lambda2_From_Vol; }
            set { Lambda2_From_Vol = value; }
        }
        public static double Lambda2_To_Vol_Global
        {
            get { return Lambda2_To_Vol; }
            set { Lambda2_To_Vol = value; }
        }
        public static double Lambda2_From_AFR_Global
        {
            get { return Lambda2_From_AFR; }
            set { Lambda2_From_AFR = value; }
        }
        public static double Lambda2_To_AFR_Global
        {
            get { return Lambda2_To_AFR; }
            set { Lambda2_To_AFR = value; }
        }

        // ------------------------------------------

        #region Form Data Elements

        #region Main Form Defaults
        public bool DatalogTabShowing
        {
            // True only while the datalog tab is the selected tab; any other tab, or no selection,
            // gives false.
            get { return tabControl1.SelectedTab == tpDatalog; }
        }

        public DatalogManager Datalog
        {
            get { return dlc; }
        }
        #endregion Main Form Defaults

        #region FORM: frmControlView.
        public frmDashboard DashboardClass
        {
            get { return DashboardViewForm; }
        }
        #endregion frmControlView.

        #region Registry Path and Administrator Toggle Control

        /// <summary>
        /// Static. The constructor overwrites it from the startup path each time a frmMain is
        /// built, so a value set earlier does not survive construction.
        /// </summary>
        public static string RegPath
        {
            get { return rp; }
            set { rp = value; }
        }

        /// <summary>
        /// Static. The constructor asks the registry for admin mode only while this is still false,
        /// so a true value set before construction is kept.
        /// </summary>
        public static bool Admin
        {
            get { return a; }
            set { a = value; }
        }

        #endregion Registry Path and Administrator Toggle Control

        #region Offline/Online Status
        private bool o;
        public bool Online
        {
            get { return o; }
            set { o = value; }
        }

        private string md;
        public string ModuleDir
        {
            // Set in the constructor to cd + "\Modules" and null before that. There is no setter.
            get { return md; }
        }

        /// <summary>
        /// WolfMemoryOffsets and WolfData return the same Hashtable from ControlViewForm. That form
        /// is only created in the constructor, so this, Tree and Nodes all need construction to
        /// have got past that step.
        /// </summary>
        public System.Collections.Hashtable WolfMemoryOffsets
        {
            get { return ControlViewForm.WolfMemoryOffsets; }
        }

        public WolfTree Tree
        {
            get
            {
                return ControlViewForm.Root;
            }
        }

        private bool e;
        public bool Emulation
        {
            get { return e; }
            set { e = value; }
        }
        #endregion Offline/Online Status

        #endregion Form Data Elements.


        #region Windows Form Designer generated code
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button showHideGraphBtn;
        private System.Windows.Forms.MainMenu mnuMain;
        private System.Windows.Forms.ToolBar toolBarMain;
        private System.Windows.Forms.StatusBar statusMain;
        private System.Windows.Forms.StatusBarPanel sbpCommStatus;
        private System.Windows.Forms.StatusBarPanel sbpECUInfo;
        private System.Windows.Forms.MenuItem mnuItem_ComSettings;
        private System.Windows.Forms.MenuItem mnuItem_PassThroughSettings;
        private System.Windows.Forms.ToolBarButton tbbOpenFile;
        private System.Windows.Forms.ImageList imageListTB;
        private System.Windows.Forms.ToolBarButton tbbSaveFile;
        private System.Windows.Forms.ToolBarButton tbbSep1;
        private System.Windows.Forms.StatusBarPanel sbpVersionNumber;
        private System.Windows.Forms.StatusBarPanel sbpXAxis;
        private System.Windows.Forms.StatusBarPanel sbpYAxis;
        private System.Windows.Forms.StatusBarPanel sbpReadWriteEvent;
        private System.Windows.Forms.StatusBarPanel statusBarPanel1;
        private System.Windows.Forms.ToolBarButton tbbGoOnline;
        private System.Windows.Forms.ToolBarButton toolBarButton1;
        private System.Windows.Forms.ToolBarButton tbbGoOffline;
        private System.Windows.Forms.ToolBarButton tbbLoad;
        private System.Windows.Forms.ToolBarButton tbbRuntimeUpdate;
        private System.Windows.Forms.ToolBarButton tbbOperatingPoint;
        private System.Windows.Forms.ToolBarButton tbbMapColour;
        private System.Windows.Forms.ToolBarButton toolBarButton2;
        private System.Windows.Forms.ToolBarButton tbbXAxis;
        private System.Windows.Forms.ToolBarButton tbbYAxis;
        private System.Windows.Forms.ToolBarButton tbbFuelMap;
        private System.Windows.Forms.ToolBarButton tbbIgnitionMap;
        private System.Windows.Forms.ToolBarButton tbbTreeToggle;
        private System.Windows.Forms.ToolBarButton tbbShowNotes;
        private System.Windows.Forms.ToolBarButton tbbHelp;
        private System.Windows.Forms.ToolBarButton tbbAbout;
        private System.Windows.Forms.MenuItem mnuMemDiff;
        private System.Windows.Forms.TabControl tabControl1;
		private System.Windows.Forms.TabPage tpTuning;
		private System.Windows.Forms.MenuItem mnuHelp;
		private System.Windows.Forms.MenuItem mnuAbout;
		private System.Windows.Forms.TabPage tpDatalog;
		private System.Windows.Forms.Panel leftPanel;
		private System.Windows.Forms.Panel rightPanel;
		private System.Windows.Forms.Splitter split;
		private MenuItem mnuOpen;
		private MenuItem mnuSave;
        private MenuItem mnuFile;
        private MenuItem mnuRecent;
        private MenuItem menuItem1;
        private Panel dlLeftPanel;
        private Panel dlRightPanel;
        private ToolBarButton toolBarButton4;

        private GALDALOR.Instruments.Common.ImageCollection ImageCollection1;
        private GALDALOR.Instruments.LGauge.LGauge tbDatalog;
		private GALDALOR.Instruments.Common.Caption SID8_PeakReached1_caption1;
		private GALDALOR.Instruments.LGauge.LinearScale SID8_PeakReached1_linearScale1;
		private GALDALOR.Instruments.LGauge.Band SID8_PeakReached1_bg_band1;
		private GALDALOR.Instruments.LGauge.Band SID8_PeakReached1_fg_band1;
		private GALDALOR.Instruments.LGauge.LinearNeedle SID8_PeakReached1_linearNeedle1;
		private GALDALOR.Instruments.LGauge.LinearTick SID8_PeakReached1_linearTick1;
		private GALDALOR.Instruments.LGauge.LinearTick SID8_PeakReached1_linearTick2;
		private GALDALOR.Instruments.Common.Caption SID8_PeakReached2_caption1;
		private GALDALOR.Instruments.LGauge.LinearScale SID8_PeakReached2_linearScale1;
		private GALDALOR.Instruments.LGauge.Band SID8_PeakReached2_bg_band1;
		private GALDALOR.Instruments.LGauge.Band SID8_PeakReached2_fg_band1;
		private GALDALOR.Instruments.LGauge.LinearNeedle SID8_PeakReached2_linearNeedle1;
		private GALDALOR.Instruments.LGauge.LinearTick SID8_PeakReached2_linearTick1;
		private GALDALOR.Instruments.LGauge.LinearTick SID8_PeakReached2_linearTick2;
		private Button btnPause;
		private Button btnRecord;
		private Button btnPlay;
		private System.Windows.Forms.Button btnStop;
		private System.Windows.Forms.Label lblBuffer;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Label lblPlaying;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Label lblSamples;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.Button btnClearBuffer;
		private System.Windows.Forms.ComboBox cbPlaybackSpeed;
		private GALDALOR.Instruments.Common.Caption PlaybackSlider_caption1;
		private GALDALOR.Instruments.LGauge.LinearScale PlaybackSlider_linearScale1;
		private GALDALOR.Instruments.LGauge.LinearTick PlaybackSlider_linearTick1;
		private GALDALOR.Instruments.LGauge.LinearTick PlaybackSlider_linearTick2;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label lblElapsed;

        private System.Windows.Forms.Button btnLoad;
        private GALDALOR.Instruments.LGauge.LinearNeedle PlaybackSlider_linearNeedle1;
        private GALDALOR.Instruments.LGauge.Band PlaybackSlider_bg_band_left_green;
        private GALDALOR.Instruments.LGauge.Band PlaybackSlider_bg_band_left_grey;
        private GALDALOR.Instruments.LGauge.Band PlaybackSlider_bg_band_right_green;
        private GALDALOR.Instruments.LGauge.Band PlaybackSlider_bg_band_right_grey;
		private WolfTreeNode wtn;
		private MenuItem menuItemAxis;
		private MenuItem mnuOnline;
		private MenuItem mnuOffline;
		private MenuItem mnuView;
		private MenuItem mnuComms;
		private C1Chart chart2D1;
		private C1Chart chart2D2;
		private C1Chart chart2D3;
		private C1Chart chart2D4;
		private C1.Win.C1Chart.Axis ax1;
		private C1.Win.C1Chart.Axis ax2;
		private C1.Win.C1Chart.Axis ax3;
		private Label label9;
		private Label lblFilename;
        private TAppFileParser tappFileParser;
		private Label lblRecording;
        private MenuItem menuColours;
		private MenuItem mnuChart4;
		/// <summary>
		/// Filled through a ref argument by wolfReg.LoadDefaultSpeed in the constructor, alongside
		/// the name of the default speed.
		/// </summary>
		private int sampleDelay = 0;
		private MenuItem mnuDatalog;
		private MenuItem mnuSpeed;
		private MenuItem mnuRefresh;
		private Label lblSelectedGrid;
		private Panel selectedGridDivider;
		private Panel rightPanelDashDivider;
		private Label lblHelp;
		private RichTextBox helpText;
		private Button btnMoveGraph;
		private MenuItem mnuHelpText;
        private double ecuRTDFirmwareVersion = 0.0;
		private MenuItem mnuTools;
		private MenuItem mnuMemory;
		private MenuItem mnuSlope;
		private MenuItem mnuModules;
		private MenuItem mnuLoop;
		private bool datalogLoopMode = false;
        private System.Windows.Forms.Timer firstRunTimer;
        private System.Windows.Forms.Timer labelTimer;
		private MenuItem mnuFloating;
		private MenuItem mnuImport;
		private Button btnTrace;
		private Button btn3DPointer;
		private Button btnGaugeEnable;
		private MenuItem mnuPinouts;
		private MenuItem mnuHelpFrontpage;
		private MenuItem mnuRescaler;
		private MenuItem mnuExit;
		private MenuItem menuItem2;
		private MenuItem mnuSmall;
		private MenuItem mnuLarge;
		private WolfChart2D wolf2D;
		private WolfChart3D ixtaRio;
		private WolfGrid wolfGrid;

        #endregion

        #region SELF TUNING

        /// <summary>
        /// Volatile, so a write on one thread is seen by reads on another without a cached copy
        /// getting in the way.
        /// </summary>
        private volatile bool _bStop = false;

        private WolfTreeNode wtn_SelfTune = null;
        private WolfTreeNode wtn_SelfTune_Adjustables = null;
        private WolfTreeNode wtn_FuelMap = null;
        private WolfTreeNode wtn_Lambda1 = null;
        private WolfTreeNode wtn_Lambda1_Calibration = null;
        private AdjustableDataItem wa_Lambda1_Calibration = null;
        private WolfTreeNode wtn_Lambda2_Calibration = null;
        private WolfTreeNode wtn_MCO = null;
        private WolfTreeNode wtn_MCO_Axis = null;
        private AdjustableDataItem wa_Fuel_Map = null;
        private AdjustableDataItem wa_SelfTune = null;
        private AdjustableDataItem wa_MCO = null;

	    private uint XAxis_MCO = 0;
        private uint YAxis_MCO = 0;
		private GridAxis gax;


        private uint Self_Tuning_Activate = 0;
        private uint Active_Above_RPM = 0;
        private uint Active_Below_Load = 0;
        private uint Active_Above_Engine_Temp = 0;
        private uint Active_After_Time_Running = 0;
        private uint Tuning_Rate = 0;
        private uint Tuning_Type = 0;

        private AdjustableDataItem wa_Lambda1_Adjustables = null;
        private AdjustableDataItem wa_Lambda2_Adjustables = null;


        private double Active_Below_Load_Double = 0.0;
        private double Active_Above_Engine_Temp_double = 0.0;

        private double Throttle_Pos_Change = 0.0;

        private AdjustableDataItem wa_Lambda1 = null;
        private AdjustableDataItem wa_SelfTune_Adjustables = null;

        private string Folder_Name;

        private byte Main_Map_Or_Secondary_Map;

        private byte Correct_Map_For_SelfTuning = 0;
        private int offset = 0;
        private int offset_Temp = 0;
        private byte Lambda_Value_Temp = 0;
        private double Counter_Update_SelfTuning = 0.0;
        private double Counter_Refreshing_Map_When_SelfTuning = 0.0;
        private byte Very_Fast_Tuning = 0;
        private byte Fast_Tuning = 0;
        private double Current_Tuning_Rate = 0.0;
        private byte Modify_Flag1 = 0;
        private byte Modify_Flag2 = 0;
        private byte Modify_Flag3 = 0;

        private double RTD_Load = 0.0;

        private byte First_Time_SelfTuning = 0;
        private byte STune_Valid = 0;

        private int CurrentCol_FuelMap, CurrentRow_FuelMap;
        private int xAxisRatio_FixValue;
        private int yAxisRatio_FixValue;

        private WolfTreeNode wtn_Lambda1_Adjustables = null;

		private WolfTreeNode wtn_Lambda2_Adjustables = null;

        private int right_STune;
        private int top_STune;
        private int bottom_STune;
        private int left_STune;

		private System.Windows.Forms.MenuItem menuItem4;
		private MenuItem menuItem3;
		private bool graphDisplayHidden = false;
		private bool showHideBtnDisabled = false;
		private ToolBarButton toolBarButton3;
        #endregion

        #region Silently Closing Half The Left Control Indicator

        private int m_leftPanel;
        #endregion Silently Closing Half The Left Control Indicator
		private System.Windows.Forms.MenuItem menuItem5;
		private System.Windows.Forms.MenuItem menuItem6;

        #region SHOW SEND RECEIVE TX RX WIDGET

        [DllImport("user32.dll")]
        static extern IntPtr GetSystemMenu(IntPtr hWnd, bool bRevert);

        [DllImport("user32.dll")]
        static extern int EnableMenuItem(IntPtr hMenu, int wIDEnableItem, int wEnable);

        /// <summary>
        /// PathCompactPathEx writes into pszOut a version of pszPath shortened to at most cchMax
        /// characters. The StringBuilder needs at least that much capacity before the call.
        /// </summary>
        [DllImport("shlwapi.dll", CharSet = CharSet.Auto)]
        static extern bool PathCompactPathEx(StringBuilder pszOut, string pszPath, int cchMax, int reserved);

        /// <summary>
        /// Passes a raw window message to a window handle and returns that window's result.
        /// </summary>
        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        public static extern int SendMessage(IntPtr hwnd, [MarshalAs(UnmanagedType.U4)] int Msg, IntPtr wParam, IntPtr lParam);

        /// <summary>
        /// SC_CLOSE identifies the Close command of a window's system menu. MF_ENABLED and
        /// MF_GRAYED are the flags EnableMenuItem takes to enable or grey it, given the menu handle
        /// from GetSystemMenu.
        /// </summary>
        private const int SC_CLOSE = 0xF060;
        private const int MF_ENABLED = 0x00000000;
        private const int MF_GRAYED = 0x00000001;

        #endregion SHOW SEND RECEIVE TX RX WIDGET
        private CheckBox showHoverHelpCheckBox;
        /// <summary>
        /// Registry value names read through wolfReg. The hover-help value is compared as text
        /// against the string form of true.
        /// </summary>
        private const string firstRunEnabledRegKey = "firstRun";
        private const string hoverHelpEnabledRegKey = "hoverHelpEnable";

        private Button openSectionHelpButton;

        private DisplayManager displayManager;

        private Form customForm = null;

        #region GRAPH LABEL HIGHLIGHT

        /// <summary>
        /// Defaults to 0x10000 = 65536 bytes for the V5 file version. For V4 the constructor
        /// replaces it with 0x4000 = 16384 bytes, so its length follows fv.
        /// </summary>
        private byte[] mainMap = new byte[0x10000];

        Hashtable htSpeeds = new Hashtable();
        string strDefSpeed = "Normal Speed";

		private GridAxis lastGax = null;
		private GridAxis lastGay = null;
	    private GridAxis last2DGax = null;

        #endregion

        #region PLAYBACK

        /// <summary>
        /// Volatile, like ps, so an index written on one thread is seen at once on another.
        /// </summary>
        volatile int playbackSampleIndex;

        Hashtable htForms = new Hashtable();

        /// <summary>
        /// Only a default. The constructor recomputes it from the tapp parser before any
        /// version-dependent form is created.
        /// </summary>
        PribeRa.PribeRaFile.FileVersion fv = PribeRa.PribeRaFile.FileVersion.V5;

        RuntimeDataReadState firstItem;

        /// <summary>
        /// Built unsignalled. The constructor calls Set before handing it to rww, so it starts out
        /// signalled, matching ps starting as Ended.
        /// </summary>
        System.Threading.ManualResetEvent playBackDone = new System.Threading.ManualResetEvent(false);

        bool Record = false;

        public Hashtable WolfData
        {
            get { return ControlViewForm.WolfMemoryOffsets; }
        }

        public TreeNodeCollection Nodes
        {
            get { return ControlViewForm.Root.Nodes; }
        }

        RuntimeDataValues rtdCurrent;

        byte bDown;

        double Slow_Tuning_Rate = (double)50;
        byte ZeroFour = (byte)0x4;

        private int gridHeight = 335;
        private int helpPercentage = 20;

        private bool chartChanged;
        private bool chart2D1_Painting;
        private bool chart2D2_Painting;
        private bool chart2D3_Painting;
        private double lastValue;
        private bool bSummary;
        public bool gaugeEnabled;

        #endregion

		#region Datalogging

        #region 2D Graphs
        /// <summary>
        /// Starts as Ended. Volatile so status changes cross threads without stale reads.
        /// </summary>
        volatile PlayStatus ps = PlayStatus.Ended;
        #endregion 2D Graphs

        private double speed = 1.0;
        /// <summary>
        /// Each TimeSpan holds DateTime.Now ticks taken when the form object is created, measured
        /// from the start of the DateTime calendar. Subtracting two of them gives elapsed
        /// wall-clock time.
        /// </summary>
        private TimeSpan startRun = new TimeSpan(DateTime.Now.Ticks);
        private TimeSpan startRecord = new TimeSpan(DateTime.Now.Ticks);
        private bool bFirstSample = true;
        private TimeSpan tsNow = new TimeSpan(DateTime.Now.Ticks);
        private TimeSpan tsLast = new TimeSpan(DateTime.Now.Ticks);
        #endregion

        #region "SELECT SUB-PANEL VIA MOUSE OR ARROW KEYS"

        bool bScroll = false;

        #endregion "SELECT SUB-PANEL VIA MOUSE OR ARROW KEYS";
        private TimeSpan flushTime = new TimeSpan(DateTime.Now.Ticks);

        #region LOADING NODE FROM FILE

        int m_addr = 0;
        int m_size = 0;
        int m_len = 0;
        int m_recoveries;
		#endregion LOADING NODE FROM FILE

        public frmMain()
        {
            // The culture is forced to en-US before InitializeComponent and the settings parsing,
            // so numbers format and parse with a '.' decimal point whatever the machine locale is.
            System.Threading.Thread.CurrentThread.CurrentUICulture = new CultureInfo("en-US", true);
            System.Threading.Thread.CurrentThread.CurrentCulture = System.Threading.Thread.CurrentThread.CurrentUICulture;
            // One_Time is static, so constructing any frmMain resets it to 0 for all instances.
            One_Time = 0;
            this.MinimumSize = new Size(1024, 768);

            InitializeComponent();

            // Drops the first two characters of the startup path, which are the drive letter and
            // colon on a local path, so "C:\Tools\App" contributes "\Tools\App" after the fixed
            // prefix. A path shorter than two characters would make Substring throw.
            cd = Application.StartupPath;
            RegPath = "Software\\GALRILOR\\PCSWV5\\" + cd.Substring(2, cd.Length - 2);

            // Created early because the tree event hooks, rww, the leftPanel size and the offset
            // and tree properties all read it.
            ControlViewForm = new frmControlView(cd + "\\" + strEncFolder, this, rightPanel);

            wolf2D.MouseDown += new MouseEventHandler(Chart2DMouseDown);
            wolf2D.Enter += new EventHandler(On2DGraphEnter);
            wolf2D.Initialize(wolfGrid);

            ixtaRio.MouseDown += new MouseEventHandler(Chart3DMouseDown);
            ixtaRio.Enter += new EventHandler(On3DGraphEnter);
            ixtaRio.KeyDown += new KeyEventHandler(Chart3DOnKeyDown);

            // These are static events, so the class holds a reference to this form through the
            // handler until it is removed. Each frmMain constructed adds one more subscription.
            frmTrims.OnMapTrimmed += new frmTrims.FuelMapChanged(OnMapTrimmed);
            frmTrims.OnAfterFuelMapOverallChanged += new frmTrims.FuelMapOverallChanged(OnFuelMapOverallTrim);
            frmIgnTrims.OnMapTrimmed += new frmIgnTrims.IgnitionMapChanged(OnMapTrimmed);
            frmIgnTrims.OnAfterIgnitionMapOverallChanged += new frmIgnTrims.IgnitionMapOverallChanged(OnIgnitionMapOverallTrim);
            WolfGrid.OnAfterGridChange += new WolfGrid.GridDataChanged(AfterGridChanged);

            // The Modules and pinout menu items reflect whether the directory or file exists at
            // construction time only; they are not checked again later.
            md = cd + "\\Modules";
            DirectoryInfo moduleDirInfo = new DirectoryInfo(ModuleDir);
            mnuModules.Enabled = moduleDirInfo.Exists;

            FileInfo pinoutFile = new FileInfo(cd + "\\" + strPinouts);
            mnuPinouts.Enabled = pinoutFile.Exists;

            // Under the SortedList's default comparer the menu order becomes "Full", "Slow:
            // 0.5Hz", "Slow: 1Hz", "Slow: 2Hz". Adding a key that is already present throws.
            speedList.Add("Full", 0);
            speedList.Add("Slow: 2Hz", Refresh_Rate_Very_Slow);
            speedList.Add("Slow: 1Hz", 1000);
            speedList.Add("Slow: 0.5Hz", 2000);

            IDictionaryEnumerator listEnumerator = speedList.GetEnumerator();
            while (listEnumerator.MoveNext())
            {
                MenuItem speedMenuItem = mnuSpeed.MenuItems.Add(listEnumerator.Key.ToString());
                speedMenuItem.Click += new EventHandler(OnMenuSpeedClick);
            }

            // The leading digits keep the sorted key order the same as the intended
            // fastest-to-slowest order. Each entry maps to a thread priority from Highest down to
            // Lowest.
            refreshList.Add("1. Fastest", System.Threading.ThreadPriority.Highest);
            refreshList.Add("2. Fast", System.Threading.ThreadPriority.AboveNormal);
            refreshList.Add("3. Medium", System.Threading.ThreadPriority.Normal);
            refreshList.Add("4. Slow", System.Threading.ThreadPriority.BelowNormal);
            refreshList.Add("5. Slowest", System.Threading.ThreadPriority.Lowest);

            // Needs RegPath and both finished lists, so it must follow them. wolfGrid.Initialize
            // and ixtaRio.Initialize both take wolfReg and so come after it.
            wolfReg = new PribeRa.WolfRegistry(RegPath, refreshList, speedList);
            wolfGrid.Initialize(helpText, wolf2D, this, wolfReg);

            dataForwardingManager = new DataForwardingManager();
            dataForwardingManager.Initialize();

            listEnumerator = refreshList.GetEnumerator();
            while (listEnumerator.MoveNext())
            {
                MenuItem refreshMenuItem = mnuRefresh.MenuItems.Add(listEnumerator.Key.ToString());
                refreshMenuItem.Click += new EventHandler(OnRefreshSpeedClick);
            }

            ixtaRio.Initialize(wolfGrid, wolfReg);
            this.AutoScroll = false;

            ControlViewForm.Root.AfterSelect += new TreeViewEventHandler(AfterSelect);
            ControlViewForm.Root.GotFocus += new EventHandler(ControlViewForm_GotFocus);
            showHideGraphBtn.MouseUp += new MouseEventHandler(OnPressShowHideGraphBtn);

            if (!Admin)
            {
                Admin = wolfReg.GetAdminMode();
            }

            // The first speed menu item whose text exactly equals the stored label is checked and
            // the search stops. If nothing matches, no speed item is checked.
            string defaultSpeed = wolfReg.LoadDefaultSpeed(ref sampleDelay);
            foreach (MenuItem speedItem in mnuSpeed.MenuItems)
            {
                if (speedItem.Text == defaultSpeed)
                {
                    speedItem.Checked = true;
                    break;
                }
            }

            // The pair of file names goes to validation, but only the .enc file is parsed. On a
            // load failure a message is shown and bContinue cleared, yet construction carries on
            // using the parser's flags.
            ValidateSettingsFile(strTapp, strEncTapp, new PribeRa.IxdeLio(), ref bContinue);
            tappFileParser = new TAppFileParser(cd + "\\" + strEncTapp, wolfReg);
            if (!tappFileParser.Load())
            {
                MessageBox.Show("There was an error loading " + tappFileParser.Name + " " + tappFileParser.ErrorText);
                bContinue = false;
            }

            rightPanel.Controls.Add(helpDisplay);

            // An empty result, the default passed in, means the setting was never stored, and the
            // checkbox keeps its designer state. Otherwise the box is checked only when the stored
            // text equals "True"; any other text unchecks it.
            string hoverHelpSetting = wolfReg.GetRegistryString(hoverHelpEnabledRegKey, "");
            if (hoverHelpSetting.Length > 0)
            {
                showHoverHelpCheckBox.Checked = hoverHelpSetting == true.ToString();
            }

            // V5 is chosen when the parser reports version 5 or diesel gas. For example, a
            // diesel-gas file that is not version 5 still gets V5, and only a file with neither
            // flag gets V4. Import is enabled for version 5 alone.
            mnuImport.Enabled = tappFileParser.IsVersion5;
            fv = (tappFileParser.IsVersion5 || tappFileParser.IsDieselGas)
                ? PribeRa.PribeRaFile.FileVersion.V5
                : PribeRa.PribeRaFile.FileVersion.V4;

            // V5 sets 2048 read-progress blocks. V4 leaves Blocks untouched and shrinks mainMap
            // instead.
            if (fv == PribeRa.PribeRaFile.FileVersion.V5)
            {
                ECUReadProgress.Blocks = 2048;
            }
            else
            {
                mainMap = new byte[0x4000];
            }

            // These constructors take fv and the parser flags, so they must run after fv is
            // decided.
            MemDiffForm = new frmMemDiff(fv);
            colourChooser = new frmColorChooser(fv, tappFileParser.IsOmnitek, tappFileParser.IsDieselGas);
            rww.Version5 = fv;
            DashboardViewForm = new frmDashboard(fv, tappFileParser.IsOmnitek, tappFileParser.IsDieselGas);

            // Signals the event first so that it starts signalled when rww receives it.
            playBackDone.Set();
            rww.SetEvent(playBackDone);
            rww.Main = this;
            rww.ControlViewForm = ControlViewForm;
            rww.dataForwardManager = dataForwardingManager;

            // Uses RegPath, which must already be set for the recent-file list to find its
            // registry location.
            mruManager.Initialize(this, mnuRecent, RegPath);

            tabControl1.Location = new Point(0, toolBarMain.Height);

            // TopLevel must be false before a Form is added to a panel's Controls; Windows Forms
            // rejects a top-level form as a child control.
            ControlViewForm.TopLevel = false;
            leftPanel.Location = new Point(0, 0);
            // leftPanel is sized first because rightPanel's width is derived from it. For example,
            // a 1000-pixel-wide tuning tab and a 300-pixel ControlViewForm leave 700 pixels for
            // rightPanel.
            leftPanel.Size = new Size(ControlViewForm.Width, tpTuning.Height);
            leftPanel.Controls.AddRange(new Control[] { ControlViewForm });
            ControlViewForm.Show();

            // Embedded now but shown only further down, after the datalog dashboard.
            DashboardViewForm.TopLevel = false;
            AddFormToPanel(DashboardViewForm);

            rightPanel.Location = new Point(0, 0);
            rightPanel.Size = new Size(tpTuning.Width - leftPanel.Width, tpTuning.Height);

            // On screens 1024 pixels wide or narrower the selected-grid label switches to a
            // smaller Arial font.
            if (Screen.PrimaryScreen.Bounds.Width <= 1024)
            {
                lblSelectedGrid.Font = new Font("Arial", 10f);
            }

            ContextMenu copyTextMenu = new ContextMenu();
            copyTextMenu.MenuItems.Add("Copy Text", new EventHandler(OnCopyText));
            lblSelectedGrid.ContextMenu = copyTextMenu;

            // A second, separate dashboard instance for the datalog tab, built with the same
            // version flags as DashboardViewForm.
            datalogDashBoard = new frmDashboard(fv, tappFileParser.IsOmnitek, tappFileParser.IsDieselGas);
            datalogDashBoard.TopLevel = false;
            dlRightPanel.Controls.AddRange(new Control[] { datalogDashBoard });
            datalogDashBoard.Show();
            DashboardViewForm.Show();

            // More static grid events, with the same lifetime effect as the trim-form
            // subscriptions above.
            WolfGrid.OnAddToQueue += new WolfGrid.addToQueue(UpdateMap);
            WolfGrid.SendRefresh += new WolfGrid.sendRefresh(UpdateView);

            // The memory menu is shown only in admin mode, using the Admin value settled earlier
            // in this constructor.
            mnuMemory.Visible = Admin;

            // Keeps references to the X axes of the first three charts and hides their scroll
            // bars. The fourth chart is left unchanged.
            ax1 = chart2D1.ChartArea.AxisX;
            ax2 = chart2D2.ChartArea.AxisX;
            ax3 = chart2D3.ChartArea.AxisX;
            ax1.ScrollBar.Visible = false;
            ax2.ScrollBar.Visible = false;
            ax3.ScrollBar.Visible = false;

            // Help and font choices come from the registry, while the floating option always
            // starts unchecked. The chained assignment sets both the grid's SmallGrid and
            // mnuSmall, and mnuLarge is kept as the opposite.
            mnuHelpText.Checked = wolfReg.GetHelpFlag();
            mnuFloating.Checked = false;
            wolfGrid.SmallGrid = mnuSmall.Checked = wolfReg.GetFontFlag();
            mnuLarge.Checked = !mnuSmall.Checked;

            // Whether the gauge display is shown and brought to the front, or hidden and sent
            // back, depends only on gaugeEnabled at this point.
            displayManager.Initialize(wolfReg);
            if (gaugeEnabled)
            {
                displayManager.Visible = true;
                displayManager.BringToFront();
            }
            else
            {
                displayManager.Visible = false;
                displayManager.SendToBack();
            }
        }
	}
}
