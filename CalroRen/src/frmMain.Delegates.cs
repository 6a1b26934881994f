/*
 * Switches the main form between a runtime-data layout and a map layout by showing or hiding the
 * graph controls and the gauge panel, then resizing the grid to fit. It also saves the hover-help
 * setting and rebuilds the MultiController output descriptions that the display manager shows.
 * ShowGraph and HideGraph both end with SizeGridControls: in runtime-data mode the grid gets the
 * full form height, otherwise a smaller area. OnToggleGauge flips gaugeEnabled, which ShowGraph
 * reads later to decide whether the gauge panel comes back. DescriptionFieldUpdated must refresh
 * the description dictionary before handing it to the display manager.
 */
using HS_MRU;
using System;
using System.Drawing;
using System.Windows.Forms;
using CalroRen.ElbeTra;
using C1.Win.C1Chart;
using CalroRen.Util;
using System.Text.RegularExpressions;
using GALDALOR.Instruments;
namespace CalroRen
{
	#region Class frmMain -- 
	public partial class frmMain : System.Windows.Forms.Form, IMRUClient
	{
        /// <summary>
        /// These static fields are shared by every frmMain instance; First_Time_SelfTuneDeactivate
        /// and Medium_Refresh_Counter below are per instance.
        /// </summary>
        static private byte One_Time = 0;
        static private byte Image_Number = 0;
        static private byte Prev_Image_Number = 0;
        static private byte Refresh_Yellow_Highlight_twice = 0;
        static private byte Special_Refresh_YellowHighlight = 0;
        static private byte Below_350RPM_DeactivateSelfTune = 1;
        private byte First_Time_SelfTuneDeactivate = 1;
        static private int Counter = 0;
        static private double From_Vol = 0;
        static private double To_Vol = 0;
        static private double From_AFR = 0;

        static private double To_AFR = 0;

        static private double Lambda2_From_Vol = 0;
        static private double Lambda2_To_Vol = 0;
        static private double Lambda2_From_AFR = 0;
        static private double Lambda2_To_AFR = 0;
        static private byte Self_Tuning_Flag = 0;

        static String rp = "";
        static bool a = false;
        /// <summary>
        /// ShowGraph uses visibleWolfGraphType to pick which of the two graph controls becomes
        /// visible; Graph_None keeps both hidden.
        /// </summary>
        public enum GraphDisplayType
        {
            Graph_Wolf2d = 0,
            Graph_Ixtario,
            Graph_None
        }

        static string strCommandLineFilename = null;

        static int Slow_Refresh_Counter = 50;
        static int Very_Slow_Refresh_Counter = 500;
        int Medium_Refresh_Counter = 10;

        static double Throttle_Prev_Value = 0;
        public delegate void EnableExitDelegate(bool bEnable);
        private delegate void EnableLoadDelegate(bool bEnable);
        private delegate void EnablePauseDelegate(bool bEnable);
        private delegate void EnablePlayDelegate(bool bEnable);
        private delegate void EnableRecordDelegate(bool bEnable);
        private delegate void EnableStopDelegate(bool bEnable);
        private delegate void UpdateDisplayManagerDelegate(PribeRa.RuntimeDataValues rtdVals);
        public delegate void IncomingRTDSampleDelegate(PribeRa.RuntimeDataReadState rtdr, bool uiRefresh);
        public delegate void MessageAndTerminateDelegate(string strMsg);
        public delegate void OnRecoveryDelegate();
        public delegate void OnUIMsgDelegate(string strMsg, bool forStatus);
        public delegate void OnlineStatusDelegate(bool bOnline);
        public delegate void ResetToFixedDelegate(int br);
        public delegate void RuntimeDataFlagDelegate(bool bOnline);
        public delegate void SetChartScrollBarDelegate(int sbPos, bool refreshNow);
        private delegate void SetElapsedTextDelegate(string s);
        private delegate void SetPlayingTextDelegate(string s);
        private delegate void SetSamplesTextDelegate(string s);
        private delegate void SetTBPosDelegate(int pos);
        public delegate void ShowECUFoundDelegate(bool bShow);
        public delegate void ShowMapDownloadProgressDelegate(int blocks);
        public delegate void UpdateAutoBaudDelegate(int br);
        public delegate void UpdateMainMapDelegate(byte[] map, bool mapJustLoaded);
        private delegate void UpdatePlaybackTimeDelegate(double time);
        public delegate void UpdateVersionStringDelegate(string strECUVersion, string strECUString, bool bAutoBaud);

        private enum PlayStatus
        {
            Play = 0,
            Playing,
            Paused,
            UnPaused,
            Ended,
            Exit
        }

        /// <summary>
        /// The class keeps braces, capital letters and digits and matches everything else, so
        /// Replace strips lowercase letters, spaces and punctuation: a tag "MultiController Output
        /// 3" becomes "MCO3".
        /// </summary>
        private static Regex convertToMCOKeyRegex = new Regex("[^{A-Z0-9}]");

