using System.Collections.Generic;
using System.Windows.Forms;

namespace CalroRen.ElbeTra
{
    /// <summary>
    /// Picks one gauge modifier for a selected item; the first registered modifier that accepts the
    /// item wins, otherwise the default is used.
    /// </summary>
    public class GaugeModifierManager
    {
        private List<IGaugeModifier> modifierList = new List<IGaugeModifier>();

        // Default modifier if none of the others match
        private IGaugeModifier defaultModifier = new DefaultGaugeModifier();

        public GaugeModifierManager()
        {
        }

        /// <summary>
        /// Order of registration matters, since GetMatchingModifier stops at the first match.
        /// </summary>
        public void AddModifier(IGaugeModifier modifier)
        {
            modifierList.Add(modifier);
        }

        // Find the appropriate modifier based on the selected item
        public IGaugeModifier GetMatchingModifier(string selectedItem, int selectedIndex)
        {
            // Falls back to the default when the list is empty or nothing matches, so the result
            // is never null.
            IGaugeModifier matchingModifier = defaultModifier;
            // Loop through the modifiers to find a matching one based on the item text
            foreach (IGaugeModifier modifier in modifierList)
            {
                if (modifier.ShouldApplyToItem(selectedItem, selectedIndex))
                {
                    matchingModifier = modifier;
                    break;
                }
            }

            return matchingModifier;
        }
    }
}
