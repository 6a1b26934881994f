using System.Collections.Generic;
using System.Windows.Forms;
using System;
using System.Drawing;
using PribeRa;
using System.Linq;

namespace CalroRen.ElbeTra
{
    /// <summary>
    /// Binding between a LED Gauge and a RuntimeDataItem
    /// </summary>
    public class GaugeBinding
    {
        /// <summary>
        /// Delegate for a GaugeModifier
        /// This method signature must be used to set the GaugeModifier
        /// property of the GaugeBinding instance
        /// Internal use only
        /// </summary>
        /// <param name="value">The data which was selected from the dropdown combobox</param>
        /// <param name="dataCollection">The well formed runtime data set which ComboInputSources was built from</param>
        /// <param name="rtdValues">The runtime data values which the GaugeModifier use to calc and update
        /// the currently bound gauge widget</param>
        public delegate void GaugeUpdateDelegate(RuntimeDataItem value, RuntimeData dataCollection, RuntimeDataValues rtdValues);

        #region Private Data Members

        /// <summary>
        /// UUID component for this GaugeBinding
        /// initialized from the <see cref="Guid.NewGuid"/> method.
        /// This Uuid is tied to the comboBox.Tag, and can be retrieved during the
        /// SelectIndexChanged event to effectively redirect to this objects 
        /// SelectedIndexChanged event handler.</summary>
        private Guid uuid;
        /// <summary>
        /// ComboBox component for the GaugeBinding
        /// <see cref="ComboBox"/> Windows Form
        /// </summary>
        private ComboBox comboBox;
        /// <summary>
        /// ToolTip component for the GaugeBinding
        ///  <see cref="ToolTip"/> Windows Form
        /// </summary>
        private ToolTip toolTip;
        /// <summary>
        /// DigitalGauge component for the GaugeBinding
        /// <see cref="DigitalGauge"/> ElbeTra
        /// </summary>
        private DigitalGauge gauge;
        /// <summary>
        /// Container Panel for all Windows Controls of this GaugeBinding
        ///  <see cref="Panel"/> Windows Form
        /// </summary>
        public Panel panel;
        /// <summary>
        /// Registry setting content used for persisting SelectionIndex
        /// from last session
        /// </summary>
        private string descriptor;
        /// <summary>
        /// The GaugeModifer which was Injected into this
        /// class
        /// </summary>
        private IGaugeModifier gaugeModifier;

        #endregion

        #region Public Properties

        /// <summary>
        /// UUID component for this GaugeBinding
        /// initialized from the <see cref="Guid.NewGuid"/> method.
        /// This Uuid is tied to the comboBox.Tag, and can be retrieved during the
        /// SelectIndexChanged event to effectively redirect to this objects 
        /// SelectedIndexChanged event handler.</summary>
        public Guid UUID { get { return this.uuid; } }

        /// <summary>
        /// ComboBox selection index, directly proxies the ComboBox.SelectedIndex property
        /// of the ComboBox component for this GaugeBinding instance
        /// </summary>
        public int SelectedIndex { get { return this.comboBox.SelectedIndex; } }
        /// <summary>
        /// Name of the currently selected ComboBox item, as opposed to SelectedIndex which
        /// gives the numeric index.
        /// </summary>
        public string SelectedItemName
        {
            get
            {
                // Throws when nothing is selected, because SelectedIndex is -1; items are cast to
                // string since only strings are added in SetComboInputSources.
                return (string)this.comboBox.Items[this.SelectedIndex];
            }
        }
        /// <summary>
        /// Used for persisting SelectionIndex from last session
        /// </summary>
        public string Descriptor { get { return this.descriptor; } }
        /// <summary>
        /// The GaugeModifer which is Injected into this
        /// class
        /// </summary>
        public IGaugeModifier GaugeModifier { set { this.gaugeModifier = value; } }

        #endregion

        #region Public Methods
        /// <summary>
        /// Constructor for GaugeBinding controls in the Wolf LED Dashboards.
        /// This creates a contianer <see cref="Panel"/>, a <see cref="ComboBox"/>
        /// and a <see cref="DigitalGauge"/> WolfControl.
        /// </summary>
        /// <param name="parent"><see cref="FlowLayoutPanel"/> Control which will contain this <see cref="Panel"/></param>
        /// <param name="descriptor">Registry identification tag used to persist the selection</param>
        public GaugeBinding(FlowLayoutPanel parent, string descriptor)
        {
            this.panel = new Panel();
            this.comboBox = new ComboBox();
            this.gauge = new DigitalGauge();
            this.toolTip = new ToolTip();

            this.uuid = Guid.NewGuid();
            // The Tag carries the UUID so a single shared SelectedIndexChanged handler can map the
            // sender back to its binding.
            this.comboBox.Tag = this.uuid;
            this.comboBox.DropDownHeight = 300;


            // The gauge starts at zero until the first runtime update arrives.
            this.gauge.UpdateGauge(0);
            // DropDownList keeps the text restricted to listed channels, so the selected text
            // always matches an item name.
            this.comboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBox.Font = new Font("Arial", 11);
            this.comboBox.ForeColor = Color.Red;
            this.comboBox.BackColor = Color.Black;
            this.panel.BackColor = Color.Black;
            this.panel.BorderStyle = BorderStyle.Fixed3D;

            // The panel joins the parent before its children are added; the flow layout positions
            // the panel, while Resize positions the children inside it.
            parent.Controls.Add(this.panel);
            this.panel.Controls.Add(this.comboBox);
            this.panel.Controls.Add(this.gauge);

            this.descriptor = descriptor;
        }
        #endregion