        private void ShowGraph(bool rtd)
        {
            showHideGraphBtn.Text = "Hide Graph";
            // The graph is never shown in runtime-data mode or when Graph_None is selected, and
            // the pointer, trace and move buttons follow the same flag.
            bool showGraph = !rtd && visibleWolfGraphType != GraphDisplayType.Graph_None;
            switch (visibleWolfGraphType)
            {
                case GraphDisplayType.Graph_Wolf2d:
                    wolf2D.Visible = showGraph;
                    ixtaRio.Visible = false;
                    break;
                case GraphDisplayType.Graph_Ixtario:
                    wolf2D.Visible = false;
                    ixtaRio.Visible = showGraph;
                    break;
                case GraphDisplayType.Graph_None:
                    wolf2D.Visible = false;
                    ixtaRio.Visible = false;
                    break;
            }
            btnMoveGraph.Visible = showGraph;
            btn3DPointer.Visible = showGraph;
            btnTrace.Visible = showGraph;
            btnGaugeEnable.Visible = !rtd;
            // The show/hide toggle button is offered only for the Ixtario graph.
            showHideGraphBtn.Visible = showGraph && visibleWolfGraphType == GraphDisplayType.Graph_Ixtario;
            // When gauges are disabled outside runtime-data mode, the panel's visibility is left
            // as it was, not forced off.
            if (gaugeEnabled && !rtd)
            {
                displayManager.Visible = true;
                displayManager.BringToFront();
                btnGaugeEnable.BringToFront();
            }
            else if (rtd)
            {
                displayManager.Visible = false;
            }
            // In runtime-data mode the grid fills the form from the top; otherwise it sits in a
            // band of gridHeight at the bottom, under the graph.
            if (rtd)
                SizeGridControls(0, 0, wolf2D.Width, ControlViewForm.Size.Height, true, true);
            else
                SizeGridControls(0, ControlViewForm.Size.Height - gridHeight, wolf2D.Width,
                    gridHeight, false, false);
        }

        private void HideGraph(bool rtd) {
            showHideGraphBtn.Text = "Show Graph";
            wolf2D.Visible = false;
            ixtaRio.Visible = false;
            btnMoveGraph.Visible = false;
            btn3DPointer.Visible = false;
            btnTrace.Visible = false;
            // The gauge button stays visible only for the 2D graph, in either mode.
            btnGaugeEnable.Visible = visibleWolfGraphType == GraphDisplayType.Graph_Wolf2d;
            displayManager.Hide();
            if (rtd)
                SizeGridControls(0, 0, wolf2D.Width, ControlViewForm.Size.Height, true, true);
            else
                SizeGridControls(0, lblSelectedGrid.Height/2, wolf2D.Width, 
                    ControlViewForm.Size.Height - lblSelectedGrid.Height, false, false);
        }

        private void HoverHelpCheckChange(object sender, EventArgs e) {
            ControlViewForm.HoverHelpEnabled = showHoverHelpCheckBox.Checked;
            // The setting is stored as the bool's string form, "True" or "False".
            wolfReg.SetRegistryString(hoverHelpEnabledRegKey, (showHoverHelpCheckBox.Checked.ToString()));
        }

        public void OnToggleGauge(object sender, EventArgs e)
        {
            // Only the panel and button text change here; ShowGraph reads the new gaugeEnabled
            // value the next time it runs.
            gaugeEnabled = !gaugeEnabled;
            if (gaugeEnabled)
            {
                displayManager.Visible = true;
                displayManager.BringToFront();
                btnGaugeEnable.Text = "Gauges Off";
                btnGaugeEnable.BringToFront();
            }
            else
            {
                displayManager.Visible = false;
                displayManager.SendToBack();
                btnGaugeEnable.Text = "Gauges On";
            }
        }

        internal bool CurrentNodeFillsGrid() {
            // A null Tag casts to null and gives false; a Tag that is not a string makes the cast
            // throw.
            string tag = (string)wtn.Tag;
            return tag == "Fuel Map" || tag == "Ignition Map";
        }

        internal void DescriptionFieldUpdated() {
            UpdateMulticontrollerDescriptions();
            // The descriptions must be refreshed first so the display manager gets the current
            // node texts together with the runtime data list.
            displayManager.SetRuntimeDataItems(wcrtd.RTDList, multiControllerDescriptions);
        }

        private void UpdateMulticontrollerDescriptions() {
            string mcoKeyBase = "Control.MultiController Output ";
            // Checks outputs 1 to 8 by tree path ("Control.MultiController Output 1" and so on);
            // paths with no node are skipped.
            for (int i = 0; i < 8; i++) {
                string key = mcoKeyBase + (i+1).ToString();
                WolfTreeNode node = NodeUtils.FindNodeFromPath(ControlViewForm.Root.Nodes, key);
                if (node != null) {
                    string tag = (string)node.Tag;
                    // The key comes from the node's Tag, not its path, so a node whose tag lacks
                    // the phrase adds nothing.
                    if (tag.Contains("MultiController Output")) {
                        string noAbbrevsKey = convertToMCOKeyRegex.Replace(tag, "");
                        // Existing keys are overwritten and new ones added, so repeated calls
                        // never duplicate entries; entries whose nodes have disappeared are kept,
                        // not removed.
                        if (multiControllerDescriptions.ContainsKey(noAbbrevsKey)) {
                            multiControllerDescriptions[noAbbrevsKey] = node.Text;
                        } else
                            multiControllerDescriptions.Add(noAbbrevsKey, node.Text);
                    }
                }
            }
        }

	}
	#endregion
}
