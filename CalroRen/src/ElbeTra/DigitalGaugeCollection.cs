/*
 * Hosts the gauge bindings in a flow panel and routes runtime data to them. Initialize creates the
 * bindings. SetInputSources then fills every combo and keeps items in the same order, so a combo
 * index picks its item. A selection change finds the binding by the Guid in the combo's Tag, gives
 * it a modifier and lets it reload from the registry. UpdateGaugeRTD pushes each new reading to
 * the bindings that have a valid selection.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using PribeRa;

namespace CalroRen.ElbeTra
{
    /// <summary>
    /// The gauges of the display manager: each GaugeBinding picks a runtime data item from its
    /// combo and shows it through the first gauge modifier that takes the item.
    /// </summary>
    public class DigitalGaugeCollection : UserControl
    {
        // Same stripping as frmMain's multi-controller keys: "MultiController Output 3" gives "MCO3".
        private static Regex mcoKeyRegex = new Regex("[^{A-Z0-9}]");

        private FlowLayoutPanel flowPanel = new FlowLayoutPanel();
        private List<GaugeBinding> bindings = new List<GaugeBinding>();
        private List<RuntimeDataItem> items = new List<RuntimeDataItem>();
        private GaugeModifierManager modifierManager = new GaugeModifierManager();
        private WolfRegistry registry;

        public DigitalGaugeCollection()
        {
            this.BackColor = Color.Black;
            flowPanel.Dock = DockStyle.Fill;
            flowPanel.BackColor = Color.Black;
            this.Controls.Add(flowPanel);

            // The summary says the first modifier that takes an item is used, so reordering these
            // changes which modifier a gauge gets.
            modifierManager.AddModifier(new MultiControllerGaugeModifier());
            modifierManager.AddModifier(new LambdaGaugeModifier());
            modifierManager.AddModifier(new SingleDecimalGaugeModifier());
            modifierManager.AddModifier(new AuxFieldDecimalPlaceModifier());
            modifierManager.AddModifier(new NoDecimalPlaceGaugeModifier());
            modifierManager.AddModifier(new AFRGaugeModifier());
        }

        public void Initialize(WolfRegistry registry, int gaugeCount)
        {
            this.registry = registry;
            for (int i = 0; i < gaugeCount; i++)
            {
                GaugeBinding binding = new GaugeBinding(flowPanel, "DigitalGauge" + i.ToString());
                binding.SetSelectionHandler(new EventHandler(OnGaugeSelectionChanged));
                bindings.Add(binding);
            }
            // Lays out the new gauges at the current size at once, without waiting for a resize.
            ResizeControl(this.Size);
        }

        /// <summary>
        /// Lays the gauges out in two rows sharing the given size.
        /// </summary>
        public void ResizeControl(Size size)
        {
            if (bindings.Count == 0)
                return;
            int rows = bindings.Count > 1 ? 2 : 1;
            // Columns use ceiling division. For example, 5 gauges give (5 + 1) / 2 = 3 columns; a
            // 600 x 200 control then gives each gauge 600 / 3 - 6 = 194 by 200 / 2 - 6 = 94, never
            // less than 1 pixel.
            int cols = (bindings.Count + rows - 1) / rows;
            Size each = new Size(Math.Max(size.Width / cols - 6, 1), Math.Max(size.Height / rows - 6, 1));
            foreach (GaugeBinding binding in bindings)
                binding.Resize(each);
        }

        /// <summary>
        /// Lists the runtime data items on every gauge; a multi-controller output shows the
        /// description its tree node was given.
        /// </summary>
        public void SetInputSources(ArrayList rtdList, Dictionary<string, string> mcoDescriptionValues)
        {
            items.Clear();
            List<string> names = new List<string>();
            foreach (RuntimeDataItem rtdItem in rtdList)
            {
                string description;
                items.Add(rtdItem);
                // A null dictionary means plain item names. The lookup key is the item name after
                // mcoKeyRegex removes every character except capitals, digits and braces.
                if (mcoDescriptionValues != null && mcoDescriptionValues.TryGetValue(mcoKeyRegex.Replace(rtdItem.Name, ""), out description))
                    names.Add(description);
                else
                    names.Add(rtdItem.Name);
            }
            // With no items the combos keep their old lists, but items is now empty, so
            // UpdateGaugeRTD's range check skips every gauge.
            if (names.Count == 0)
                return;
            for (int i = 0; i < bindings.Count; i++)
                bindings[i].SetComboInputSources(names, registry, i);
        }

        public void UpdateGaugeRTD(RuntimeData rtd, RuntimeDataValues rtdValues)
        {
            foreach (GaugeBinding binding in bindings)
            {
                // The bounds check covers an empty combo and a selection beyond the current items.
                if (binding.SelectedIndex > -1 && binding.SelectedIndex < items.Count)
                    binding.GaugeValueUpdate(items[binding.SelectedIndex], rtd, rtdValues);
            }
        }

        private void OnGaugeSelectionChanged(object sender, EventArgs e)
        {
            // Every combo wired here must carry its binding's Guid in Tag, or this cast throws.
            Guid uuid = (Guid)((ComboBox)sender).Tag;
            foreach (GaugeBinding binding in bindings)
            {
                // Clearing the items also lands here, with nothing selected.
                if (binding.UUID == uuid && binding.SelectedIndex > -1)
                {
                    binding.GaugeModifier = modifierManager.GetMatchingModifier(binding.SelectedItemName, binding.SelectedIndex);
                    binding.DataSourceChanged(registry);
                }
            }
        }
    }
}