        /// <summary>
        /// Convenience method for Removal of the comboBox.SelectionChanged event
        /// </summary>
        /// <param name="handler"></param>
        public void RemoveSelectionHandler(EventHandler handler)
        {
            // Removing a handler that was never added has no effect.
            this.comboBox.SelectedIndexChanged -= handler;
        }

        /// <summary>
        /// Convenience method for creating the comboBox.SelectionChanged event 
        /// </summary>
        /// <param name="handler">SelectionChanged event handler,
        /// uses the sender.Tag UUID to find it's effective binding</param>
        public void SetSelectionHandler(EventHandler handler)
        {
            this.comboBox.SelectedIndexChanged += handler;
        }

        /// <summary>
        /// Convience method for resizing all controls in this <see cref="GaugeBinding"/>
        /// clas instance. Hard-codes a 50pixel DropDown for the comboBox control.
        /// Sizes the gauge control to fit nicely with the new panel size.
        /// Added to support incremental resizing on the fly
        /// </summary>
        /// <param name="size"></param>
        public void Resize(Size size)
        {
            this.panel.Size = size;
            // Four pixels are left so the combo sits inside the Fixed3D border of the panel.
            this.comboBox.Width = size.Width - 4;
            this.comboBox.DropDownWidth = 50;
            // The gauge sits directly below the combo and takes the remaining client height, so
            // the combo's own height must be known before the gauge is sized.
            this.gauge.Location = new Point(0, this.comboBox.Height);
            this.gauge.Size = new Size(panel.ClientSize.Width, panel.ClientSize.Height - this.comboBox.Height);
            // The LED segments are rescaled from the final gauge size, so this must run after the
            // size is assigned.
            this.gauge.ResizeLED(gauge.Size);
        }

        public void SetComboInputSources(List<string> sources, WolfRegistry registry, int defaultValue = -1)
        {
            this.comboBox.Items.Clear();
            this.comboBox.Items.AddRange(sources.ToArray());
            // The registry entry wins over defaultValue. When no entry parses, defaultValue is
            // wrapped by the item count, so 7 with 5 sources selects index 2; an empty list makes
            // the modulo divide by zero.
            if (!InputFromRegistry(registry) && defaultValue > -1)
                this.comboBox.SelectedIndex = defaultValue % sources.Count;
        }
      

        /// <summary>
        /// Reads the index first, so the value written to the registry is the one selected when the
        /// event fired.
        /// </summary>
        public void DataSourceChanged(WolfRegistry registry)
        {
            int current = comboBox.SelectedIndex;
            // The tooltip shows the full channel name, which the narrow combo may cut off.
            toolTip.SetToolTip(comboBox, comboBox.Text);
            UpdateRegistryLink(registry, current);
        }


        public void GaugeValueUpdate(RuntimeDataItem dataItem, RuntimeData rtd, RuntimeDataValues rtdValues)
        {
            double nValue = 0;
      
            // Requires GaugeModifier to be set beforehand and an item to be selected; the modifier
            // turns the selected channel into the displayed number.
            nValue = gaugeModifier.ApplyModifier(
                SelectedItemName,
                this.SelectedIndex,
                gauge,
                rtd,
                dataItem,
                rtdValues);

            gauge.UpdateGauge(nValue);
        }

        internal bool InputFromRegistry(WolfRegistry registry)
        {
            // An empty string never parses, so a missing entry returns false and lets the caller
            // apply its default.
            var input = registry.GetRegistryString(this.descriptor, "");
            int idx = 0;
            if (int.TryParse(input, out idx) && idx >= -1 && idx < this.comboBox.Items.Count)
            {
                // The stored index is applied only when it fits the items loaded just before;
                // setting SelectedIndex also raises SelectedIndexChanged
                // for any attached handler.
                this.comboBox.SelectedIndex = idx;
                return true;
            }
            return false;
        }
        internal void UpdateRegistryLink(WolfRegistry registry, int currentSelection)
        {
            // The index is stored as text under the descriptor; InputFromRegistry parses it back
            // on the next session.
            registry.SetRegistryString(this.Descriptor, currentSelection.ToString());
        }

        private int listeningRTDInput = -1;
    }
}
