using PribeRa;

namespace CalroRen.ElbeTra
{
    /// <summary>
    /// Turns the runtime data item selected on a gauge into the number it shows.
    /// </summary>
    public interface IGaugeModifier
    {
        bool ShouldApplyToItem(string gaugeDisplayItem, int gaugeDisplayIndex);

        double ApplyModifier(string selectedItem, int selectedIndex, DigitalGauge gauge, RuntimeData rtd, RuntimeDataItem rtdItem, RuntimeDataValues rtdValues);
    }
}
