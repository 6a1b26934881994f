using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace CalroRen.Util
{
    class PsiBoostCalculator
    {
        private bool setup;
        private bool isBoosted;

        private double[] psiBoostValues;

        private static double KPA_TO_PSI = 0.145037738007;

        private const int STOCK_BOOST_CELL_COUNT = 4;

        /// Get the sensor type. There are two types. Internal or External.
        public string SensorType
        {
            get { return sensorType; }
        }

        /// Get the boosted flag indicating if it detects a boose sensor/map
        public bool Boosted
        {
            get { return isBoosted; }
        }

        /// Get the PSI calculated boost values
        public Double[] PsiBoostValues
        {
            get { return psiBoostValues; }
        }

        /// Get the setup flag indicating whether or not we have the sensor defined
        public bool IsSetup
        {
            get { return setup; }
        }

        /// Determine the MAP/MAF sensor type currently in use
        public void CalculatePSIBoostValues(TreeNodeCollection rootNodes, byte[] map, List<int> ranges)
        {
            WolfTreeNode config = NodeUtils.FindDirectChildNode(rootNodes, "Configuration");
            WolfTreeNode sensorNode = NodeUtils.FindDirectChildNode(config.Nodes, "Sensor Setup");
            WolfTreeNode loadNode = NodeUtils.FindDirectChildNode(sensorNode.Nodes, "Load");
            AdjustableDataItem sensorItem = NodeUtils.FindAdjustable(loadNode, "MAP/MAF Sensor Used");
            sensorType = sensorItem.GetValue(map);

            // Reset first, so a sensor type other than Internal or External leaves the engine
            // flagged as not boosted and the boost values from any earlier call in place.
            isBoosted = false;
            if (sensorType == "Internal")
            {
                GetConvertedDataMap(sensorNode, 
                                    "Internal MAP", 
                                    "Internal MAP Calibration Table", 
                                    map, ranges);
            }
            else if (sensorType == "External")
            {
                GetConvertedDataMap(sensorNode, 
                                    "External MAP/MAF",
                                    "External MAP/MAF Calibration Table",
                                    map,
                                    ranges);
            }

            // Set even when the sensor type matched neither branch, so IsSetup only means this
            // method has run.
            setup = true;
            // Any recalculation, whether or not boost was found, marks both maps for refresh.
            fuelMapNeedsRefresh = true;
            ignitionMapNeedsRefresh = true;
        }

        public void GetConvertedDataMap(WolfTreeNode sensorNode, 
                                        string mapNodeName, 
                                        string calibrationTableName, 
                                        byte[] map,
                                        List<int> ranges)
        {
            WolfTreeNode mapNode = NodeUtils.FindDirectChildNode(sensorNode.Nodes, mapNodeName);
            WolfTreeNode calTableNode = NodeUtils.FindDirectChildNode(mapNode.Nodes, "Calibration Table");

            AdjustableDataItem mapAtmVoltItem = NodeUtils.FindAdjustable(mapNode, "MAP Sensor Atmospheric (Voltage)");
            AdjustableDataItem mapRangeItem = NodeUtils.FindAdjustable(mapNode, "MAP Sensor Full Range (kPa)");

            string mapAtmosphericVoltageStr = mapAtmVoltItem.GetValue(map);
            string mapFullRangeStr = mapRangeItem.GetValue(map);

            // The full voltage scale is known to be 0 to 5V
            double voltageScale = 5.0;
            // Double.Parse uses the current culture and throws FormatException on text it cannot
            // read.
            double atmosphericVoltage = Double.Parse(mapAtmosphericVoltageStr);
            double fullScaleVoltage = Double.Parse(mapFullRangeStr);

            // Calculate the voltage range and the percentage of it the atmospheric voltage represents
            double voltageRange = voltageScale - atmosphericVoltage;
            double percentOfScaleUsedByAtmospheric = atmosphericVoltage / voltageScale;
            double percentOfScaleUsedByRange = voltageRange / voltageScale;

            // Apply the percentage to the fully sensor range to get the total mapping in kPA,
            // then convert it to PSI
            double kpaUsedByRange = fullScaleVoltage * percentOfScaleUsedByRange;
            // Worked example: 1V atmospheric and a 250 kPa full range give a 4V range, 80% of
            // scale, 200 kPa and about 29.0 PSI.
            double psiUsedByRange = kpaUsedByRange * KPA_TO_PSI;

            // Find the PSI per volt
            double psiPerVoltage = voltageRange / psiUsedByRange;

            AdjustableDataItem mapTable = NodeUtils.FindAdjustable(calTableNode, calibrationTableName);
            GridAxis axis = mapTable.xAxis;

            // Now that we have the psiPerVoltage in hand, we can now use them to convert voltages to PSI
            int boostStartIndex = (int)Math.Floor((float)axis.Count * percentOfScaleUsedByAtmospheric);
            isBoosted = IsBoosted(boostStartIndex, mapTable, map);

            // Create an array to hold all the running total samples
            psiBoostValues = new double[ranges.Count];

            // Only sample boost if the data says we are boosted.
            if (isBoosted)
            {
                // Create a set of containers to hold a bunch of samples within each range
                Dictionary<double, LoadSample> samples = new Dictionary<double, LoadSample>();
                for (int i = 0; i < ranges.Count; i++)
                {
                    // Ranges must be unique, because Dictionary.Add throws on a duplicate key.
                    samples.Add(ranges[i], new LoadSample());
                }

                string rpmStr = "";
                string mapVoltageStr = "";

                double mapVoltage = 0;
                double rpm = 0;

                int rpmKey = 0;

                // Now we go through the mapTable and convert all the voltage values to PSI
                for (int j = boostStartIndex; j < axis.Count; j++)
                {
                    rpmStr = axis.Data[j];
                    mapVoltageStr = mapTable.GetValue(j, 0, map);
                    
                    mapVoltage = Double.Parse(rpmStr);
                    rpm = Double.Parse(mapVoltageStr);
                    // Rounds to the nearest whole number so the value can match a range entry
                    // exactly; values that round to no listed range are dropped.
                    rpmKey = (int)Math.Round(rpm);

                    // Now for the RPM associated with this cell, find where it should be tracked
                    // for sampling
                    if (ranges.Contains(rpmKey))
                    {
                        // The int key is widened to double to look up the range bucket created
                        // above.
                        samples[rpmKey].voltageSamples.Add(mapVoltage);
                    }
                }

                // Now that work is all done, lets average all the samples now
                for (int i = 0; i < samples.Count; i++)
                {
                    // Round off to 1 decimal place to reduce the overall map complexity
                    psiBoostValues[i] = Math.Round(SampleBoostValue(atmosphericVoltage, psiPerVoltage, samples[ranges[i]]), 1);
                }
            }
        }


        private bool IsBoosted(int boostStartIndex, AdjustableDataItem table, byte[] map)
        {
            // Take the first value in the boost start index
            string valueStr = table.GetValue(boostStartIndex, 0, map);

            // Because we cannot rely on the axis being sorted, manually check for 100
            double value = Double.Parse(valueStr);

            // The engine counts as boosted only when the cell at the boost start index holds a
            // value below 100.
            return (value < 100);
        }

        private double SampleBoostValue(double atmospheric, double psiPerVoltage, LoadSample sample)
        {
            double average = 0;

            // If more than 4 entries, use the first entry because we are either a four sensor or no RPM column setup
            if (sample.voltageSamples.Count > STOCK_BOOST_CELL_COUNT)
            {
                // With more than four samples only the first one counts, as a single cell rather
                // than an average.
                average = (sample.voltageSamples[0] - atmospheric) / psiPerVoltage;
            }
            else
            {
                for (int i = 0; i < sample.voltageSamples.Count; i++)
                {
                    average += (sample.voltageSamples[i] - atmospheric) / psiPerVoltage;
                }

                // A range with no samples stays at 0, and no division happens on an empty list.
                if (sample.voltageSamples.Count != 0)
                {
                    if (average != 0)
                    {
                        average /= sample.voltageSamples.Count;
                    }
                }
            }

            return average;
        }

        internal class LoadSample
        {
            public List<double> voltageSamples = new List<double>();
        }

        public bool fuelMapNeedsRefresh = true;
        public bool ignitionMapNeedsRefresh = true;
        /// <summary>
        /// Starts empty, so SensorType is never null before the first calculation.
        /// </summary>
        private string sensorType = "";
    }
}
