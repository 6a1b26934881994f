using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using CalroRen.Util;
using PribeRa;

namespace CalroRen
{
    /// <summary>
    /// The main 'view' object for the program, containing the symbol tree, right-hand panel etc.
    /// </summary>
    public class frmControlView : System.Windows.Forms.Form
    {
        /// <summary>
        /// These statics are shared by every instance and keep their values between DataCheck
        /// calls.
        /// </summary>
        public static byte Parent_Folder_White_Level1 = 0;
        public static byte Parent_Folder_White_Level2 = 0;
        public static byte Parent_Folder_White_Level3 = 0;
        public static byte Valid_Parent1 = 0;
        public static byte Valid_Parent2 = 0;
        public static byte Valid_Parent3 = 0;
        public static byte Initialize_Prev_TreeNode_Parent = 0;
        public static byte Is_Red_Component = 0;
        public static byte Red_Index_Offset = 0;
        public static uint Redding_Index = 0;
        public static byte Still_Red_Level_1 = 0;  // initialize at 0=0ff
        public static byte Still_Red_Level_2 = 0;  // initialize at 0=0ff
        public static byte Still_Red_Level_3 = 0;  // initialize at 0=0ff
        public static byte Hold_Level1_Highlighting_State = 0;
        public static byte Hold_Level2_Highlighting_State = 0;
        public static byte Hold_Level3_Highlighting_State = 0;
        public static byte Same_Folder_with_Multiple_OnOFF = 0;
        public static int previous_FolderID = 0;
        public static byte Image_Sequence_Number = 0;
        private static byte Dont_Show_BadList = 0;
        /// <summary>
        /// Output counter slots 0 to 32. Any loop clearing them must stay in step with this value.
        /// </summary>
        private const byte size = 33;
        public System.Windows.Forms.PictureBox image1 = new System.Windows.Forms.PictureBox(); 
        public System.Windows.Forms.PictureBox image2 = new System.Windows.Forms.PictureBox();

        /// <summary>
        /// Each slot holds one output's use count from the last DataCheck. A count above 1 paints
        /// folders red.
        /// </summary>
        public byte[] Red_Highlight_SwitchedOutputPin = new byte[size];  // count how many instances are active (on) for a desired I/O pin.
        private WolfTree tv;
        private System.ComponentModel.Container components;
        private frmHelpWindow helpWindow;
        private string strEncFolderName;
        private System.Windows.Forms.ToolTip wolfTreeToolTip;
        /// <summary>
        /// Keyed by FolderID. Filled by BuildFolderIDMap, and read by DataCheck for every item.
        /// </summary>
        private System.Collections.Generic.Dictionary<int, WolfTreeNode> nodeFolderIDMap = new Dictionary<int,WolfTreeNode>();
        private bool hoverHelpEnabled = true;
        private Color originalNodeForeColor = Color.White;
        private Color originalNodeBackColor = Color.White;
        private TreeNode currentNode;
        private frmMain frmMain;
        private Panel rightPanel;
        public static AdjustableDataItem wa_next;
        private FolderPersonality wfp;
        public static System.Windows.Forms.TreeNode Prev_TreeNode_Parent;

        /// <summary>
        /// Gets or sets the image sequence number
        /// </summary>
        public static byte Images_Sequence_Number
        {
            get
            {
                return Image_Sequence_Number;
            }

            set
            {
                Image_Sequence_Number = value;
            }
        }
        
        /// <summary>
        /// Gets the Root node of the tree
        /// </summary>
        public WolfTree Root
        {
            get { return tv; }
        }

        /// <summary>
        /// Sets or gets whether it is desired to show balloon tooltips when hovering over adjustables
        /// </summary>
        public bool HoverHelpEnabled
        {
            get { return hoverHelpEnabled; }
            set 
            { 
                hoverHelpEnabled = value; 
                // Dropping the tooltip makes MouseMove build a fresh one if help is turned back
                // on.
                if(!value && wolfTreeToolTip != null)
                {
                    wolfTreeToolTip.Hide(this);
                    wolfTreeToolTip = null;
                }
            }
        }

        /// <summary>
        /// Constructs a new instance given a personality folder name
        /// </summary>
        /// <param name="strEncFolderName">A Folder personal file</param>
        public frmControlView(string strEncFolderName)
        {
            InitializeComponent();

            this.DoubleBuffered = true;
            //store the folder name for the tree
            this.strEncFolderName = strEncFolderName;

            Root.MouseLeave += new EventHandler(WolfTree_MouseLeave);
            Root.MouseMove += new MouseEventHandler(Root_MouseMove);
            Root.MouseClick += new MouseEventHandler(Root_MouseClick);
            Root.MouseLeave += Root_MouseLeave;
        }

        void Root_MouseLeave(object sender, EventArgs e)
        {
            if(currentNode != null)
            {
                currentNode.BackColor = Color.FromArgb(0, 0, 0, 0);
                currentNode = null;
            }
        }

        /// <summary>
        /// Constructs a new instance given a personality folder name and an object containing the main form
        /// </summary>
        /// <param name="strEncFolderName">A Folder personal file</param>
        /// <param name="frmMain">A refernce to the top-level 'MainForm' instance</cparam>
        public frmControlView(string strEncFolderName, frmMain frmMain, Panel rightPanel)
        {
            InitializeComponent();

            this.DoubleBuffered = true;  // remove flicker

            //store the folder name for the tree
            this.strEncFolderName = strEncFolderName;

            Root.MouseLeave += new EventHandler(WolfTree_MouseLeave);
            Root.MouseMove += new MouseEventHandler(Root_MouseMove);
            Root.MouseClick += new MouseEventHandler(Root_MouseClick);
            Root.NodeMouseHover += new TreeNodeMouseHoverEventHandler(Root_NodeMouseHover);

            // OpenHelpWindow needs both references to place and size the window.
            this.frmMain = frmMain;
            this.rightPanel = rightPanel;
        
        }

        void Root_NodeMouseHover(object sender, TreeNodeMouseHoverEventArgs e)
        {
            TreeNode tn = e.Node;

            // The previous node is restored before the new node's colours are read, so the saved
            // colours are the DataCheck red, yellow or white rather than hover colours.
            if(currentNode != null && tn != currentNode)//restore previous node's colour
            {
                
                currentNode.BackColor = originalNodeBackColor;
                currentNode.ForeColor = originalNodeForeColor;
            }

            originalNodeBackColor = tn.BackColor;
            originalNodeForeColor = tn.ForeColor;

            tn.BackColor = SystemColors.Info;
            tn.ForeColor = SystemColors.InfoText;
            
            currentNode = tn;
        }

        private void Root_MouseMove(object sender, MouseEventArgs e)
        {
            // The tree fills the form from (0,0) with no border, so form client coordinates are
            // also tree coordinates for GetNodeAt.
            Point screenPos = this.PointToClient(Cursor.Position);
            // The balloon is placed 70 pixels above the pointer, e.g. pointer y 200 gives tip y
            // 130.
            Point rTip = new Point(screenPos.X, screenPos.Y - 70);
            TreeNode tn = Root.GetNodeAt(screenPos);

            if(tn == null)//we've gone off the edge, no-op
                return;

            if (HoverHelpEnabled)
            {
                string s_nodeText = tn.Text;

                // One tooltip at a time. Its Tag holds the text of the node it describes, and a
                // new one is made only when that text changes, so nodes with the same text share a
                // tip.
                if (wolfTreeToolTip == null)
                {
                    wolfTreeToolTip = new ToolTip();
                    wolfTreeToolTip.Tag = "";
                    wolfTreeToolTip.ToolTipTitle = "Need Help?";
                    wolfTreeToolTip.IsBalloon = true;
                    wolfTreeToolTip.ShowAlways = true;
                    // The tip stays up for 6000 ms.
                    wolfTreeToolTip.Show(string.Format("Right click for more help on '{0}'...", s_nodeText),
                        this, rTip, 6000);

                    wolfTreeToolTip.Tag = s_nodeText; //update tag
                }
                else
                {
                    string s_tag = (string)wolfTreeToolTip.Tag;

                    if (s_tag != s_nodeText) //new node
                    {
                        wolfTreeToolTip.Hide(Control.FromHandle(Root.Handle));
                        wolfTreeToolTip = null;

                        wolfTreeToolTip = new ToolTip();
                        wolfTreeToolTip.Tag = "";
                        wolfTreeToolTip.ToolTipTitle = "Need Help?";
                        wolfTreeToolTip.IsBalloon = true;
                        wolfTreeToolTip.ShowAlways = true;
                        wolfTreeToolTip.Show(string.Format("Right click for more help on '{0}'...", s_nodeText),
                            this, rTip, 6000);

                        wolfTreeToolTip.Tag = s_nodeText; //update tag
                    }
                }
            }

            // Moving onto another node drops the hover highlight and restores the colours saved in
            // NodeMouseHover.
            if(currentNode != null && tn != currentNode)//restore previous node's colour
            {
                
                currentNode.BackColor = originalNodeBackColor;
                currentNode.ForeColor = originalNodeForeColor;


                currentNode = null;
            }            
        }

