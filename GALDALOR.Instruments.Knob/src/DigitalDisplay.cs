/*
 * Shows a numeric value as caption text when the display is visible. Decimals sets how many
 * fractional digits appear, and the setter rebuilds the .NET number format string used at paint
 * time.
 */
using System.ComponentModel;
using System.Drawing;
using GALDALOR.Instruments.Common;

namespace GALDALOR.Instruments.Knob
{
    [ToolboxItem(false)]
    public class DigitalDisplay : Caption
    {
        #region Non-Value Data Members

        /// <summary>
        /// Custom numeric format string built by the Decimals setter: "0" for zero decimals,
        /// otherwise "0." followed by one "0" per decimal place.
        /// </summary>
        private string _format;

        private int _decimals;

        internal DigitalDisplay(IBaseControl basecontrol)
        {
            _name = "DigitalDisplay";
            _control = basecontrol;
            ResetProperties();
        }

        #endregion

        #region Methods

        private void ResetProperties()
        {
            _visible	= false;
            _decimals	= 0;
            _format	= "0";
        }

        #endregion

        #region Properties

        [DefaultValue(0)]
        [Description("The number of decimal places used to display the digital display.")]
        public int Decimals
        {
            get 
            { 
                return _decimals; 
            }
            // Clamps the input to 0..10, then rebuilds the format. For example, 3 gives "0.000",
            // so a value of 2.5 is painted as "2.500".
            set 
            { 
                if (value < 0)
                {
                    value = 0;
                }
                if (value > 10)
                {
                    value = 10;
                }
                _decimals = value;
                if (_decimals == 0)
                {
                    _format = "0";
                }
                else
                {
                    _format = "0.";
                    for (long j = 0; j < _decimals; j++)
                    {
                        _format += "0";
                    }
                }
                DynamicUpdate();
            }
        }

        #endregion

        #region Rendering

        internal void OnPaint(Graphics g, double _Value)
        {
            if (Visible)
            {
                // ToString uses the current culture, so the decimal separator follows the thread's
                // culture settings.
                base.Text = _Value.ToString(_format);
                OnPaint(g);
            }
        }

        #endregion
    }
}
