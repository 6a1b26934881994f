/*
 * Hosts a black user control that owns one DigitalGaugeCollection and passes sizing, setup and
 * runtime data on to it. The constructor creates the gauge collection and adds it as a child
 * control. Initialize and ResizeManager size the collection, and SetRuntimeDataItems passes it its
 * input sources. Runtime values arrive through UpdateRTDValues, which uses the source stored by
 * SetRuntimeDataSource. They reach the gauges only while the control is visible.
 */
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Collections.Generic;

namespace CalroRen.ElbeTra
{
	public class DisplayManager : System.Windows.Forms.UserControl
	{
		private System.ComponentModel.IContainer components;

		private DisplayMode displayMode;
		private DigitalGaugeCollection digitalGaugeCollection;
		private WolfChart2D wolfChart2D;
		private WolfChart3D wolfChart3D;
		private DatalogManager dataLog;

		private PribeRa.RuntimeData runtimeData;

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.SuspendLayout();
			// 
			// DisplayManager
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.Black;
			this.Name = "DisplayManager";
			this.ResumeLayout(false);

		}
		#endregion
		public enum DisplayMode 
		{
			Only3d = 0x00,
			Only2d = 0x01,
			GaugeAnd3d = 0x02,
			GaugeAnd2d = 0x03,
		}
		public DisplayMode CurrentDisplayMode
		{
			get { 
				return displayMode;
			} 
		}

		public DigitalGaugeCollection GaugeCollection
		{
			get{
				return digitalGaugeCollection;
			}
		}

		public WolfChart2D Wolf2d
		{
			get { return wolfChart2D;} 
		}
		public WolfChart3D Ixtario
		{
			get { return wolfChart3D; }
		}
		public DisplayManager()
		{
			InitializeComponent();
            // Created in the constructor, so Initialize, ResizeManager and the data methods, which
            // all use it, find it already in place.
            digitalGaugeCollection = new DigitalGaugeCollection();
            this.Controls.Add(digitalGaugeCollection);

		}

        public void Initialize(PribeRa.WolfRegistry registry)
        {
            // Copies the manager's current size to the gauge collection before its own Initialize
            // runs, so the collection starts with the size in effect at that moment.
            digitalGaugeCollection.Size = this.Size;
            digitalGaugeCollection.Initialize(registry, 6);
        }
		private void SetupEventHandlers()
		{
		}
		
		/// <summary>
		/// The manager itself takes the full panel size, while the gauges take graphDisplaySize.
		/// Both the gauges' Size property and ResizeControl get that same value.
		/// </summary>
		public void ResizeManager(Point location, Size fullPanelSize, Size graphDisplaySize)
		{
			this.Location = location;
            this.Size = fullPanelSize;

            digitalGaugeCollection.Size = graphDisplaySize;
            digitalGaugeCollection.ResizeControl(graphDisplaySize);
		}
		
		/// <summary>
		/// Hiding also stops gauge updates, because PlaybackRuntimeData returns early while Visible
		/// is false.
		/// </summary>
		public void HideAllDisplay()
		{
			this.Hide();
		}

		public void ShowAllDisplay()
		{
			this.Show();
		}

        public void SetDisplayMode(DisplayMode mode)
        {
            // Returns when the mode is unchanged. displayMode starts at the enum default Only3d
            // (0), so a first call with Only3d returns here without changing anything.
            if (displayMode == mode)
                return;

            displayMode = mode;
             
            switch (displayMode)
            {
                case DisplayMode.Only3d:
                    break;

                case DisplayMode.Only2d:
                    break;

                case DisplayMode.GaugeAnd3d:

                    break;

                case DisplayMode.GaugeAnd2d:

                    break;
            }

        }

        #region Datalog Playback stuff

        /// <summary>
        /// Stores the source that UpdateRTDValues passes on. The field stays null until this has
        /// been called.
        /// </summary>
        internal void SetRuntimeDataSource(PribeRa.RuntimeData wcrtd)
        {
            runtimeData = wcrtd;
        }

        public void UpdateRTDValues(PribeRa.RuntimeDataValues rtdCurrent)
        {
            PlaybackRuntimeData(runtimeData, rtdCurrent);
        }

        /// <summary>
        /// Receive the latest snapshot from the ECU emulator.
        /// </summary>
        /// <param name="rtd">The list of runtime data to query.</param>
        /// <param name="rtdCurrent">All the raw data from the ecu/emulator</param>
        public void PlaybackRuntimeData(PribeRa.RuntimeData rtd, PribeRa.RuntimeDataValues rtdCurrent)
        {
            // Values that arrive while the control is hidden are dropped, not queued, so the
            // gauges show only snapshots received while visible.
            if (!this.Visible) return;

            digitalGaugeCollection.UpdateGaugeRTD( rtd, rtdCurrent );
        }

        #endregion

        /// <summary>
        /// Passes both the item list and the description dictionary to the gauge collection
        /// unchanged.
        /// </summary>
        internal void SetRuntimeDataItems(System.Collections.ArrayList rtdList, Dictionary<string, string> mcoDescriptionValues)
        {
            digitalGaugeCollection.SetInputSources(rtdList, mcoDescriptionValues);
        }
    }
}