        private void Root_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Right)
            {
                Point screenPos = this.PointToClient(Cursor.Position);

                TreeNode tn= Root.GetNodeAt(screenPos);
                // Only the form built with the main form and its right panel has a place for the
                // help window.
                if (tn != null && frmMain != null)
                    OpenHelpWindow(tn);
            }
        }

        public void HelpWindowBringToFront()
        {
            // Call only after OpenHelpWindow has created the window.
            helpWindow.BringToFront();
        }

        public void OpenHelpWindow(string url, string pageName)
        {
            // One help window is reused. A closed form is disposed and cannot be shown again, so
            // it is rebuilt.
            if (helpWindow == null)
            {
                // create a new help window   
                helpWindow = new frmHelpWindow();
                // Placed at the centre of the right panel, in screen coordinates.
                helpWindow.Location = rightPanel.PointToScreen(
                    new Point(rightPanel.Width / 2, rightPanel.Height / 2));
                // 55% of the main form, e.g. 1000 x 700 gives 550 x 385.
                helpWindow.Size = new Size((int)(frmMain.Width * 0.55f), 
                    (int)(frmMain.Height * 0.55f));
            }
            else if (helpWindow.IsDisposed)              // help window had been closed
            {
                helpWindow = null;

                // create a new help window   
                helpWindow = new frmHelpWindow();
                helpWindow.Location = rightPanel.PointToScreen(
                    new Point(rightPanel.Width / 2, rightPanel.Height / 2));
                helpWindow.Size = new Size((int)(frmMain.Width * 0.55f),
                    (int)(frmMain.Height * 0.55f));
            }

            helpWindow.Focus();
            helpWindow.Url = url;
            helpWindow.NodeTag = pageName;
            helpWindow.Show();
        }

		public void OpenHelpWindow(TreeNode node)
		{
			String treeNodeString = NodeUtils.BuildNodePathName(node,"&&&&&",".");
			String nodestring = treeNodeString;
			// Each "&&&&&" level separator is turned into a backslash to make the help page path.
			String nodeString = nodestring.Replace("&&&&&","\\");

			if (helpWindow == null)
			{
				// create a new help window   
				helpWindow = new frmHelpWindow();
				helpWindow.Location = rightPanel.PointToScreen(
					new Point(rightPanel.Width / 2, rightPanel.Height / 2));
				helpWindow.Size = new Size((int)(frmMain.Width * 0.55f), 
					(int)(frmMain.Height * 0.55f));
			}
			else if (helpWindow.IsDisposed)              // help window had been closed
			{
				helpWindow = null;

				// create a new help window   
				helpWindow = new frmHelpWindow();
				helpWindow.Location = rightPanel.PointToScreen(
					new Point(rightPanel.Width / 2, rightPanel.Height / 2));
				helpWindow.Size = new Size((int)(frmMain.Width * 0.55f),
					(int)(frmMain.Height * 0.55f));
			}

			helpWindow.Focus();
            helpWindow.NodeName = nodeString;
			// Tag must be a string or null; any other type throws InvalidCastException.
			helpWindow.NodeTag = (string)node.Tag;
			helpWindow.Show();
		}

		private void WolfTree_MouseLeave(object sender, EventArgs e)
		{
			if(wolfTreeToolTip!=null)
			{
				wolfTreeToolTip.Hide(Control.FromHandle(Root.Handle));
				wolfTreeToolTip = null;
			}
		}

        /// <summary>
        /// Resource disposal
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
					components.Dispose();
			}
			base.Dispose( disposing );
		}

        /// <summary>
        /// Builds the interface of the form
        /// </summary>
        private void InitializeComponent()
		{
            tv = new WolfTree();
            SuspendLayout();
            // 
            // tv
            // 
            tv.BackColor = SystemColors.WindowFrame;
            tv.BorderStyle = BorderStyle.None;
            tv.Dock = DockStyle.Fill;
            tv.Font = new Font("Verdana", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            tv.ForeColor = Color.WhiteSmoke;
            tv.HideSelection = false;
            tv.ImageIndex = -1;
            tv.Location = new Point(0, 0);
            tv.Name = "tv";
            tv.SelectedImageIndex = -1;
            tv.Size = new Size(240, 504);
            tv.TabIndex = 0;
            // 
            // frmControlView
            // 
            AutoScaleBaseSize = new Size(5, 13);
            BackColor = Color.DimGray;
            ClientSize = new Size(240, 504);
            ControlBox = false;
            Controls.Add(tv);
            FormBorderStyle = FormBorderStyle.None;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "frmControlView";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.Manual;
            Text = "Tree View";
            ResumeLayout(false);
			for(uint k = 0; k<= 32; k++)  // size-1
				Red_Highlight_SwitchedOutputPin[k] = 0;
        }

        /// <summary>
        /// Retrieves a hashtable of memory offsets used by datatypes in the loaded personality file
        /// </summary>
		public Hashtable WolfMemoryOffsets
		{
			// Valid only after LoadPersonalityFile has created wfp.
			get { return wfp.WolfMemoryOffsets; }
		}

		/// <summary>
		/// Performs a data-check - i.e. called on SoftOFF and after the dialog has been closed by 'OK'
		/// </summary>
		/// <param name="map">The full ECU map</param>
	    public void DataCheck(byte[] map)
	    {
			ArrayList badlist = new ArrayList();
			uint nextByte;
            // Local marks start at 0 on each call. The static Still_Red, Valid_Parent and
            // Parent_Folder_White flags carry over between calls.
            byte Node_at_Level1_White = 0;  // This prevents the highlights from switching back to default colour, due to item 2+ inspected under this folder as containing no reason to be highlighted
            byte Node_at_Level2_White = 0;
            byte Node_at_Level3_White = 0;
            ushort lastFolderID = 0;

			nextByte = 0;
            Node_at_Level1_White = 0;
            Node_at_Level2_White = 0;
            Node_at_Level3_White = 0;
	        lastFolderID = 0;

            // Counters start from zero on every call, so totals reflect only the map passed in.
            for (uint m = 0; m <= 32; m++)
            {
                this.Red_Highlight_SwitchedOutputPin[m] = 0;          
            }
            // Two passes over the same items. Output counters are only changed on pass 0, so pass
            // 1 colours every folder against finished per-output totals. Colours set on pass 0 can
            // rest on partial counts and are overwritten on pass 1.
            for ( int loopcount = 0; loopcount < 2; loopcount++)
            {
			// Walks from the last item down to index 0. Going backwards
			// means an output-pin item stored after its on/off switch in the same folder is seen
			// before that switch, so Is_Red_Component and Redding_Index are already set when the
			// switch is coloured.
			for (int j= wfp.Count-1; j >= 0; j--)
			{
				AdjustableDataItem addi = (AdjustableDataItem)(wfp[j]);

                // Walking backwards, item j+1 is the one handled just before. On the first step j
                // is the last index, so wa_next keeps whatever it held before.
                if (j < wfp.Count-1)  // if not at the end of file object count, perform this to get next output
                {
                    wa_next = (AdjustableDataItem)(wfp[j+1]);
                }

				// Per-folder state is reset only when FolderID changes. Output flags from one
				// folder must not leak into the switch of the next folder.
				if(addi.FolderID != lastFolderID) // Determine if new folders to reset values
				{
					nextByte = 0;
					Is_Red_Component = 0;  // false, reset from previous occurance
					Red_Index_Offset = 0;  // false
				}
				
				uint val = addi.GetECUValue(map);

                string dt = addi.ECUDataType.ToString();

                // Data types are matched by full type name string, so renaming or moving these
                // types stops them matching without any error.
                if (dt == "CalroRen.bOutputSignalMC" || dt == "CalroRen.bOutputPinDigital")  // non PWM items
                {
                    // A value of 0 means no output assigned. Any value from 1 up to the last
                    // counter slot is used directly as the slot; a larger one is left to the
                    // value check below.
                    if (val >= 1 && val < size)
                    {
                        if (loopcount == 0) //multiple instances of O/P: so increment the amount of 'switches' using said O/P
                        {
                            // Counts how many items in the map use this output. A later off switch
                            // takes its count back, so a count above 1 means more than one active
                            // switch drives the same output.
                            this.Red_Highlight_SwitchedOutputPin[val] += 1;
                        }

                        Is_Red_Component = 1;  // true
                        Redding_Index = val;  // this could be anything from 0-22: (PWM_0 thru PWM_7, SCSig_1 thru SCSig5, Sig_1 thru Sig_6, and spare-9)
                    }
                }
                else if (dt == "CalroRen.bOutputPinPWM")
                {
                    if (val >= 1 && val + 22 < size)
                    {
                        Is_Red_Component = 1;  // true
                        // PWM values below 8 share counter slots with the non-PWM outputs of the
                        // same number. Values of 8 and up are shifted by 22, e.g. val 8 goes to
                        // slot 30. The counter array has slots 0 to 32, so values above 10 are
                        // left to the value check below.
                        if (val < 8)  // these are PWM_0 thru PWM_7
                        {
                            if (loopcount == 0) //multiple instances of O/P: so increment the amount of 'switches' using said O/P
                            {
                                this.Red_Highlight_SwitchedOutputPin[val] += 1;
                            }

                            Redding_Index = val;  // this could be anything from 0-22: (PWM_0 thru PWM_7, SCSig_1 thru SCSig5, 
                                                  //Sig_1 thru Sig_6, and spare-9)   
                        }
                        else
                        {
                            if (loopcount == 0) //multiple instances of O/P: so increment the amount of 'switches' using said O/P
                            {
                                this.Red_Highlight_SwitchedOutputPin[val + 22] += 1;
                            }

                            Red_Index_Offset = 1;  // true

                            // Redding_Index already holds the shifted slot, so later lookups use
                            // it as is, whatever Red_Index_Offset says.
                            Redding_Index = val+22;  // Cos these are actually 23 thru 44
                        }
                    }
                }

                    // Seeded once for the life of the program from the first item seen. The static
                    // flag is never cleared here, so later calls compare against the last node of
                    // the previous call.
                    if (Initialize_Prev_TreeNode_Parent == 0)
                    {
                        Initialize_Prev_TreeNode_Parent = 1;

                        // nodeFolderIDMap must already hold every FolderID used by the personality
                        // (BuildFolderIDMap). A missing ID throws KeyNotFoundException.
                        Prev_TreeNode_Parent = nodeFolderIDMap[addi.FolderID];
                    }

                    // The test below reads Parent and Parent.FirstNode of both the previous and
                    // the current folder node. Each folder holding items must therefore have a
                    // parent with at least one child. Highlighting goes up a level only when
                    // neither parent is one of the named top-level folders, and neither parent's
                    // first child is one of the named sub-folders.
                    WolfTreeNode n = nodeFolderIDMap[addi.FolderID];

                    // This will check 2 nodes (folder levels) - beyond the current node, for on/off items to determine whether they are desired to show as Red (themselves, not values)
                    if (Prev_TreeNode_Parent.Parent.Text != "Fuel" && Prev_TreeNode_Parent.Parent.FirstNode.Text != "Fuel Map" && Prev_TreeNode_Parent.Parent.Text != "Ignition" &&
                        Prev_TreeNode_Parent.Parent.FirstNode.Text != "Ignition Map" && Prev_TreeNode_Parent.Parent.Text != "Control" &&
                        Prev_TreeNode_Parent.Parent.FirstNode.Text != "General Functions" && Prev_TreeNode_Parent.Parent.Text != "Configuration" &&
                        Prev_TreeNode_Parent.Parent.FirstNode.Text != "Sensor Setup" && Prev_TreeNode_Parent.Parent.Text != "Notes" &&
                        Prev_TreeNode_Parent.Parent.FirstNode.Text != "Installation" && Prev_TreeNode_Parent.Parent.Text != "Secondary Setup" &&
                        Prev_TreeNode_Parent.Parent.FirstNode.Text != "Activation" &&
                        n.Parent.Text != "Fuel" && n.Parent.FirstNode.Text != "Fuel Map" && n.Parent.Text != "Ignition" &&
                        n.Parent.FirstNode.Text != "Ignition Map" && n.Parent.Text != "Control" &&
                        n.Parent.FirstNode.Text != "General Functions" && n.Parent.Text != "Configuration" &&
                        n.Parent.FirstNode.Text != "Sensor Setup" && n.Parent.Text != "Notes" &&
                        n.Parent.FirstNode.Text != "Installation" && n.Parent.Text != "Secondary Setup" &&
                        n.Parent.FirstNode.Text != "Activation")
                    {
                        // Level 2 is the grandparent (n.Parent.Parent). The white flag is 1 while
                        // consecutive items share that grandparent.
                        Valid_Parent2 = 1; //true
                        if (Prev_TreeNode_Parent.Parent.Parent != n.Parent.Parent)  // new folder structure at this location
                        {
                            Parent_Folder_White_Level2 = 0; //false
                        }
                        else
                        {
                            Parent_Folder_White_Level2 = 1; //true
                        }

                        // This will check to see 3 nodes (folder levels) - beyond the current node, for on/off items and determine whether they are desired to show as Red (themselves, not values)
                        string str_fancyfolder1 = Prev_TreeNode_Parent.Parent.Parent.Text;
                        // These reads need Parent.Parent to be non-null for both nodes and to have
                        // a first child.
                        string str_fancy_folder2 = Prev_TreeNode_Parent.Parent.Parent.FirstNode.Text;
                        string str_fancy_folder3 = n.Parent.Parent.Text;
                        string str_fancy_folder4 = n.Parent.Parent.FirstNode.Text;
                        if (str_fancyfolder1 != "Fuel" && str_fancy_folder2 != "Fuel Map" && str_fancyfolder1 != "Ignition" &&
                            str_fancy_folder2 != "Ignition Map" && str_fancyfolder1 != "Control" &&
                            str_fancy_folder2 != "General Functions" && str_fancyfolder1 != "Configuration" &&
                            str_fancy_folder2 != "Sensor Setup" && str_fancyfolder1 != "Notes" &&
                            str_fancy_folder2 != "Installation" && str_fancyfolder1 != "Secondary Setup" &&
                            str_fancy_folder2 != "Activation" &&
                            str_fancy_folder3 != "Fuel" && str_fancy_folder4 != "Fuel Map" && str_fancy_folder3 != "Ignition" &&
                            str_fancy_folder4 != "Ignition Map" && str_fancy_folder3 != "Control" &&
                            str_fancy_folder4 != "General Functions" && str_fancy_folder3 != "Configuration" &&
                            str_fancy_folder4 != "Sensor Setup" && str_fancy_folder3 != "Notes" &&
                            str_fancy_folder4 != "Installation" && str_fancy_folder3 != "Secondary Setup" &&
                            str_fancy_folder4 != "Activation")
                        {
                            // Level 3 is the great-grandparent (n.Parent.Parent.Parent).
                            Valid_Parent3 = 1;  // true
                            if (Prev_TreeNode_Parent.Parent.Parent.Parent != n.Parent.Parent.Parent)  // new folder structure at this location
                            {
                                Parent_Folder_White_Level3 = 0; //false
                            }
                            else
                            {
                                Parent_Folder_White_Level3 = 1;  // true
                            }
                        }
                        else   // no point in checking any further, so reset at this level
                        {
                            Parent_Folder_White_Level3 = 0; //false
                            Still_Red_Level_3 = 0;  // false
                            Valid_Parent3 = 0;  // false
                        }
                    }
                    else  // no point in checking any further
                    {
                        Valid_Parent3 = 0;  // false
                        Parent_Folder_White_Level3 = 0; //false
                        Valid_Parent2 = 0;  // false
                        Parent_Folder_White_Level2 = 0; //false
                        Still_Red_Level_2 = 0;  // false
                        // Level 1 (n.Parent) is always allowed here. This method only ever sets
                        // Valid_Parent1 to 1, never back to 0.
                        Valid_Parent1 = 1;  // we know here that Level_2 is invalid
                        if (Prev_TreeNode_Parent.Parent != n.Parent)  // new folder structure at this location
                        {
                            Parent_Folder_White_Level1 = 0;  // false
                            Still_Red_Level_1 = 0;  // false
                        }
                        else
                        {
                        	Parent_Folder_White_Level1 = 1;  // true
                        }
                    }

                    // An active switch colours its own folder and each allowed ancestor level. Red
                    // means the switch drives an output counted more than once; yellow means the
                    // folder is active with no clash.
                    if ((dt == "CalroRen.bOffOn" && val == 1) || (dt == "CalroRen.bGPO_ActivationMode" && val >= 1))
                    {
						previous_FolderID = addi.FolderID;
						nextByte++;
                        if (Valid_Parent1 == 1)
                        {
                                if (Is_Red_Component == 1)
                                {
                                    if (Red_Index_Offset == 1)
                                    {
                                        if (Red_Highlight_SwitchedOutputPin[Redding_Index] > 1)
                                        {
                                            n.Parent.ForeColor = System.Drawing.Color.Red;
                                            // Latches level 1 red, so a later switch under the
                                            // same parent with no output clash does not turn it
                                            // back to yellow.
                                            Still_Red_Level_1 = 1;
                                        }
                                        else
                                        {
                                            n.Parent.ForeColor = System.Drawing.Color.Yellow;
                                        }

                                    }
                                    else if (Red_Highlight_SwitchedOutputPin[Redding_Index] > 1)
                                    {
                                        n.Parent.ForeColor = System.Drawing.Color.Red;
                                        Still_Red_Level_1 = 1;
                                    }
                                    else
                                    {
                                        n.Parent.ForeColor = System.Drawing.Color.Yellow;
                                    }
                                }
                                else if (Still_Red_Level_1 == 0)
                                {
                                    n.Parent.ForeColor = System.Drawing.Color.Yellow;
                                }
                                else
                                {
                                    // An earlier folder under this parent already clashed, so the
                                    // parent stays red.
                                    n.Parent.ForeColor = System.Drawing.Color.Red;
                                }

                                // Saves the level's earlier highlight state before marking it, so
                                // a following off switch in the same folder can restore it rather
                                // than clear it.
                                Hold_Level2_Highlighting_State = Node_at_Level2_White;
                                Node_at_Level2_White = 1;
                        }
                        if (Valid_Parent2 == 1)
                        {
                                if (Is_Red_Component == 1)
                                {
                                    if (Red_Index_Offset == 1)
                                    {
                                        if (Red_Highlight_SwitchedOutputPin[Redding_Index] > 1)
                                        {
                                            n.Parent.Parent.ForeColor = System.Drawing.Color.Red;
                                            Still_Red_Level_2 = 1;
                                        }
                                        else
                                        {
                                            n.Parent.Parent.ForeColor = System.Drawing.Color.Yellow;
                                        }

                                    }
                                    else if (Red_Highlight_SwitchedOutputPin[Redding_Index] > 1)
                                    {
                                        n.Parent.Parent.ForeColor = System.Drawing.Color.Red;
                                        Still_Red_Level_2 = 1;
                                    }
                                    else
                                    {
                                        n.Parent.Parent.ForeColor = System.Drawing.Color.Yellow;
                                    }
                                }
                                else if (Still_Red_Level_2 == 0)
                                {
                                    n.Parent.Parent.ForeColor = System.Drawing.Color.Yellow;
                                }
                                else
                                {
                                    n.Parent.Parent.ForeColor = System.Drawing.Color.Red;
                                }

                                // Same hold-and-mark step for level 3, driven by the level 2 block
                                // because the flags are one level apart.
                                Hold_Level3_Highlighting_State = Node_at_Level3_White; // This prevents the highlight from switching back to default colour, due to item 2 inspected under this folder as containing no reason to be highlighted
                                Node_at_Level3_White = 1;
                        }

                        if (Valid_Parent3 == 1)
                        {
                                if (Is_Red_Component == 1)
                                {
                                    if (Red_Index_Offset == 1)
                                    {
                                        if (Red_Highlight_SwitchedOutputPin[Redding_Index] > 1)
                                        {
                                            n.Parent.Parent.Parent.ForeColor = System.Drawing.Color.Red;
                                            Still_Red_Level_3 = 1;
                                        }
                                        else
                                        {
                                            n.Parent.Parent.Parent.ForeColor = System.Drawing.Color.Yellow;
                                        }

                                    }
                                    else if (Red_Highlight_SwitchedOutputPin[Redding_Index] > 1)
                                    {
                                        n.Parent.Parent.Parent.ForeColor = System.Drawing.Color.Red;
                                        Still_Red_Level_3 = 1;
                                    }
                                    else
                                    {
                                        n.Parent.Parent.Parent.ForeColor = System.Drawing.Color.Yellow;
                                    }

                                }
                                else if (Still_Red_Level_3 == 0)
                                {
                                    n.Parent.Parent.Parent.ForeColor = System.Drawing.Color.Yellow;
                                }
                                else
                                {
                                    n.Parent.Parent.Parent.ForeColor = System.Drawing.Color.Red;
                                }
                        }

                        // The folder itself follows the same red/yellow rule, with no latch: each
                        // switch decides its own colour.
                        if (Is_Red_Component == 1)
                        {
                            if (Red_Index_Offset == 1)
                            {
                                if (Red_Highlight_SwitchedOutputPin[Redding_Index] > 1)
                                {
                                    n.ForeColor = System.Drawing.Color.Red;
                                }
                                else
                                {
                                    n.ForeColor = System.Drawing.Color.Yellow;
                                }

                            }
                            else if (Red_Highlight_SwitchedOutputPin[Redding_Index] > 1)
                            {
                                n.ForeColor = System.Drawing.Color.Red;
                            }
                            else
                            {
                                n.ForeColor = System.Drawing.Color.Yellow;
                            }
                        }
                        else
                        {
                            n.ForeColor = Color.Yellow;
                        }

                        // Marks level 1 as highlighted so an off switch seen later under the same
                        // parent does not turn it white.
                        Hold_Level1_Highlighting_State = Node_at_Level1_White;
                        Node_at_Level1_White = 1;
                    }

					else if ((dt == "CalroRen.bOffOn" && val == 0) || (dt == "CalroRen.bGPO_ActivationMode" && val == 0))
					{
						// Several switches in one folder: an off switch restores the held flags,
						// so a folder lit by an earlier on switch keeps its highlight.
						if(previous_FolderID == addi.FolderID)  // Same Folder with multiple OnOFF states
						{
							Node_at_Level1_White = Hold_Level1_Highlighting_State; // Keep in Highlight Mode if Set PRIOR to the OFF shutdown, or continue in normal mode
                            Node_at_Level2_White = Hold_Level2_Highlighting_State;
                            Node_at_Level3_White = Hold_Level3_Highlighting_State;
							Same_Folder_with_Multiple_OnOFF = 1;  //true
						}
						else
						{
							Same_Folder_with_Multiple_OnOFF = 0;  //false
						}

						previous_FolderID = addi.FolderID;
						nextByte++;

                        // The off switch removes the count this folder's output added on pass 0.
                        // The > 0 guard stops a byte counter wrapping from 0 to 255.
                        if (loopcount == 0) //multiple instances of O/P: so decrement the amount of 'switches' using said O/P
                        {
                            if (Is_Red_Component == 1)
                            {
                                if (Red_Index_Offset == 1)
                                {
                                    if (Red_Highlight_SwitchedOutputPin[Redding_Index] > 0)
                                    {
                                        Red_Highlight_SwitchedOutputPin[Redding_Index] -= 1;
                                    }

                                }
                                else
                                {
                                    if (Red_Highlight_SwitchedOutputPin[Redding_Index] > 0)
                                    {
                                        Red_Highlight_SwitchedOutputPin[Redding_Index] -= 1;
                                    }
                                }
                            }
                        }

                        // Ancestors go back to the default colour only when no active switch has
                        // marked that level.
                        if (Valid_Parent1 == 1 && Node_at_Level1_White == 0) // we are not already highlighting at this level 
                        {
                            n.Parent.ForeColor = Color.WhiteSmoke;
                        }
                        if (Valid_Parent2 == 1 && Node_at_Level2_White == 0) // we are not already highlighting at this level
                        {
                            n.Parent.Parent.ForeColor = Color.WhiteSmoke;
                        }
                        if (Valid_Parent3 == 1 && Node_at_Level3_White == 0) // we are not already highlighting at this level
                        {
                            n.Parent.Parent.Parent.ForeColor = Color.WhiteSmoke;
                        }

                        // The switch's own folder always reverts, whatever its ancestors show.
                        n.ForeColor = Color.WhiteSmoke;
					}

                    // This will check the next node up (folder level) - to determine if still part of this FolderID  (prior to moving onto the next node)
                    if (Prev_TreeNode_Parent.Parent.Text != "Fuel" && Prev_TreeNode_Parent.Parent.FirstNode.Text != "Fuel Map" &&
                        Prev_TreeNode_Parent.Parent.Text != "Ignition" && Prev_TreeNode_Parent.Parent.FirstNode.Text != "Ignition Map" &&
                        Prev_TreeNode_Parent.Parent.Text != "Control" && Prev_TreeNode_Parent.Parent.FirstNode.Text != "General Functions" &&
                        Prev_TreeNode_Parent.Parent.Text != "Configuration" && Prev_TreeNode_Parent.Parent.FirstNode.Text != "Sensor Setup" &&
                        Prev_TreeNode_Parent.Parent.Text != "Notes" && Prev_TreeNode_Parent.Parent.FirstNode.Text != "Installation" &&
                        Prev_TreeNode_Parent.Parent.Text != "Secondary Setup" && Prev_TreeNode_Parent.Parent.FirstNode.Text != "Activation" &&
                        n.Parent.Text != "Fuel" && n.Parent.FirstNode.Text != "Fuel Map" && n.Parent.Text != "Ignition" && n.Parent.FirstNode.Text != "Ignition Map" &&
                        n.Parent.Text != "Control" && n.Parent.FirstNode.Text != "General Functions" && n.Parent.Text != "Configuration" &&
                        n.Parent.FirstNode.Text != "Sensor Setup" && n.Parent.Text != "Notes" && n.Parent.FirstNode.Text != "Installation" &&
                        n.Parent.Text != "Secondary Setup" && n.Parent.FirstNode.Text != "Activation")
                    {
                        // Clears the level 2 mark when the next folder sits under a different
                        // grandparent, so a highlight does not carry into an unrelated branch.
                        if (Prev_TreeNode_Parent.Parent.Parent != n.Parent.Parent)  // new folder structure at this location
                        {
                            Node_at_Level2_White = 0;
                        }

                        // This will check 3 node  levels - to determine if a switch requires deselection as it is still 'ON'
                        if (Prev_TreeNode_Parent.Parent.Parent.Text != "Fuel" && Prev_TreeNode_Parent.Parent.Parent.FirstNode.Text != "Fuel Map" && Prev_TreeNode_Parent.Parent.Parent.Text != "Ignition" &&
                            Prev_TreeNode_Parent.Parent.Parent.FirstNode.Text != "Ignition Map" && Prev_TreeNode_Parent.Parent.Parent.Text != "Control" &&
                            Prev_TreeNode_Parent.Parent.Parent.FirstNode.Text != "General Functions" && Prev_TreeNode_Parent.Parent.Parent.Text != "Configuration" &&
                            Prev_TreeNode_Parent.Parent.Parent.FirstNode.Text != "Sensor Setup" && Prev_TreeNode_Parent.Parent.Parent.Text != "Notes" &&
                            Prev_TreeNode_Parent.Parent.Parent.FirstNode.Text != "Installation" && Prev_TreeNode_Parent.Parent.Parent.Text != "Secondary Setup" &&
                            Prev_TreeNode_Parent.Parent.Parent.FirstNode.Text != "Activation" &&
                            n.Parent.Parent.Text != "Fuel" && n.Parent.Parent.FirstNode.Text != "Fuel Map" && n.Parent.Parent.Text != "Ignition" &&
                            n.Parent.Parent.FirstNode.Text != "Ignition Map" && n.Parent.Parent.Text != "Control" &&
                            n.Parent.Parent.FirstNode.Text != "General Functions" && n.Parent.Parent.Text != "Configuration" &&
                            n.Parent.Parent.FirstNode.Text != "Sensor Setup" && n.Parent.Parent.Text != "Notes" &&
                            n.Parent.Parent.FirstNode.Text != "Installation" && n.Parent.Parent.Text != "Secondary Setup" &&
                            n.Parent.Parent.FirstNode.Text != "Activation")
                        {
                            // Same clearing for level 3 when the great-grandparent changes.
                            if (Prev_TreeNode_Parent.Parent.Parent.Parent != n.Parent.Parent.Parent)  // new folder structure at this location
                            {
                                Node_at_Level3_White = 0;
                            }
                        }
                        else  // no point in checking any further, so reset at this level
                        {
                            Node_at_Level3_White = 0;
                            Node_at_Level2_White = 0;
                        }
                    }
                    else  // no point in checking any further
                    {
                        // Outside the allowed branches only the direct parent is compared. A new
                        // parent clears all three marks.
                        if (Prev_TreeNode_Parent.Parent != n.Parent)  // new folder structure at this location
                        {
                            Node_at_Level3_White = 0;
                            Node_at_Level2_White = 0;
                            Node_at_Level1_White = 0;
                        }
                    }


					// Must be updated after colouring: the next item is compared against this
					// folder.
					Prev_TreeNode_Parent = n;
					lastFolderID = addi.FolderID;

					// TestValue writes the failing coordinates into x and y. They stay 0 for a
					// value that passes.
					uint x = 0;
					uint y = 0;
					if(addi.IsTable)
					{
						// Rows run over the x-axis count and columns over the y-axis count. Every
						// cell is tested on the first pass only.
						for(int dr =0;dr<addi.xAxis.Count;dr++)
						{
							for(int dc =0;dc<addi.yAxis.Count;dc++)
							{
								if(loopcount == 0 && !addi.TestValue(map,dr,dc,ref x,ref y))
								{
									WolfTreeNode tn = FindFolder(tv.Nodes,addi.FolderID);
									string strnodeFolder = GetFolderString(tn);
									badlist.Add(new BadItem(addi,x,y,strnodeFolder));
								}
							}
						}
					}
					else
					{
						if(loopcount == 0 && !addi.TestValue(map,ref x,ref y))
						{
							WolfTreeNode tn = FindFolder(tv.Nodes,addi.FolderID);
							string strnodeFolder = GetFolderString(tn);
							badlist.Add(new BadItem(addi,x,y,strnodeFolder));
						}
					}
			}
            }

			// Once the user answers No, Dont_Show_BadList stays set, and no later check in this
			// process shows the prompt again.
			if(badlist.Count > 0 && Dont_Show_BadList == 0)
			{
				DialogResult res = MessageBox.Show("This ECU contains some corrupt values. Would you like to see Specific Details","",MessageBoxButtons.YesNo);
				if(res == DialogResult.Yes)
				{
					frmVerifyMap frm = new frmVerifyMap(badlist,this);
					frm.ShowDialog(this);
				}
                else
                {
                    Dont_Show_BadList = 1;
                }
			}
	    }

        private void BuildFolderMap(ref Dictionary<int, WolfTreeNode> nodeMap, TreeNodeCollection nodes)
        {
            foreach (TreeNode node in nodes)
            {
                // The cast is outside the try, so a node that is not a WolfTreeNode throws to the
                // caller.
                WolfTreeNode wtn = (WolfTreeNode)node;

                try
                {
                    // A duplicate FolderID makes Add throw. The message is shown and that node's
                    // children are left out of the map. Calling this twice on the same dictionary
                    // reports every ID as a duplicate.
                    nodeMap.Add(wtn.FolderID, wtn);
                    BuildFolderMap(ref nodeMap, wtn.Nodes);
                }
                catch(Exception)
                {
                    MessageBox.Show("Error adding folder/node with ID: " + wtn.FolderID, "Error", MessageBoxButtons.OK);
                }
            }
        } 

		/// <summary>
		/// Provides the call to instantiate an instance of the FolderPersonality class, i.e. loading a personality file
		/// </summary>
		/// <param name="strEncPersonality">The Personality definition file</param>
		/// <param name="strEncMem">The memory offsets file</param>
        public bool LoadPersonalityFile(string strEncPersonality, string strEncMem, 
            WolfTree tvIn)
		{
			bool result = true;

			try
			{
				// wfp is replaced before Load runs, so later calls use this instance even when
				// loading fails.
				wfp = new FolderPersonality(strEncPersonality,strEncMem);
				if(!wfp.Load(tvIn))
				{
					MessageBox.Show("There was a problem processing files " + strEncPersonality + " and " + strEncMem);
					result = false;
				}
			}
			catch(Exception)
			{
				MessageBox.Show("There was a problem processing files " + strEncPersonality + " and " + strEncMem);
				result = false;
			}   
            
            return result;
		}

		/// <summary>
		/// If an RTD packet is received, the special folder of 0xFFFF will be populated with additional adjustables, passed in as a list here
		/// </summary>
		/// <param name="al">A list of PribeRa.RuntimeDataItem</cparam>
		public void AddRTDFolder(ArrayList al)
		{
			// 0xFFFF is the folder reserved for runtime data items.
			WolfTreeNode wnd = FindFolder(0xFFFF);
			if(wnd != null)
			{
				// Items from the previous packet are cleared so each packet replaces the folder's
				// list. Every entry in al must be a RuntimeDataItem or the foreach cast throws.
				wnd.AdjustableItems.Clear();
				foreach(RuntimeDataItem rdi in al)
				{
					AdjustableDataItem di = new AdjustableDataItem(rdi.Name,"TRUE","0");
					di.strType = "RTD_TYPE";
					//Not actually a type
					di.setECUDataType("DummyRTD");
					di.SetXAxis("");
					// The runtime item rides in Tag so it can be found again from the adjustable.
					di.Tag = (object)rdi;
					wnd.AddAdjustable(di);
				}
			}
			else
			{
				MessageBox.Show("No Folder Found in " + this.strEncFolderName + " with an ID of 0xFFFF");
			}

		}

        public delegate void AddItemsToTreeDelegate(IxtaRioCommsNewData nd, NewDataType dtc);    
        public void AddItemsToTree(IxtaRioCommsNewData nd, NewDataType dtc)
        {
            switch (dtc)
            {
                // Items added by an earlier request are removed first, so repeated requests do not
                // stack duplicates in the folders.
                case NewDataType.NDTKNOWN: // the tuner has requested this firmware's new data
                    {
                        // first remove the old data
                        foreach (AdjustableDataItem ndi in this.newAdjustables)
                        {
                            WolfTreeNode wnd = FindFolder(tv.Nodes, ndi.FolderID);
                            if (wnd != null)
                            {
                                wnd.DeleteAdjustable(ndi);
                            }

                        }

                        this.newAdjustables.Clear();

                        foreach (NewDataItem ndi in nd)
                        {
                            WolfTreeNode wnd = FindFolder(tv.Nodes, ndi.FolderID);
                            if (wnd == null)
                            {
                                // Folder has not been found so reject.
                                MessageBox.Show("A New Data Item '" + ndi.Name +
                                    "' was retrieved from the ECU with a FolderID of " +
                                    ndi.FolderID + " This is an unrecognized folder. The New Data Items will not be added to the Folder View");
                                // Stops at the first unknown folder. Items already added in this
                                // call stay in the tree and in newAdjustables.
                                return;
                            }

                            // check we have a datatype 
                            if (ndi.strDataType == null)
                            {
                                // No datatype so reject.
                                MessageBox.Show("A New Data Item '" + ndi.Name +
                                    "' was retrieved from the ECU But there is no DataType for this item. The New Data Items will not be added to the Folder View");
                                return;
                            }

                            // first check to see if we already know about this adjustable
                            AdjustableDataItem adi = FindAdjustableWithOffset(ndi.Offset);

                            // A "*" suffix marks an item new to this personality. An existing item
                            // seen again gets a single "~"; the EndsWith test stops repeats adding
                            // "~~".
                            if (adi == null)
                            {
                                // ndi is a new item so add it to the tree
                                adi = new AdjustableDataItem(ndi.Name + "*", "", "");
                                adi.setECUDataType(ndi.strDataType);
                                adi.Offset = ndi.Offset;
                                adi.SetXAxis(ndi.xAxis);
                                adi.SetYAxis(ndi.yAxis);
                                adi.FolderID = ndi.FolderID;

                                wnd.AddAdjustable(adi);
                                this.newAdjustables.Add(adi);
                            }
                            else
                            {
                                // The adjustable already exists so rename it to flag the item as likely not in use!
                                if (!adi.Name.EndsWith("~"))
                                    adi.Name += "~";

                            }
                        }
                    } break;
                case NewDataType.NDT251: // there was a bad data crc so just list the data items
                    {
                        Form251 frm251 = new Form251();

                        foreach (NewDataItem ndi in nd)
                        {
                            // Only items reported with data type 251 are listed.
                            if (ndi.DataType == 251)
                            {
                                frm251.List.Items.Add(ndi.Name);
                            }
                        }

                        frm251.Show();
                    }
                    break;
                default: break;
            }
        }

		/// <summary>
		/// Retrieves the value of the Injector Dead Time Adjustable within the ctrl object
		/// </summary>
		/// <param name="currentMap">The current Map being viewed and edited by the user</cparam>
		/// <returns>A value string represntation of the injector dead time (microseconds)</returns>
		public string GetInjectorDeadTime(byte[] currentMap)
		{
			string time=null;
			// Whole-name match ignoring case, adjustables only, not tables. Returns null when
			// there is no match.
			AdjustableDataItem adi = FindAdjustable("Injector Dead Time");
			if(adi != null)
				time = adi.GetValue(currentMap);
			return time;
		}

		/// <summary>
		/// Retrieves the value of the RevLimit Adjustable within the ctrl object
		/// </summary>
		/// <param name="currentMap">The current Map being viewed and edited by the user</cparam>
		/// <returns>A value string represntation of the Rev Limit Adjustable</returns>
		public string GetRevLimit(byte[] currentMap)
		{
			string revlimit=null;
			AdjustableDataItem adi = FindAdjustable("Rev Limit RPM");
			if(adi != null)
				revlimit = adi.GetValue(currentMap);
			return revlimit;
		}

		/// <summary>
		/// Returns the FolderID associated to Rev Limit information
		/// </summary>
		/// <returns>An integer value representing the Folder ID that Rev Limit information is contained</returns>
		public int GetRevLimitFolderID()
		{
			// Returns -1 after showing a message when the folder is missing. Callers must test for
			// it.
			int folderID = -1;
			WolfTreeNode wtn = FindFolderName("Rev Limit - Main");
			if(wtn!=null)
			{
				folderID = wtn.FolderID;
			}
			else
			{
				MessageBox.Show("Missing \"Rev Limit - Main\" Folder");
			}
			return folderID;
		}

		/// <summary>
		/// Returns the FolderID associated to Lambda 1 information
		/// </summary>
		/// <returns>An integer value representing the Folder ID that Lambda 1 information is contained</returns>
		public int GetLambda1FolderID()
		{
			int folderID = -1;
			WolfTreeNode wtn = FindFolderName("Lambda 1");
			if(wtn!=null)
			{
				folderID = wtn.FolderID;
			}
			else
			{
				MessageBox.Show("Missing \"Lambda 1\" Folder");
			}
			return folderID;
		}

		/// <summary>
		/// Returns the FolderID associated to Lambda 2 information
		/// </summary>
		/// <returns>An integer value representing the Folder ID that Lambda 2 information is contained</returns>
		public int GetLambda2FolderID()
		{
			int folderID = -1;
			WolfTreeNode wtn = FindFolderName("Lambda 2");
			if(wtn!=null)
			{
				folderID = wtn.FolderID;
			}
			else
			{
				MessageBox.Show("Missing \"Lambda 2\" Folder");
			}
			return folderID;
		}

		/// <summary>
		/// Sets the Rev Limit within the control object (x-axis of the Rev/Dwell cut)
		/// </summary>
		/// <param name="rl">The Rev Limit as an integer value (e.g. '6000' (will equal max 6000rpm)</cparam>
		public void SetRevLimit(ushort rl)
		{
			SetRevLimit(tv.Nodes, rl);
		}

		private void SetRevLimit(TreeNodeCollection nodes, ushort rl)
		{
			foreach(WolfTreeNode n in nodes)
			{
				foreach(AdjustableDataItem adi in n.AdjustableItems)
				{
					// Only RPM x-axis tables of 2048 entries take the new limit.
					if(adi.xAxis is xRPM && adi.Size == 2048)
					{
						adi.xAxis.Limit=rl;
						// The cached table is dropped so its next build uses the new limit.
						n.DataTable = null; //trash the datatable, so it will be rebuilt the next call with the new value
					}
				}
				
				SetRevLimit(n.Nodes, rl);
			}
		}

		/// <summary>
		/// Gets the Fuel Type as a byte
		/// </summary>
		/// <param name="fueltype">The byte referenced to be set to the value of Fuel Type adjustable, within Lambda 1 Folder</cparam>
		/// <param name="map">The current Map being viewed and edited by the user</cparam>
		public void GetLambda1Info(out byte fueltype, byte[] map)
		{
			fueltype = 0;
			WolfTreeNode wnd = FindFolderName("Lambda 1");
			if(wnd!=null)
			{
				foreach(AdjustableDataItem adi in wnd.AdjustableItems)
				{
					// Any adjustable whose name contains the text matches, and the last one wins.
					// A single byte is read at Offset, so the map must be long enough. With no
					// match the result stays 0 and no message is shown.
					if(adi.Name.ToUpper().IndexOf("FUEL TYPE")!=-1)
						fueltype = map[adi.Offset];
				}
				// Accepted values are 0 to 6; anything higher is replaced by 0.
				if(fueltype > 6)
				{
					MessageBox.Show("\"Fuel Type\" Adjustable is out of expected value range, defaulting to 0 (Petrol)");
					fueltype = 0;
				}
			}
			else
			{
				MessageBox.Show("Lambda 1 folder containing Fuel Type is missing");
			}
		}

		/// <summary>
		/// Gets the Fuel Type as a byte
		/// </summary>
		/// <param name="fueltype">The byte referenced to be set to the value of Fuel Type adjustable, within Lambda 2 Folder</cparam>
		/// <param name="map">The current Map being viewed and edited by the user</cparam>
		public void GetLambda2Info(out byte fueltype, byte[] map)
		{
			fueltype = 0;
			WolfTreeNode wnd = FindFolderName("Lambda 2");
			if(wnd!=null)
			{
				foreach(AdjustableDataItem adi in wnd.AdjustableItems)
				{
					if(adi.Name.ToUpper().IndexOf("FUEL TYPE")!=-1)
						fueltype = map[adi.Offset];
				}
				if(fueltype > 6)
				{
					MessageBox.Show("\"Fuel Type\" Adjustable is out of expected value range, defaulting to 0 (Petrol)");
					fueltype = 0;
				}
			}
			else
			{
				MessageBox.Show("Lambda 2 folder containing Fuel Type is missing");
			}
		}

		/// <summary>
		/// Gets the Fine Tune Mode as a byte
		/// </summary>
		/// <param name="FineTuneMode">The byte referenced to be set to the value of Self-Tune adjustable</cparam>
		/// <param name="map">The current Map being viewed and edited by the user</cparam>
		public void GetFineTuneMode(out byte FineTuneMode, byte[] map)
		{
			FineTuneMode = 0;
			WolfTreeNode wnd = FindFolderName("Self Tuning");
			if(wnd!=null)
			{
				foreach(AdjustableDataItem adi in wnd.AdjustableItems)
				{
					if(adi.Name.ToUpper().IndexOf("SELF TUNE MODE")!=-1)
						FineTuneMode = map[adi.Offset];
				}
				// Accepted values are 0 to 2; anything higher becomes 0.
				if(FineTuneMode > 2)
				{
					MessageBox.Show("\"Self Tune Mode\" Adjustable is out of expected value range, defaulting to 0 (Voltage)");
					FineTuneMode = 0;
				}
			}
			else
			{
				MessageBox.Show("Self Tuning folder containing Self Tune Mode is missing");
			}
		}

		/// <summary>
		/// Gets the Tacho/Gauge Mode for DashDisplay as a byte
		/// </summary>
		/// <param name="gaugetype">The byte referenced to be set to the value of PC Software Dash Lambda Gauge adjustable, within Lambda 1 Folder</cparam>
		/// <param name="map">The current Map being viewed and edited by the user</cparam>
		public void GetLambda1GaugeType(out byte gaugetype, byte[] map)
		{
			gaugetype = 0;
			WolfTreeNode wnd = FindFolderName("Lambda 1");
			if(wnd!=null)
			{
				foreach(AdjustableDataItem adi in wnd.AdjustableItems)
				{
					if(adi.Name.ToUpper().IndexOf("PC SOFTWARE DASH LAMBDA GAUGE")!=-1)
						gaugetype = map[adi.Offset];
				}
				// Accepted values are 0 to 2; anything higher becomes 0.
				if(gaugetype > 2)
				{
					MessageBox.Show("\"PC Software Dash Lambda Gauge\" Adjustable is out of expected value range, defaulting to 0 (Voltage)");
					gaugetype = 0;
				}
			}
			else
			{
				MessageBox.Show("Lambda 1 folder containing PC Software Dash Lambda Gauge is missing");
			}
		}

		/// <summary>
		/// Gets the Tacho/Gauge Mode for DashDisplay as a byte
		/// </summary>
		/// <param name="gaugetype">The byte referenced to be set to the value of PC Software Dash Lambda Gauge adjustable, within Lambda 2 Folder</cparam>
		/// <param name="map">The current Map being viewed and edited by the user</cparam>
		public void GetLambda2GaugeType(out byte gaugetype, byte[] map)
		{
			gaugetype = 0;
			WolfTreeNode wnd = FindFolderName("Lambda 2");
			if(wnd!=null)
			{
				foreach(AdjustableDataItem adi in wnd.AdjustableItems)
				{
					if(adi.Name.ToUpper().IndexOf("PC SOFTWARE DASH LAMBDA GAUGE")!=-1)
						gaugetype = map[adi.Offset];
				}
				if(gaugetype > 2)
				{
					MessageBox.Show("\"PC Software Dash Lambda Gauge\" Adjustable is out of expected value range, defaulting to 0 (Voltage)");
					gaugetype = 0;
				}
			}
			else
			{
				MessageBox.Show("Lambda 2 folder containing PC Software Dash Lambda Gauge is missing");
			}
		}
		
		/// <summary>
		/// Gets the Rev Limit / LED Display info as ushort values
		/// </summary>
		public void GetRevLimitInfo(out ushort red, out ushort orange, byte[] map)
		{
			red=0;
			orange=0;
			WolfTreeNode wnd = FindFolderName("Rev Limit - Main");
			if(wnd!=null)
			{
				foreach(AdjustableDataItem adi in wnd.AdjustableItems)
				{
                    // Matches any adjustable whose name contains RED or YELLOW, and the last match
                    // wins. ushort.Parse throws on a non-numeric value or one above 65535.
                    if (adi.Name.ToUpper().IndexOf("RED") != -1)
                    {
						red = ushort.Parse(adi.GetValue(map));
                    }
					if(adi.Name.ToUpper().IndexOf("YELLOW")!=-1)
					{
						orange = ushort.Parse(adi.GetValue(map));
					}
				}
				// Zero covers both an adjustable set to 0 and no matching adjustable.
				if(red == 0)
				{
					MessageBox.Show("\"Tacho Red Line (indicative)\" Adjustable is zero or missing in Rev Limit Folder, defaulting to 8000 rpm");
					red = 8000;
				}
				// Red is defaulted first, so the yellow comparison always sees a non-zero red
				// line. E.g. red 8000, yellow 8500 gives yellow 7000. Red 1500, yellow 1600: 1500
				// - 1000 = 500 is not above 1000, so yellow becomes 1500. The subtraction is done
				// in int, so red 500 gives -500 rather than wrapping.
				if(orange == 0 || orange >= red)//if RL not set right, or yellow line is greater or equal to red line, then attempt a qualified guess
				{
					if(orange >= red)
					{
						MessageBox.Show("Yellow Line is Greater or Equal to Red Line. Yellow Line will be set 1000 rpm lower");
						if(red-1000 > 1000)
							orange = (ushort)(red - 1000);
						else
							orange = red;
					}
					if(orange == 0)
					{
						MessageBox.Show("\"Tacho Yellow Line (indicative)\" Adjustable is zero or missing in Rev Limit Folder, defaulting to 7000 rpm");
						orange = 7000;
					}
				}
			}
			else
			{
				MessageBox.Show("Rev Limit Folder is missing");
			}
		}

		/// <summary>
		/// Walks the folders/adjustables, attempting to locate an item with the given offset, then forces it to rebuild its data table
		/// </summary>
		/// <param name="offset">The memory offset of the desired item to refresh</cparam>
		public void ForceDatatableRefresh(ushort offset)
		{
			WolfTreeNode wnd = FindFolderContainingOffset(offset);
			if(wnd!=null)
				wnd.DataTable = null;
		}

		/// <summary>
		/// Selects the 'Main' Map, i.e. The first folder - '1) Fuel >> Fuel Map >> Main Fuel Map'
		/// </summary>
		public WolfTreeNode SelectMainMap()
		{
			// Assumes the first top-level folder has at least one child. If it has none, indexing
			// throws.
			tv.SelectedNode = tv.Nodes[0].Nodes[0];
            return tv.Nodes[0].Nodes[0] as WolfTreeNode;
		}

		/// <summary>
		/// Searches the folders for a specified memory offset, within its xAxis if it is a contained Adjustable or values 
		/// between the start end end of an AdjustableDataItem of type table (can have 1 or 2 axis)
		/// </summary>
		/// <param name="offset">The memory offset of the desired item to locate</cparam>
		/// <returns>A WolfTreeNode that the offset exists within, if found, null otherwise</returns>
		public WolfTreeNode FindFolderContainingOffset(ushort offset)
		{
			return FindFolderContainingOffset(tv.Nodes, offset);
		}

		/// <summary>
		/// Recursive function for FindFolderContainingOffset - Walks folders ADIs for X-axis Axis or table idem range within offset 
		/// </summary>
		public WolfTreeNode FindFolderContainingOffset(TreeNodeCollection nodes, ushort off)
		{
			WolfTreeNode wfnd = null;
			foreach(WolfTreeNode wtn in nodes)
			{
				foreach(AdjustableDataItem adi in wtn.AdjustableItems)
				{
					if(adi.IsAdjustable)
					{
						// Single adjustables match only on their exact start offset.
						if(adi.Offset == off)
						{
							wfnd = wtn;
							break;
						}
					}
					else if(adi.IsTable)
					{
						// A table is matched from its start offset through Offset + Size *
						// BytesNeeded, both ends included. E.g. offset 0x100, 16 entries of 2
						// bytes gives 0x100 to 0x120.
						if(off >= adi.Offset && off <= adi.Offset + (adi.Size*adi.ECUDataType.BytesNeeded))
						{
							wfnd = wtn;
							break;
						}
					}
				}
				if(wfnd != null)
					break;
				wfnd = FindFolderContainingOffset(wtn.Nodes,off);
			}
			return wfnd;
		}

		/// <summary>
		/// Walks folders/adjustables, forcing a refresh on all instead of permitting re-use of previously generated datatables
		/// </summary>
		public void ClearDataTables()
		{
			ClearDataTables(tv.Nodes);
		}

		/// <summary>
		/// Recursive function for ClearDataTables
		/// </summary>
		private void ClearDataTables(TreeNodeCollection tnc)
		{
			foreach(WolfTreeNode wtn in tnc)
			{
				wtn.DataTable = null;
				ClearDataTables(wtn.Nodes);
			}
		}

		/// <summary>
		/// Searches folders by name
		/// </summary>
		/// <param name="strName">The folder name to locate e.g. 'Main Fuel Map'</cparam>
		/// <returns>The desired folder as WolfTreeNode if found, null otherwise</returns>
		public WolfTreeNode FindFolderName(string strName)
		{
			// The name is uppercased once here. The private overload expects an uppercased name
			// and compares each folder's uppercased text.
			return FindFolderName(tv.Nodes,strName.ToUpper());
		}

		private WolfTreeNode FindFolderName(TreeNodeCollection nodes, string strName)
		{
			WolfTreeNode wfnd = null;
			foreach(WolfTreeNode wtn in nodes)
			{
				// Depth-first: a folder is checked before its children, and the first match wins.
				if(wtn.Text.ToUpper() == strName)
				{
					wfnd = wtn;
					break;
				}
				else
				{
					wfnd = FindFolderName(wtn.Nodes,strName);
					if(wfnd != null)
						break;
				}

			}
			return wfnd;
		}

		/// <summary>
		/// Searches folders by ID
		/// </summary>
		/// <param name="id">The folder ID to locate e.g. 3</cparam>
		/// <returns>The desired folder as WolfTreeNode if found, null otherwise</returns>
		public WolfTreeNode FindFolder(ushort id)
		{
			return FindFolder(tv.Nodes,id);
		}

		private WolfTreeNode FindFolder(TreeNodeCollection nodes, ushort id)
		{
			WolfTreeNode wfnd = null;
			foreach(WolfTreeNode wtn in nodes)
			{
				if(wtn.FolderID == id)
				{
					wfnd = wtn;
					break;
				}
				else
				{
					wfnd = FindFolder(wtn.Nodes,id);
					if(wfnd != null)
						break;
				}

			}
			return wfnd;
		}

		/// <summary>
		/// Searches Adjustables by name
		/// </summary>
		/// <param name="strAdjustable">The AdjustableDataItem name to locate e.g. 'Main Fuel Map'</cparam>
		/// <returns>The desired AdjustableDataItem if found, null otherwise</returns>
		private AdjustableDataItem FindAdjustable(string strAdjustable)
		{
			return FindAdjustable(tv.Nodes,strAdjustable);
		}

		public AdjustableDataItem FindAdjustable(TreeNodeCollection nodes, string strAdjustable)
		{
			AdjustableDataItem adifnd = null;
			foreach(WolfTreeNode wtn in nodes)
			{

				foreach(AdjustableDataItem adi in wtn.AdjustableItems)
				{
					// Items that are not adjustables, such as tables, are never returned by name.
					if(adi.IsAdjustable && adi.Name.ToUpper() == strAdjustable.ToUpper())
					{
						adifnd = adi;
						break;
					}
				}

				if(adifnd != null)
					break;

				adifnd = FindAdjustable(wtn.Nodes,strAdjustable);

			}
			return adifnd;
		}

		/// <summary>
		/// Searches Adjustables by offset
		/// </summary>
		/// <param name="offset">The AdjustableDataItem offset to locate e.g. 0x0403</cparam>
		/// <returns>The desired AdjustableDataItem if found, null otherwise</returns>
		public AdjustableDataItem FindAdjustableWithOffset(ushort offset)
		{
			return FindAdjustableWithOffset(tv.Nodes,offset);
		}

		private AdjustableDataItem FindAdjustableWithOffset(TreeNodeCollection nodes, ushort off)
		{
			AdjustableDataItem adifnd = null;
			foreach(WolfTreeNode wtn in nodes)
			{
				foreach(AdjustableDataItem adi in wtn.AdjustableItems)
				{
					if(adi.IsAdjustable)
					{
						if(adi.Offset == off)
						{
							adifnd = adi;
							break;
						}
					}
				}
				if(adifnd != null)
					break;
				adifnd = FindAdjustableWithOffset(wtn.Nodes,off);
			}
			return adifnd;
		}

		/// <summary>
		/// Selects the top level node of a folder on the tree control
		/// </summary>
		/// <param name="wtn">WolfTreeNode to expand and select ont he GUI folder tree</cparam>
		public void SelectFirstNode(WolfTreeNode wtn)
		{
			// Selects the folder's first child, not the folder itself. The folder must have a
			// child.
			tv.SelectedNode = wtn.Nodes[0];
		}

		/// <summary>
		/// Locates all root folders (e.g. Ignition) and expands them
		/// </summary>
		public void ExpandTopNodes()
		{
			for(int i = tv.Nodes.Count-1; i>=0; i--)
			{
				WolfTreeNode w = tv.Nodes[i] as WolfTreeNode;
				// These three top-level folders stay collapsed. Every top-level node must be a
				// WolfTreeNode, or the as-cast gives null here.
				if(w.Text != "Configuration" && w.Text != "Notes" && w.Text != "Secondary Setup")
				{
					w.Expand();
				}
			}
		}

		/// <summary>
		/// Selects an existing folder on the tree control
		/// </summary>
		/// <param name="wtn">WolfTreeNode to expand and select ont he GUI folder tree</cparam>
		public void SelectTreeItem(WolfTreeNode wtn)
		{
			tv.SelectedNode = wtn;
			tv.SelectedNode.EnsureVisible();
		}

		/// <summary>
		/// Builds a text string to inform the tuner of the location in the tree 
		/// where a corrupt item has been located (e.g. '1) FUEL >> FUEL_MAP >> Main Fuel Map >> Main Fuel Map')
		/// </summary>
		/// <param name="startingNode">The folder to start at</cparam>
		/// <returns>A string indicating the place in the folder tree</returns>
        public string GetFolderString(TreeNode startingNode)
        {
            // Each level is joined with " >> ".
            return NodeUtils.BuildNodePathName(startingNode, " >> ", null);
        }

		/// <summary>
		/// Sets the tree forecolor/backcolor combination depending on whether a set personality file is light (Silver Star) or dark (Bosch/Nissan)
		/// </summary>
		/// <param name="light">True if personality file is light, false otherwise</cparam>
		public void SetColours(bool light)
		{
			// Light gives black text on white; dark gives white text on black.
			tv.BackColor = light ? System.Drawing.Color.White : System.Drawing.Color.Black;
			tv.ForeColor = light ? System.Drawing.Color.Black : System.Drawing.Color.White;
		}

		internal void BuildFolderIDMap()
		{
			// Call once after the personality tree is loaded and before DataCheck.
			BuildFolderMap(ref nodeFolderIDMap, tv.Nodes);
		}
        /// <summary>
        /// Holds only items added by AddItemsToTree, so they can be taken out again on the next
        /// request.
        /// </summary>
        ArrayList newAdjustables = new ArrayList();
    }
}
