/*
 * Hides a fixed list of inherited appearance, scrolling and tab-order properties from the Windows
 * Forms designer's property grid.
 */
using System.Collections;
using System.Windows.Forms;
using System.Windows.Forms.Design;


namespace GALDALOR.Instruments.Odometer
{
    public class CounterDesigner : ControlDesigner
    {

        public CounterDesigner() : base()
        {
        }

        protected override void PostFilterProperties(IDictionary Properties)
        {
            // The base filtering runs first, so the removals below apply to its finished property
            // set.
            base.PostFilterProperties(Properties);
                foreach (string a in new[] {"BackgroundImage", "ForeColor", "RightToLeft", "TabStop", "TabIndex", "CausesValidation", "AutoScrollMargin", "AutoScrollMinSize", "BackColor"})
            {
                    Properties.Remove(a);
            }
        }

    }
}
