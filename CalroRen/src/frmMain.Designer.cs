namespace CalroRen
{
	public partial class frmMain : System.Windows.Forms.Form
	{
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.mnuMain = new System.Windows.Forms.MainMenu(this.components);
			this.mnuFile = new System.Windows.Forms.MenuItem();
			this.mnuOpen = new System.Windows.Forms.MenuItem();
			this.mnuSave = new System.Windows.Forms.MenuItem();
			this.menuItem1 = new System.Windows.Forms.MenuItem();
			this.mnuRecent = new System.Windows.Forms.MenuItem();
			this.menuItem2 = new System.Windows.Forms.MenuItem();
			this.mnuExit = new System.Windows.Forms.MenuItem();
			this.mnuView = new System.Windows.Forms.MenuItem();
			this.menuItemAxis = new System.Windows.Forms.MenuItem();
			this.mnuRefresh = new System.Windows.Forms.MenuItem();
			this.mnuHelpText = new System.Windows.Forms.MenuItem();
			this.mnuFloating = new System.Windows.Forms.MenuItem();
			this.menuItem3 = new System.Windows.Forms.MenuItem();
			this.mnuLarge = new System.Windows.Forms.MenuItem();
			this.mnuSmall = new System.Windows.Forms.MenuItem();
			this.menuItem4 = new System.Windows.Forms.MenuItem();
			this.mnuChart4 = new System.Windows.Forms.MenuItem();
			this.mnuDatalog = new System.Windows.Forms.MenuItem();
			this.mnuSpeed = new System.Windows.Forms.MenuItem();
			this.mnuLoop = new System.Windows.Forms.MenuItem();
			this.menuColours = new System.Windows.Forms.MenuItem();
			this.mnuComms = new System.Windows.Forms.MenuItem();
			this.mnuOnline = new System.Windows.Forms.MenuItem();
			this.mnuOffline = new System.Windows.Forms.MenuItem();
			this.menuItem5 = new System.Windows.Forms.MenuItem();
			this.mnuItem_ComSettings = new System.Windows.Forms.MenuItem();
			this.mnuItem_PassThroughSettings = new System.Windows.Forms.MenuItem();
			this.mnuTools = new System.Windows.Forms.MenuItem();
			this.mnuSlope = new System.Windows.Forms.MenuItem();
			this.mnuMemory = new System.Windows.Forms.MenuItem();
			this.mnuMemDiff = new System.Windows.Forms.MenuItem();
			this.mnuModules = new System.Windows.Forms.MenuItem();
			this.mnuImport = new System.Windows.Forms.MenuItem();
			this.mnuRescaler = new System.Windows.Forms.MenuItem();
			this.mnuHelp = new System.Windows.Forms.MenuItem();
			this.mnuHelpFrontpage = new System.Windows.Forms.MenuItem();
			this.mnuPinouts = new System.Windows.Forms.MenuItem();
			this.menuItem6 = new System.Windows.Forms.MenuItem();
			this.mnuAbout = new System.Windows.Forms.MenuItem();
			this.toolBarMain = new System.Windows.Forms.ToolBar();
			this.tbbSep1 = new System.Windows.Forms.ToolBarButton();
			this.tbbOpenFile = new System.Windows.Forms.ToolBarButton();
			this.tbbSaveFile = new System.Windows.Forms.ToolBarButton();
			this.toolBarButton1 = new System.Windows.Forms.ToolBarButton();
			this.tbbGoOnline = new System.Windows.Forms.ToolBarButton();
			this.tbbGoOffline = new System.Windows.Forms.ToolBarButton();
			this.tbbLoad = new System.Windows.Forms.ToolBarButton();
			this.tbbRuntimeUpdate = new System.Windows.Forms.ToolBarButton();
			this.tbbOperatingPoint = new System.Windows.Forms.ToolBarButton();
			this.tbbMapColour = new System.Windows.Forms.ToolBarButton();
			this.toolBarButton2 = new System.Windows.Forms.ToolBarButton();
			this.tbbXAxis = new System.Windows.Forms.ToolBarButton();
			this.tbbYAxis = new System.Windows.Forms.ToolBarButton();
			this.tbbFuelMap = new System.Windows.Forms.ToolBarButton();
			this.tbbIgnitionMap = new System.Windows.Forms.ToolBarButton();
			this.tbbTreeToggle = new System.Windows.Forms.ToolBarButton();
			this.tbbShowNotes = new System.Windows.Forms.ToolBarButton();
			this.toolBarButton3 = new System.Windows.Forms.ToolBarButton();
			this.tbbAbout = new System.Windows.Forms.ToolBarButton();
			this.showHoverHelpCheckBox = new System.Windows.Forms.CheckBox();
			this.openSectionHelpButton = new System.Windows.Forms.Button();
			this.statusMain = new System.Windows.Forms.StatusBar();
			this.sbpCommStatus = new System.Windows.Forms.StatusBarPanel();
			this.sbpECUInfo = new System.Windows.Forms.StatusBarPanel();
			this.sbpVersionNumber = new System.Windows.Forms.StatusBarPanel();
			this.sbpXAxis = new System.Windows.Forms.StatusBarPanel();
			this.sbpYAxis = new System.Windows.Forms.StatusBarPanel();
			this.sbpReadWriteEvent = new System.Windows.Forms.StatusBarPanel();
			this.statusBarPanel1 = new System.Windows.Forms.StatusBarPanel();
			this.tabControl1 = new System.Windows.Forms.TabControl();
			this.tpTuning = new System.Windows.Forms.TabPage();
			this.rightPanel = new System.Windows.Forms.Panel();
			this.showHideGraphBtn = new System.Windows.Forms.Button();
			this.btnGaugeEnable = new System.Windows.Forms.Button();
			this.btnMoveGraph = new System.Windows.Forms.Button();
			this.btnTrace = new System.Windows.Forms.Button();
			this.btn3DPointer = new System.Windows.Forms.Button();
			this.selectedGridDivider = new System.Windows.Forms.Panel();
			this.rightPanelDashDivider = new System.Windows.Forms.Panel();
			this.lblSelectedGrid = new System.Windows.Forms.Label();
			this.lblHelp = new System.Windows.Forms.Label();
			this.helpText = new System.Windows.Forms.RichTextBox();
			this.wolfGrid = new CalroRen.WolfGrid();
			this.wolf2D = new CalroRen.WolfChart2D();
			this.ixtaRio = new CalroRen.WolfChart3D();
			this.displayManager = new CalroRen.ElbeTra.DisplayManager();
			this.helpDisplay = new CalroRen.ElbeTra.HtmlHelpDisplayBrowser();
			this.split = new System.Windows.Forms.Splitter();
			this.leftPanel = new System.Windows.Forms.Panel();
			this.tpDatalog = new System.Windows.Forms.TabPage();
			this.dlLeftPanel = new System.Windows.Forms.Panel();
			this.chart2D1 = new C1.Win.C1Chart.C1Chart();
			this.chart2D2 = new C1.Win.C1Chart.C1Chart();
			this.chart2D3 = new C1.Win.C1Chart.C1Chart();
			this.chart2D4 = new C1.Win.C1Chart.C1Chart();
			this.dlRightPanel = new System.Windows.Forms.Panel();
			this.btnLoad = new System.Windows.Forms.Button();
			this.btnRecord = new System.Windows.Forms.Button();
			this.btnStop = new System.Windows.Forms.Button();
			this.btnPlay = new System.Windows.Forms.Button();
			this.btnPause = new System.Windows.Forms.Button();
			this.btnClearBuffer = new System.Windows.Forms.Button();
			this.cbPlaybackSpeed = new System.Windows.Forms.ComboBox();
			this.label6 = new System.Windows.Forms.Label();
			this.tbDatalog = new GALDALOR.Instruments.LGauge.LGauge();
			this.PlaybackSlider_linearScale1 = new GALDALOR.Instruments.LGauge.LinearScale();
			this.PlaybackSlider_bg_band_left_green = new GALDALOR.Instruments.LGauge.Band();
			this.PlaybackSlider_bg_band_left_grey = new GALDALOR.Instruments.LGauge.Band();
			this.PlaybackSlider_bg_band_right_green = new GALDALOR.Instruments.LGauge.Band();
			this.PlaybackSlider_bg_band_right_grey = new GALDALOR.Instruments.LGauge.Band();
			this.PlaybackSlider_linearNeedle1 = new GALDALOR.Instruments.LGauge.LinearNeedle();
			this.lblBuffer = new System.Windows.Forms.Label();
			this.label9 = new System.Windows.Forms.Label();
			this.lblFilename = new System.Windows.Forms.Label();
			this.label8 = new System.Windows.Forms.Label();
			this.lblSamples = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.lblElapsed = new System.Windows.Forms.Label();
			this.label7 = new System.Windows.Forms.Label();
			this.lblPlaying = new System.Windows.Forms.Label();
			this.lblRecording = new System.Windows.Forms.Label();
			this.firstRunTimer = new System.Windows.Forms.Timer(this.components);
			this.labelTimer = new System.Windows.Forms.Timer(this.components);
			((System.ComponentModel.ISupportInitialize)(this.sbpCommStatus)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.sbpECUInfo)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.sbpVersionNumber)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.sbpXAxis)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.sbpYAxis)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.sbpReadWriteEvent)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.statusBarPanel1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tbDatalog)).BeginInit();
			this.tabControl1.SuspendLayout();
			this.tpTuning.SuspendLayout();
			this.rightPanel.SuspendLayout();
			this.tpDatalog.SuspendLayout();
			this.dlLeftPanel.SuspendLayout();
			this.dlRightPanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// mnuMain
			// 
			this.mnuMain.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
				this.mnuFile, this.mnuView, this.mnuDatalog, this.mnuComms, this.mnuTools, this.mnuHelp});
			// 
			// mnuFile
			// 
			this.mnuFile.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
				this.mnuOpen, this.mnuSave, this.menuItem1, this.mnuRecent, this.menuItem2, this.mnuExit});
			this.mnuFile.Text = "&File";
			this.mnuOpen.Shortcut = System.Windows.Forms.Shortcut.CtrlO;
			this.mnuOpen.Text = "&Open Map...";
			this.mnuOpen.Click += new System.EventHandler(this.OnOpen);
			this.mnuSave.Shortcut = System.Windows.Forms.Shortcut.CtrlS;
			this.mnuSave.Text = "&Save Map...";
			this.mnuSave.Click += new System.EventHandler(this.OnSave);
			this.menuItem1.Text = "-";
			this.mnuRecent.Text = "&Recent Files";
			this.menuItem2.Text = "-";
			this.mnuExit.Text = "E&xit";
			this.mnuExit.Click += new System.EventHandler(this.OnExit);
			// 
			// mnuView
			// 
			this.mnuView.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
				this.menuItemAxis, this.mnuRefresh, this.mnuHelpText, this.mnuFloating, this.menuItem3,
				this.mnuLarge, this.mnuSmall, this.menuItem4, this.mnuChart4});
			this.mnuView.Text = "&View";
			this.mnuView.Popup += new System.EventHandler(this.OnViewPopup);
			this.menuItemAxis.Text = "&Axis Resolution...";
			this.menuItemAxis.Click += new System.EventHandler(this.mnuAxisClick);
			this.mnuRefresh.Text = "&Refresh Speed";
			this.mnuHelpText.Text = "&Help Text";
			this.mnuHelpText.Click += new System.EventHandler(this.OnClickHelpText);
			this.mnuFloating.Text = "3D Graph &Pointer";
			this.mnuFloating.Click += new System.EventHandler(this.OnClickFloating);
			this.menuItem3.Text = "-";
			this.mnuLarge.RadioCheck = true;
			this.mnuLarge.Text = "&Large Font";
			this.mnuLarge.Click += new System.EventHandler(this.OnLargeFont);
			this.mnuSmall.RadioCheck = true;
			this.mnuSmall.Text = "&Small Font";
			this.mnuSmall.Click += new System.EventHandler(this.OnSmallFont);
			this.menuItem4.Text = "Light/Dark &Colours";
			this.menuItem4.Click += new System.EventHandler(this.OnToggleColours);
			this.mnuChart4.Text = "Datalog Summary &Chart";
			this.mnuChart4.Click += new System.EventHandler(this.OnChart4);
			// 
			// mnuDatalog
			// 
			this.mnuDatalog.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
				this.mnuSpeed, this.mnuLoop, this.menuColours});
			this.mnuDatalog.Text = "&Datalog";
			this.mnuSpeed.Text = "&Logging Speed";
			this.mnuLoop.Text = "Loop &Playback";
			this.mnuLoop.Click += new System.EventHandler(this.OnMenuLoop);
			this.menuColours.Text = "Chart &Colours...";
			this.menuColours.Click += new System.EventHandler(this.OnClickColours);
			// 
			// mnuComms
			// 
			this.mnuComms.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
				this.mnuOnline, this.mnuOffline, this.menuItem5, this.mnuItem_ComSettings, this.mnuItem_PassThroughSettings});
			this.mnuComms.Text = "&Comms";
			this.mnuOnline.Text = "Go &Online";
			this.mnuOnline.Click += new System.EventHandler(this.ClickOnline);
			this.mnuOffline.Enabled = false;
			this.mnuOffline.Text = "Go O&ffline";
			this.mnuOffline.Click += new System.EventHandler(this.ClickOffline);
			this.menuItem5.Text = "-";
			this.mnuItem_ComSettings.Text = "&Comm Settings...";
			this.mnuItem_ComSettings.Click += new System.EventHandler(this.OnClickCommSettings);
			this.mnuItem_PassThroughSettings.Text = "&Pass Through Settings...";
			this.mnuItem_PassThroughSettings.Click += new System.EventHandler(this.OnClickPassThroughSettings);
			// 
			// mnuTools
			// 
			this.mnuTools.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
				this.mnuSlope, this.mnuMemory, this.mnuMemDiff, this.mnuModules, this.mnuImport, this.mnuRescaler});
			this.mnuTools.Text = "&Tools";
			this.mnuSlope.Text = "&Slope Wizard...";
			this.mnuSlope.Click += new System.EventHandler(this.OnClickSlope);
			this.mnuMemory.Text = "&Memory...";
			this.mnuMemory.Click += new System.EventHandler(this.OnClickMemory);
			this.mnuMemDiff.Text = "Memory &Diff...";
			this.mnuMemDiff.Click += new System.EventHandler(this.mnuMemDiff_Click);
			this.mnuModules.Text = "M&odules...";
			this.mnuModules.Click += new System.EventHandler(this.OnClickModules);
			this.mnuImport.Text = "&Import...";
			this.mnuImport.Click += new System.EventHandler(this.OnClickImport);
			this.mnuRescaler.Text = "Injector &Rescaler...";
			this.mnuRescaler.Click += new System.EventHandler(this.OnRescaler);
			// 
			// mnuHelp
			// 
			this.mnuHelp.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
				this.mnuHelpFrontpage, this.mnuPinouts, this.menuItem6, this.mnuAbout});
			this.mnuHelp.Text = "&Help";
			this.mnuHelpFrontpage.Text = "&Front Page";
			this.mnuHelpFrontpage.Click += new System.EventHandler(this.OnHelpFrontpage);
			this.mnuPinouts.Text = "&Pinouts";
			this.mnuPinouts.Click += new System.EventHandler(this.OnPinouts);
			this.menuItem6.Text = "-";
			this.mnuAbout.Text = "&About";
			this.mnuAbout.Click += new System.EventHandler(this.menuItem_About_Click);
			// 
			// toolBarMain (button index = case in toolBarMain_ButtonClick)
			// 
			this.toolBarMain.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.toolBarMain.Appearance = System.Windows.Forms.ToolBarAppearance.Flat;
			this.toolBarMain.Buttons.AddRange(new System.Windows.Forms.ToolBarButton[] {
				this.tbbSep1, this.tbbOpenFile, this.tbbSaveFile, this.toolBarButton1, this.tbbGoOnline, this.tbbGoOffline,
				this.tbbLoad, this.tbbRuntimeUpdate, this.tbbOperatingPoint, this.tbbMapColour, this.toolBarButton2,
				this.tbbXAxis, this.tbbYAxis, this.tbbFuelMap, this.tbbIgnitionMap, this.tbbTreeToggle, this.tbbShowNotes,
				this.toolBarButton3, this.tbbAbout});
			this.toolBarMain.Dock = System.Windows.Forms.DockStyle.None;
			this.toolBarMain.DropDownArrows = true;
			this.toolBarMain.Location = new System.Drawing.Point(100, 0);
			this.toolBarMain.Name = "toolBarMain";
			this.toolBarMain.ShowToolTips = true;
			this.toolBarMain.Size = new System.Drawing.Size(916, 42);
			this.toolBarMain.TabIndex = 0;
			this.toolBarMain.TextAlign = System.Windows.Forms.ToolBarTextAlign.Right;
			this.toolBarMain.Wrappable = false;
			this.toolBarMain.ButtonClick += new System.Windows.Forms.ToolBarButtonClickEventHandler(this.toolBarMain_ButtonClick);
			this.tbbSep1.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
			this.tbbOpenFile.Text = "Open";
			this.tbbOpenFile.ToolTipText = "Open a map file";
			this.tbbSaveFile.Enabled = false;
			this.tbbSaveFile.Text = "Save";
			this.tbbSaveFile.ToolTipText = "Save the map file";
			this.toolBarButton1.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
			this.tbbGoOnline.Text = "Online";
			this.tbbGoOnline.ToolTipText = "Go online with the ECU";
			this.tbbGoOffline.Enabled = false;
			this.tbbGoOffline.Text = "Offline";
			this.tbbGoOffline.ToolTipText = "Go offline";
			this.tbbLoad.Enabled = false;
			this.tbbLoad.Text = "Reload";
			this.tbbLoad.ToolTipText = "Reload the map from the ECU";
			this.tbbRuntimeUpdate.Style = System.Windows.Forms.ToolBarButtonStyle.ToggleButton;
			this.tbbRuntimeUpdate.Text = "Halt";
			this.tbbRuntimeUpdate.ToolTipText = "Halt runtime data";
			this.tbbOperatingPoint.Style = System.Windows.Forms.ToolBarButtonStyle.ToggleButton;
			this.tbbOperatingPoint.Text = "Track";
			this.tbbOperatingPoint.ToolTipText = "Track the operating point";
			this.tbbMapColour.Style = System.Windows.Forms.ToolBarButtonStyle.ToggleButton;
			this.tbbMapColour.Text = "Colour";
			this.tbbMapColour.ToolTipText = "Map colours on or off";
			this.toolBarButton2.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
			this.tbbXAxis.Text = "X Axis";
			this.tbbXAxis.ToolTipText = "Change the X axis ratio";
			this.tbbYAxis.Text = "Y Axis";
			this.tbbYAxis.ToolTipText = "Change the Y axis ratio";
			this.tbbFuelMap.Text = "Fuel";
			this.tbbFuelMap.ToolTipText = "Fuel map";
			this.tbbIgnitionMap.Text = "Ignition";
			this.tbbIgnitionMap.ToolTipText = "Ignition map";
			this.tbbTreeToggle.Text = "Tree";
			this.tbbTreeToggle.ToolTipText = "Show or hide the tree";
			this.tbbShowNotes.Text = "Notes";
			this.tbbShowNotes.ToolTipText = "Notes";
			this.toolBarButton3.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
			this.tbbAbout.Text = "About";
			this.tbbAbout.ToolTipText = "About";
			// 
			// showHoverHelpCheckBox
			// 
			this.showHoverHelpCheckBox.Location = new System.Drawing.Point(4, 0);
			this.showHoverHelpCheckBox.Name = "showHoverHelpCheckBox";
			this.showHoverHelpCheckBox.Size = new System.Drawing.Size(94, 20);
			this.showHoverHelpCheckBox.TabIndex = 1;
			this.showHoverHelpCheckBox.Text = "Hover Help";
			this.showHoverHelpCheckBox.Checked = true;
			this.showHoverHelpCheckBox.CheckedChanged += new System.EventHandler(this.HoverHelpCheckChange);
			// 
			// openSectionHelpButton
			// 
			this.openSectionHelpButton.Location = new System.Drawing.Point(2, 20);
			this.openSectionHelpButton.Name = "openSectionHelpButton";
			this.openSectionHelpButton.Size = new System.Drawing.Size(96, 22);
			this.openSectionHelpButton.TabIndex = 2;
			this.openSectionHelpButton.Text = "Section Help";
			this.openSectionHelpButton.Click += new System.EventHandler(this.openSectionHelpButton_Click);
			// 
			// statusMain
			// 
			this.statusMain.Location = new System.Drawing.Point(0, 692);
			this.statusMain.Name = "statusMain";
			this.statusMain.Panels.AddRange(new System.Windows.Forms.StatusBarPanel[] {
				this.sbpCommStatus, this.sbpECUInfo, this.sbpVersionNumber, this.sbpXAxis, this.sbpYAxis,
				this.sbpReadWriteEvent, this.statusBarPanel1});
			this.statusMain.ShowPanels = true;
			this.statusMain.Size = new System.Drawing.Size(1016, 22);
			this.statusMain.TabIndex = 4;
			this.sbpCommStatus.Width = 160;
			this.sbpECUInfo.Width = 40;
			this.sbpVersionNumber.Width = 120;
			this.sbpXAxis.Width = 100;
			this.sbpYAxis.Width = 100;
			this.sbpReadWriteEvent.Width = 110;
			this.statusBarPanel1.AutoSize = System.Windows.Forms.StatusBarPanelAutoSize.Spring;
			// 
			// tabControl1
			// 
			this.tabControl1.Controls.Add(this.tpTuning);
			this.tabControl1.Controls.Add(this.tpDatalog);
			this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tabControl1.Location = new System.Drawing.Point(0, 42);
			this.tabControl1.Name = "tabControl1";
			this.tabControl1.SelectedIndex = 0;
			this.tabControl1.Size = new System.Drawing.Size(1016, 650);
			this.tabControl1.TabIndex = 3;
			this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.TabChanged);
			// 
			// tpTuning
			// 
			this.tpTuning.Controls.Add(this.rightPanel);
			this.tpTuning.Controls.Add(this.split);
			this.tpTuning.Controls.Add(this.leftPanel);
			this.tpTuning.Location = new System.Drawing.Point(4, 22);
			this.tpTuning.Name = "tpTuning";
			this.tpTuning.Size = new System.Drawing.Size(1008, 624);
			this.tpTuning.TabIndex = 0;
			this.tpTuning.Text = "Tuning";
			// 
			// leftPanel (hosts frmControlView)
			// 
			this.leftPanel.Dock = System.Windows.Forms.DockStyle.Left;
			this.leftPanel.Location = new System.Drawing.Point(0, 0);
			this.leftPanel.Name = "leftPanel";
			this.leftPanel.Size = new System.Drawing.Size(240, 624);
			this.leftPanel.TabIndex = 0;
			this.leftPanel.Resize += new System.EventHandler(this.OnLeftPanelResize);
			// 
			// split
			// 
			this.split.Location = new System.Drawing.Point(240, 0);
			this.split.Name = "split";
			this.split.Size = new System.Drawing.Size(3, 624);
			this.split.TabIndex = 1;
			this.split.TabStop = false;
			// 
			// rightPanel
			// 
			this.rightPanel.BackColor = System.Drawing.Color.Black;
			this.rightPanel.Controls.Add(this.showHideGraphBtn);
			this.rightPanel.Controls.Add(this.btnGaugeEnable);
			this.rightPanel.Controls.Add(this.btnMoveGraph);
			this.rightPanel.Controls.Add(this.btnTrace);
			this.rightPanel.Controls.Add(this.btn3DPointer);
			this.rightPanel.Controls.Add(this.selectedGridDivider);
			this.rightPanel.Controls.Add(this.rightPanelDashDivider);
			this.rightPanel.Controls.Add(this.lblSelectedGrid);
			this.rightPanel.Controls.Add(this.lblHelp);
			this.rightPanel.Controls.Add(this.helpText);
			this.rightPanel.Controls.Add(this.wolfGrid);
			this.rightPanel.Controls.Add(this.wolf2D);
			this.rightPanel.Controls.Add(this.ixtaRio);
			this.rightPanel.Controls.Add(this.displayManager);
			this.rightPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.rightPanel.Location = new System.Drawing.Point(243, 0);
			this.rightPanel.Name = "rightPanel";
			this.rightPanel.Size = new System.Drawing.Size(765, 624);
			this.rightPanel.TabIndex = 2;
			this.rightPanel.Resize += new System.EventHandler(this.OnRightPanelResize);
			// 
			// showHideGraphBtn
			// 
			this.showHideGraphBtn.BackColor = System.Drawing.Color.DarkGray;
			this.showHideGraphBtn.Location = new System.Drawing.Point(449, 5);
			this.showHideGraphBtn.Name = "showHideGraphBtn";
			this.showHideGraphBtn.Size = new System.Drawing.Size(96, 23);
			this.showHideGraphBtn.TabIndex = 0;
			this.showHideGraphBtn.Text = "Hide Graph";
			this.showHideGraphBtn.UseVisualStyleBackColor = false;
			this.showHideGraphBtn.Visible = false;
			// 
			// btnGaugeEnable
			// 
			this.btnGaugeEnable.BackColor = System.Drawing.Color.DarkGray;
			this.btnGaugeEnable.Location = new System.Drawing.Point(449, 33);
			this.btnGaugeEnable.Name = "btnGaugeEnable";
			this.btnGaugeEnable.Size = new System.Drawing.Size(96, 23);
			this.btnGaugeEnable.TabIndex = 1;
			this.btnGaugeEnable.Text = "Gauges On";
			this.btnGaugeEnable.UseVisualStyleBackColor = false;
			this.btnGaugeEnable.Click += new System.EventHandler(this.OnToggleGauge);
			// 
			// btnMoveGraph
			// 
			this.btnMoveGraph.BackColor = System.Drawing.Color.DarkGray;
			this.btnMoveGraph.Location = new System.Drawing.Point(449, 61);
			this.btnMoveGraph.Name = "btnMoveGraph";
			this.btnMoveGraph.Size = new System.Drawing.Size(96, 23);
			this.btnMoveGraph.TabIndex = 2;
			this.btnMoveGraph.Text = "Move Graph";
			this.btnMoveGraph.UseVisualStyleBackColor = false;
			this.btnMoveGraph.Visible = false;
			this.btnMoveGraph.Click += new System.EventHandler(this.OnAdjustGraph);
			// 
			// btnTrace
			// 
			this.btnTrace.BackColor = System.Drawing.Color.DarkGray;
			this.btnTrace.Enabled = false;
			this.btnTrace.Location = new System.Drawing.Point(449, 89);
			this.btnTrace.Name = "btnTrace";
			this.btnTrace.Size = new System.Drawing.Size(96, 23);
			this.btnTrace.TabIndex = 3;
			this.btnTrace.Text = "Trace Off";
			this.btnTrace.UseVisualStyleBackColor = false;
			this.btnTrace.Visible = false;
			this.btnTrace.Click += new System.EventHandler(this.OnTrace);
			// 
			// btn3DPointer
			// 
			this.btn3DPointer.BackColor = System.Drawing.Color.DarkGray;
			this.btn3DPointer.Enabled = false;
			this.btn3DPointer.Location = new System.Drawing.Point(449, 117);
			this.btn3DPointer.Name = "btn3DPointer";
			this.btn3DPointer.Size = new System.Drawing.Size(96, 23);
			this.btn3DPointer.TabIndex = 4;
			this.btn3DPointer.Text = "3D Pointer";
			this.btn3DPointer.UseVisualStyleBackColor = false;
			this.btn3DPointer.Visible = false;
			this.btn3DPointer.Click += new System.EventHandler(this.OnClickFloating);
			// 
			// selectedGridDivider
			// 
			this.selectedGridDivider.BackColor = System.Drawing.Color.Gray;
			this.selectedGridDivider.Location = new System.Drawing.Point(0, 289);
			this.selectedGridDivider.Name = "selectedGridDivider";
			this.selectedGridDivider.Size = new System.Drawing.Size(565, 1);
			this.selectedGridDivider.TabIndex = 5;
			// 
			// rightPanelDashDivider
			// 
			this.rightPanelDashDivider.BackColor = System.Drawing.Color.Gray;
			this.rightPanelDashDivider.Location = new System.Drawing.Point(565, 0);
			this.rightPanelDashDivider.Name = "rightPanelDashDivider";
			this.rightPanelDashDivider.Size = new System.Drawing.Size(1, 624);
			this.rightPanelDashDivider.TabIndex = 6;
			// 
			// lblSelectedGrid
			// 
			this.lblSelectedGrid.BackColor = System.Drawing.Color.Black;
			this.lblSelectedGrid.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
			this.lblSelectedGrid.ForeColor = System.Drawing.Color.White;
			this.lblSelectedGrid.Location = new System.Drawing.Point(0, 289);
			this.lblSelectedGrid.Name = "lblSelectedGrid";
			this.lblSelectedGrid.Size = new System.Drawing.Size(565, 24);
			this.lblSelectedGrid.TabIndex = 7;
			this.lblSelectedGrid.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblHelp
			// 
			this.lblHelp.BackColor = System.Drawing.Color.DimGray;
			this.lblHelp.ForeColor = System.Drawing.Color.White;
			this.lblHelp.Location = new System.Drawing.Point(452, 313);
			this.lblHelp.Name = "lblHelp";
			this.lblHelp.Size = new System.Drawing.Size(113, 20);
			this.lblHelp.TabIndex = 8;
			this.lblHelp.Text = "Help";
			this.lblHelp.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.lblHelp.Visible = false;
			// 
			// helpText
			// 
			this.helpText.BackColor = System.Drawing.Color.Black;
			this.helpText.ForeColor = System.Drawing.Color.White;
			this.helpText.Location = new System.Drawing.Point(452, 333);
			this.helpText.Name = "helpText";
			this.helpText.ReadOnly = true;
			this.helpText.Size = new System.Drawing.Size(113, 291);
			this.helpText.TabIndex = 9;
			this.helpText.TabStop = false;
			this.helpText.Text = "";
			this.helpText.Visible = false;
			// 
			// wolfGrid
			// 
			this.wolfGrid.Location = new System.Drawing.Point(0, 313);
			this.wolfGrid.Name = "wolfGrid";
			this.wolfGrid.Size = new System.Drawing.Size(565, 311);
			this.wolfGrid.TabIndex = 10;
			// 
			// wolf2D
			// 
			this.wolf2D.Location = new System.Drawing.Point(0, 0);
			this.wolf2D.Name = "wolf2D";
			this.wolf2D.Size = new System.Drawing.Size(565, 289);
			this.wolf2D.TabIndex = 11;
			this.wolf2D.Visible = false;
			// 
			// ixtaRio
			// 
			this.ixtaRio.Location = new System.Drawing.Point(0, 0);
			this.ixtaRio.Name = "ixtaRio";
			this.ixtaRio.Size = new System.Drawing.Size(565, 289);
			this.ixtaRio.TabIndex = 12;
			this.ixtaRio.Visible = false;
			// 
			// displayManager
			// 
			this.displayManager.Location = new System.Drawing.Point(0, 0);
			this.displayManager.Name = "displayManager";
			this.displayManager.Size = new System.Drawing.Size(565, 289);
			this.displayManager.TabIndex = 13;
			// 
			// helpDisplay (added to rightPanel by the constructor)
			// 
			this.helpDisplay.Location = new System.Drawing.Point(0, 0);
			this.helpDisplay.Name = "helpDisplay";
			this.helpDisplay.Size = new System.Drawing.Size(565, 289);
			this.helpDisplay.TabIndex = 14;
			this.helpDisplay.Visible = false;
			// 
			// tpDatalog
			// 
			this.tpDatalog.Controls.Add(this.dlLeftPanel);
			this.tpDatalog.Controls.Add(this.dlRightPanel);
			this.tpDatalog.Location = new System.Drawing.Point(4, 22);
			this.tpDatalog.Name = "tpDatalog";
			this.tpDatalog.Size = new System.Drawing.Size(1008, 624);
			this.tpDatalog.TabIndex = 1;
			this.tpDatalog.Text = "Datalog";
			// 
			// dlLeftPanel (charts, laid out by OnResizeDLRightPanel)
			// 
			this.dlLeftPanel.BackColor = System.Drawing.Color.Black;
			this.dlLeftPanel.Controls.Add(this.chart2D1);
			this.dlLeftPanel.Controls.Add(this.chart2D2);
			this.dlLeftPanel.Controls.Add(this.chart2D3);
			this.dlLeftPanel.Controls.Add(this.chart2D4);
			this.dlLeftPanel.Location = new System.Drawing.Point(0, 0);
			this.dlLeftPanel.Name = "dlLeftPanel";
			this.dlLeftPanel.Size = new System.Drawing.Size(618, 624);
			this.dlLeftPanel.TabIndex = 0;
			// 
			// chart2D1
			// 
			this.chart2D1.Location = new System.Drawing.Point(0, 0);
			this.chart2D1.Name = "chart2D1";
			this.chart2D1.Size = new System.Drawing.Size(618, 178);
			this.chart2D1.TabIndex = 0;
			this.chart2D1.Changed += new System.EventHandler(this.OnChartChanged);
			this.chart2D1.Paint += new System.Windows.Forms.PaintEventHandler(this.Chart2D1_Paint);
			this.chart2D1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.OnChartMouseDown1);
			this.chart2D1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.OnChartMouseUp);
			// 
			// chart2D2
			// 
			this.chart2D2.Location = new System.Drawing.Point(0, 178);
			this.chart2D2.Name = "chart2D2";
			this.chart2D2.Size = new System.Drawing.Size(618, 178);
			this.chart2D2.TabIndex = 1;
			this.chart2D2.Changed += new System.EventHandler(this.OnChartChanged);
			this.chart2D2.Paint += new System.Windows.Forms.PaintEventHandler(this.Chart2D2_Paint);
			this.chart2D2.MouseDown += new System.Windows.Forms.MouseEventHandler(this.OnChartMouseDown2);
			this.chart2D2.MouseUp += new System.Windows.Forms.MouseEventHandler(this.OnChartMouseUp);
			// 
			// chart2D3
			// 
			this.chart2D3.Location = new System.Drawing.Point(0, 356);
			this.chart2D3.Name = "chart2D3";
			this.chart2D3.Size = new System.Drawing.Size(618, 178);
			this.chart2D3.TabIndex = 2;
			this.chart2D3.Changed += new System.EventHandler(this.OnChartChanged);
			this.chart2D3.Paint += new System.Windows.Forms.PaintEventHandler(this.Chart2D3_Paint);
			this.chart2D3.MouseDown += new System.Windows.Forms.MouseEventHandler(this.OnChartMouseDown3);
			this.chart2D3.MouseUp += new System.Windows.Forms.MouseEventHandler(this.OnChartMouseUp);
			// 
			// chart2D4
			// 
			this.chart2D4.Location = new System.Drawing.Point(0, 534);
			this.chart2D4.Name = "chart2D4";
			this.chart2D4.Size = new System.Drawing.Size(618, 89);
			this.chart2D4.TabIndex = 3;
			this.chart2D4.Paint += new System.Windows.Forms.PaintEventHandler(this.Chart2D4_Paint);
			this.chart2D4.MouseDown += new System.Windows.Forms.MouseEventHandler(this.OnChartMouseDown4);
			this.chart2D4.MouseMove += new System.Windows.Forms.MouseEventHandler(this.OnChart4MouseMove);
			// 
			// dlRightPanel (datalogDashBoard at the left, datalog controls beside it)
			// 
			this.dlRightPanel.Controls.Add(this.btnLoad);
			this.dlRightPanel.Controls.Add(this.btnRecord);
			this.dlRightPanel.Controls.Add(this.btnStop);
			this.dlRightPanel.Controls.Add(this.btnPlay);
			this.dlRightPanel.Controls.Add(this.btnPause);
			this.dlRightPanel.Controls.Add(this.btnClearBuffer);
			this.dlRightPanel.Controls.Add(this.cbPlaybackSpeed);
			this.dlRightPanel.Controls.Add(this.label6);
			this.dlRightPanel.Controls.Add(this.tbDatalog);
			this.dlRightPanel.Controls.Add(this.lblBuffer);
			this.dlRightPanel.Controls.Add(this.label9);
			this.dlRightPanel.Controls.Add(this.lblFilename);
			this.dlRightPanel.Controls.Add(this.label8);
			this.dlRightPanel.Controls.Add(this.lblSamples);
			this.dlRightPanel.Controls.Add(this.label1);
			this.dlRightPanel.Controls.Add(this.lblElapsed);
			this.dlRightPanel.Controls.Add(this.label7);
			this.dlRightPanel.Controls.Add(this.lblPlaying);
			this.dlRightPanel.Controls.Add(this.lblRecording);
			this.dlRightPanel.Dock = System.Windows.Forms.DockStyle.Right;
			this.dlRightPanel.Location = new System.Drawing.Point(618, 0);
			this.dlRightPanel.Name = "dlRightPanel";
			this.dlRightPanel.Size = new System.Drawing.Size(390, 624);
			this.dlRightPanel.TabIndex = 1;
			this.dlRightPanel.Resize += new System.EventHandler(this.OnResizeDLRightPanel);
			// 
			// btnLoad
			// 
			this.btnLoad.Location = new System.Drawing.Point(266, 8);
			this.btnLoad.Name = "btnLoad";
			this.btnLoad.Size = new System.Drawing.Size(118, 24);
			this.btnLoad.TabIndex = 0;
			this.btnLoad.Text = "Load";
			this.btnLoad.Click += new System.EventHandler(this.OnOpenDatalogFile);
			// 
			// btnRecord
			// 
			this.btnRecord.Enabled = false;
			this.btnRecord.Location = new System.Drawing.Point(266, 36);
			this.btnRecord.Name = "btnRecord";
			this.btnRecord.Size = new System.Drawing.Size(118, 24);
			this.btnRecord.TabIndex = 1;
			this.btnRecord.Text = "Record";
			this.btnRecord.Click += new System.EventHandler(this.OnRecord);
			// 
			// btnStop
			// 
			this.btnStop.Enabled = false;
			this.btnStop.Location = new System.Drawing.Point(266, 64);
			this.btnStop.Name = "btnStop";
			this.btnStop.Size = new System.Drawing.Size(118, 24);
			this.btnStop.TabIndex = 2;
			this.btnStop.Text = "Stop";
			this.btnStop.Click += new System.EventHandler(this.OnStop);
			// 
			// btnPlay
			// 
			this.btnPlay.Enabled = false;
			this.btnPlay.Location = new System.Drawing.Point(266, 92);
			this.btnPlay.Name = "btnPlay";
			this.btnPlay.Size = new System.Drawing.Size(118, 24);
			this.btnPlay.TabIndex = 3;
			this.btnPlay.Text = "Play";
			this.btnPlay.Click += new System.EventHandler(this.OnPlay);
			// 
			// btnPause
			// 
			this.btnPause.Enabled = false;
			this.btnPause.Location = new System.Drawing.Point(266, 120);
			this.btnPause.Name = "btnPause";
			this.btnPause.Size = new System.Drawing.Size(118, 24);
			this.btnPause.TabIndex = 4;
			this.btnPause.Text = "Pause";
			this.btnPause.Click += new System.EventHandler(this.OnPause);
			// 
			// btnClearBuffer
			// 
			this.btnClearBuffer.Enabled = false;
			this.btnClearBuffer.Location = new System.Drawing.Point(266, 148);
			this.btnClearBuffer.Name = "btnClearBuffer";
			this.btnClearBuffer.Size = new System.Drawing.Size(118, 24);
			this.btnClearBuffer.TabIndex = 5;
			this.btnClearBuffer.Text = "Flush";
			this.btnClearBuffer.Click += new System.EventHandler(this.OnFlush);
			// 
			// cbPlaybackSpeed
			// 
			this.cbPlaybackSpeed.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbPlaybackSpeed.Enabled = false;
			this.cbPlaybackSpeed.Location = new System.Drawing.Point(266, 180);
			this.cbPlaybackSpeed.Name = "cbPlaybackSpeed";
			this.cbPlaybackSpeed.Size = new System.Drawing.Size(118, 21);
			this.cbPlaybackSpeed.TabIndex = 6;
			this.cbPlaybackSpeed.SelectedIndexChanged += new System.EventHandler(this.OnPlaybackSpeedChanged);
			// 
			// label6
			// 
			this.label6.Location = new System.Drawing.Point(266, 208);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(118, 16);
			this.label6.Text = "Buffer";
			// 
			// tbDatalog (flush band 0-20, record band 20-100)
			// 
			this.tbDatalog.BackColor = System.Drawing.Color.Black;
			this.tbDatalog.Enabled = false;
			this.tbDatalog.Location = new System.Drawing.Point(266, 224);
			this.tbDatalog.Name = "tbDatalog";
			this.tbDatalog.Orientation = GALDALOR.Instruments.Common.DisplayOrientation.Horizontal_X_Positive;
			this.tbDatalog.Scales.Add(this.PlaybackSlider_linearScale1);
			this.tbDatalog.Size = new System.Drawing.Size(118, 28);
			this.tbDatalog.TabIndex = 7;
			this.tbDatalog.Slide += new System.EventHandler(this.OnSlideTrackbar);
			this.PlaybackSlider_linearScale1.Bands.Add(this.PlaybackSlider_bg_band_left_green);
			this.PlaybackSlider_linearScale1.Bands.Add(this.PlaybackSlider_bg_band_left_grey);
			this.PlaybackSlider_linearScale1.Bands.Add(this.PlaybackSlider_bg_band_right_green);
			this.PlaybackSlider_linearScale1.Bands.Add(this.PlaybackSlider_bg_band_right_grey);
			this.PlaybackSlider_linearScale1.Bounds = new GALDALOR.Instruments.Common.RectangleFF(0.05F, 0.2F, 0.9F, 0.6F, false, false);
			this.PlaybackSlider_linearScale1.MaxValue = 100;
			this.PlaybackSlider_linearScale1.Needles.Add(this.PlaybackSlider_linearNeedle1);
			this.PlaybackSlider_bg_band_left_green.BackColor = System.Drawing.Color.LimeGreen;
			this.PlaybackSlider_bg_band_left_green.Inner = 0F;
			this.PlaybackSlider_bg_band_left_green.Outer = 1F;
			this.PlaybackSlider_bg_band_left_green.StartValue = 0;
			this.PlaybackSlider_bg_band_left_green.StopValue = 20;
			this.PlaybackSlider_bg_band_left_grey.BackColor = System.Drawing.Color.DimGray;
			this.PlaybackSlider_bg_band_left_grey.Inner = 0F;
			this.PlaybackSlider_bg_band_left_grey.Outer = 1F;
			this.PlaybackSlider_bg_band_left_grey.StartValue = 0;
			this.PlaybackSlider_bg_band_left_grey.StopValue = 20;
			this.PlaybackSlider_bg_band_right_green.BackColor = System.Drawing.Color.Green;
			this.PlaybackSlider_bg_band_right_green.Inner = 0F;
			this.PlaybackSlider_bg_band_right_green.Outer = 1F;
			this.PlaybackSlider_bg_band_right_green.StartValue = 20;
			this.PlaybackSlider_bg_band_right_green.StopValue = 100;
			this.PlaybackSlider_bg_band_right_grey.BackColor = System.Drawing.Color.DimGray;
			this.PlaybackSlider_bg_band_right_grey.Inner = 0F;
			this.PlaybackSlider_bg_band_right_grey.Outer = 1F;
			this.PlaybackSlider_bg_band_right_grey.StartValue = 20;
			this.PlaybackSlider_bg_band_right_grey.StopValue = 100;
			this.PlaybackSlider_linearNeedle1.BackColor = System.Drawing.Color.Red;
			this.PlaybackSlider_linearNeedle1.Inner = 0F;
			this.PlaybackSlider_linearNeedle1.Outer = 1F;
			this.PlaybackSlider_linearNeedle1.Style = GALDALOR.Instruments.Common.LinearNeedleStyle.Bar;
			this.PlaybackSlider_linearNeedle1.Width = 0.03F;
			// 
			// lblBuffer
			// 
			this.lblBuffer.Location = new System.Drawing.Point(266, 252);
			this.lblBuffer.Name = "lblBuffer";
			this.lblBuffer.Size = new System.Drawing.Size(118, 16);
			this.lblBuffer.Text = "Flush | Record";
			// 
			// label9
			// 
			this.label9.Location = new System.Drawing.Point(266, 276);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(118, 16);
			this.label9.Text = "File";
			// 
			// lblFilename
			// 
			this.lblFilename.Location = new System.Drawing.Point(266, 292);
			this.lblFilename.Name = "lblFilename";
			this.lblFilename.Size = new System.Drawing.Size(118, 32);
			// 
			// label8
			// 
			this.label8.Location = new System.Drawing.Point(266, 328);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(60, 16);
			this.label8.Text = "Samples";
			// 
			// lblSamples
			// 
			this.lblSamples.Location = new System.Drawing.Point(326, 328);
			this.lblSamples.Name = "lblSamples";
			this.lblSamples.Size = new System.Drawing.Size(58, 16);
			this.lblSamples.Text = "0";
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(266, 348);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(60, 16);
			this.label1.Text = "Elapsed";
			// 
			// lblElapsed
			// 
			this.lblElapsed.Location = new System.Drawing.Point(326, 348);
			this.lblElapsed.Name = "lblElapsed";
			this.lblElapsed.Size = new System.Drawing.Size(58, 16);
			this.lblElapsed.Text = "0";
			// 
			// label7
			// 
			this.label7.Location = new System.Drawing.Point(266, 368);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(60, 16);
			this.label7.Text = "Playing";
			// 
			// lblPlaying
			// 
			this.lblPlaying.Location = new System.Drawing.Point(326, 368);
			this.lblPlaying.Name = "lblPlaying";
			this.lblPlaying.Size = new System.Drawing.Size(58, 16);
			this.lblPlaying.Text = "0";
			// 
			// lblRecording
			// 
			this.lblRecording.BackColor = System.Drawing.Color.Red;
			this.lblRecording.ForeColor = System.Drawing.Color.White;
			this.lblRecording.Location = new System.Drawing.Point(266, 392);
			this.lblRecording.Name = "lblRecording";
			this.lblRecording.Size = new System.Drawing.Size(118, 20);
			this.lblRecording.Text = "RECORDING";
			this.lblRecording.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.lblRecording.Visible = false;
			// 
			// firstRunTimer
			// 
			this.firstRunTimer.Interval = 1000;
			this.firstRunTimer.Tick += new System.EventHandler(this.OnFirstRunTimerTick);
			// 
			// labelTimer
			// 
			this.labelTimer.Interval = 200;
			this.labelTimer.Tick += new System.EventHandler(this.OnLabelChange);
			// 
			// frmMain
			// 
			this.ClientSize = new System.Drawing.Size(1016, 714);
			this.Controls.Add(this.showHoverHelpCheckBox);
			this.Controls.Add(this.openSectionHelpButton);
			this.Controls.Add(this.toolBarMain);
			this.Controls.Add(this.tabControl1);
			this.Controls.Add(this.statusMain);
			this.Menu = this.mnuMain;
			this.Name = "frmMain";
			this.Padding = new System.Windows.Forms.Padding(0, 42, 0, 0);
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Closing += new System.ComponentModel.CancelEventHandler(this.OnClosing);
			this.Disposed += new System.EventHandler(this.frmMain_Disposed);
			this.Load += new System.EventHandler(this.OnLoad);
			this.Resize += new System.EventHandler(this.OnSize);
			((System.ComponentModel.ISupportInitialize)(this.sbpCommStatus)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.sbpECUInfo)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.sbpVersionNumber)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.sbpXAxis)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.sbpYAxis)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.sbpReadWriteEvent)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.statusBarPanel1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tbDatalog)).EndInit();
			this.dlRightPanel.ResumeLayout(false);
			this.dlLeftPanel.ResumeLayout(false);
			this.tpDatalog.ResumeLayout(false);
			this.rightPanel.ResumeLayout(false);
			this.tpTuning.ResumeLayout(false);
			this.tabControl1.ResumeLayout(false);
			this.ResumeLayout(false);
		}
	}
}
