/*
 * Builds and refreshes DataTables that show a tree node's adjustable items, read from a byte map.
 * There are two layouts: a name/value list, and a grid whose columns are x-axis breakpoints and
 * whose rows follow the y axis. The create methods add columns and rows to this instance. The
 * update methods rewrite cells of the node's existing DataTable from a new map and, for grids,
 * refill the chart array and rebuild DataSet3D. Update3DDataTable writes into this instance's
 * c3DValues, so CreateDataTable must already have allocated that array here.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using ExtendedDotNET.Controls;
using PribeRa;
using C1.Win.C1Chart;
using C1.Win.C1Chart3D;
namespace CalroRen
{
    public class WolfDataTable : DataTable
    {
		/// <summary>
		/// A named series of doubles shown as extra leading columns of a grid; CreateDataTable
		/// reads values by row index, so it needs at least as many entries as the y axis has rows.
		/// </summary>
		public class CustomDataColumn
		{
			public string name;
			public double[] values;
			public string style;
			public CustomDataColumn (string name, double[] values, string style)
			{
				this.name = name;
				// The array is cloned, so later changes to the caller's array do not reach this
				// column.
				this.values = (double[]) values.Clone ();
				this.style = style;
			}
		}
		private bool hasCustomCols = false;
		/// <summary>
		/// Chart values indexed [column, row]; for maps that are not ignition maps the row index is
		/// stored flipped.
		/// </summary>
		private double[,] c3DValues;
		private C1.Win.C1Chart3D.Chart3DDataSetGrid m_dsg;
		public C1.Win.C1Chart3D.Chart3DDataSetGrid DataSet3D
		{
			get { return m_dsg; }
			set { m_dsg = value; }
		}
		private List<CustomDataColumn> customColumns = new List<CustomDataColumn>();
		/// <summary>
		/// The given list is kept by reference, and hasCustomCols becomes true only when a
		/// non-empty list is passed.
		/// </summary>
		public WolfDataTable(string strDataName, List<CustomDataColumn> additionalColumns = null)
		{
			this.TableName = strDataName;
			this.customColumns = null;
			if (additionalColumns != null)
			{
				customColumns = additionalColumns;
			}
			if (customColumns != null && customColumns.Count > 0)
			{
				hasCustomCols = true;
			}
		}

        /// <summary>
        /// Rewrites the Value cells of the node's own table, not this one, from the new map, and
        /// returns this instance.
        /// </summary>
        public WolfDataTable UpdateSimpleTable(WolfTreeNode wtn, Byte[] currentMap)
        {
            int i =0;
            AdjustableDataItem adi;
            foreach (DataRow dr in wtn.DataTable.Rows)
            {
                // Rows and non-table adjustable items are matched by position, so the node's table
                // must have no more rows than there are such items.
                do { adi = wtn.AdjustableItems[i++]; } while (adi.IsTable);
                // The value string is stored as returned; unlike CreateSimpleTable, an empty
                // result is not replaced with "0".
                dr["Value"] = adi.SetValue(currentMap);
            }
            return this;
        }

        public WolfDataTable CreateSimpleTable(WolfTreeNode wtn, Byte[] currentMap)
        {
			DataColumn dc = null;
			DataRow dr = null;
			bool IsLatestRTDConversion = wtn.FirstAdjustable.IsRTD;

			// Returns null before any column is added when the node has no items.
			if (wtn.AdjustableItems.Count == 0) return null;

			dc = new DataColumn("Name", System.Type.GetType("System.String"));
			this.Columns.Add(dc);

			if(IsLatestRTDConversion == true)
			{
				dc = new DataColumn("Converted Value", System.Type.GetType("System.String"));
				this.Columns.Add(dc);
				dc = new DataColumn("Raw Value", System.Type.GetType("System.String"));
				this.Columns.Add(dc);
			}
			else
			{
				dc = new DataColumn("Value", System.Type.GetType("System.String"));
				this.Columns.Add(dc);
				dc = new DataColumn("Description", System.Type.GetType("System.String"));
				this.Columns.Add(dc);
			}

			foreach (AdjustableDataItem ad in wtn.AdjustableItems)
			{
                if (!ad.IsTable)
				{
                    // In the non-RTD layout, the first non-table item with no ECU data type ends
                    // the loop, so later items get no rows.
                    if(ad.ECUDataType == null && IsLatestRTDConversion == false)
                    {
                        break;
                    }
                    string strData = "";
					dr = NewRow();
                    dr["Name"] = ad.Name;
					if(IsLatestRTDConversion == false)
					{
						strData = ad.SetValue(currentMap);
						// An empty value is shown as "0" unless the item is a text type, which
						// keeps the empty string.
						if (strData.Length == 0 && !ad.TextType)
						{
							strData = "0";
						}
						dr["Value"] = strData;
						dr["Description"] = ad.Text;
					}
					else
					{
						// RTD rows get "0" placeholders; no value is read from the map here.
						dr["Raw Value"] = "0";
						dr["Converted Value"] = "0";
					}

					this.Rows.Add(dr);
				}
			}

			return this;
		}

        /// <summary>
        /// Leading custom columns are skipped, and each later column i becomes series point i minus
        /// the custom count. For example, with one custom column and four axis columns, columns 1
        /// to 4 fill points 0 to 3. Y comes from the item's value at that column in row 0, and X
        /// from the column name parsed as a number.
        /// </summary>
        public WolfDataTable Update2DDataTable(ChartDataSeries cds, WolfTreeNode wtn, Byte[] currentMap)
        {
            AdjustableDataItem adi = wtn.FirstAdjustable;
            WolfDataTable wdt = wtn.DataTable;
            DataRow dr = wtn.DataTable.Rows[0];
            int customCols;
            customCols = (customColumns != null ? customColumns.Count : 0);
            for (int i = customCols; i < wtn.DataTable.Columns.Count; i++)
            {
                string strColName = wtn.DataTable.Columns[i].ToString();
                // double.Parse throws if SetValue returns an empty or non-numeric string.
                cds.Y[i - customCols] = double.Parse(adi.SetValue(i - customCols, 0, currentMap));
                dr[i] = cds.Y[i - customCols];
                cds.X[i - customCols] = double.Parse(strColName);
            }
            return wdt;
        }

        public WolfDataTable Update3DDataTable(WolfTreeNode wtn, Byte[] currentMap)
        {
            AdjustableDataItem adi = wtn.FirstAdjustable;
            WolfDataTable wdt = wtn.DataTable;
            int nRow = 0;
            int nCol = 0;
            string s = null;
            GridAxis xAxis = adi.xAxis;
            GridAxis yAxis = adi.yAxis;
            if (adi.IsMulti3DInputAxis || adi.IsMulti2DInputAxis)
            {
                if (adi.xAxisToUse != null)
                {
                    xAxis = adi.xAxisToUse;
                }
                if (adi.yAxisToUse != null)
                {
                    yAxis = adi.yAxisToUse;
                }
            }

            foreach (DataRow dr in wdt.Rows)
            {
                foreach (DataColumn dc in wdt.Columns)
                {
                    // Custom columns do not advance nCol, so nCol counts only axis columns and
                    // matches the item's column index.
                    if (wdt.customColumns != null && dc.Ordinal < wdt.customColumns.Count) continue;
                    s = adi.SetValue((nCol), nRow, currentMap);
                    // Empty values become "0" so the following Parse does not throw.
                    if (s.Length == 0) s = "0";
                    dr[dc] = s;
                    Double d = double.Parse(s);

                    // Columns beyond the chart width set from xAxis.Limit still show in the table
                    // but are left out of the chart.
                    if (nCol < c3DValues.GetLength(0))
                    {
                        if (adi.ParentFolder.IsIgnitionMap)
                        {
                            c3DValues[nCol, nRow] = d;
                        }
                        else
                        {
                            // Rows are flipped for the chart; with five y breakpoints, table row 0
                            // goes to index 4.
                            c3DValues[nCol, yAxis.Count - nRow - 1] = d;
                        }
                    }
                    nCol++;
                }
                nCol = 0;
                nRow++;
            }

            // DataSet3D is replaced with a new grid rather than updated in place.
            m_dsg = new Chart3DDataSetGrid(xAxis.Min, yAxis.Min, adi.ColDelta, adi.RowDelta, c3DValues);

            return wdt;
        }

		public void UpdateCustomRow(string rowName, double[] newValues, string newStyle = null)
		{
        }
        /// <summary>
        /// Matches a custom column whose name is exactly equal, using ordinal, case-sensitive
        /// string comparison.
        /// </summary>
        private static Predicate<CustomDataColumn> ByName(string name)
        {
            return delegate(CustomDataColumn c)
            {
                return c.name == name;
            };
        }
		public bool IsCustomColumn(string columnName)
		{
			CustomDataColumn newCol = customColumns.Find(ByName(columnName));

			return false;
		}
		public WolfDataTable CreateDataTable(WolfTreeNode wtn, Byte[] currentMap)
		{
			DataColumn dc = null;
			DataRow dr = null;
			AdjustableDataItem adi = wtn.FirstAdjustable;
			GridAxis xAxis = adi.xAxis;
			GridAxis yAxis = adi.yAxis;

			if (adi.IsMulti3DInputAxis || adi.IsMulti2DInputAxis)
			{
				if (adi.xAxisToUse != null)
				{
					xAxis = adi.xAxisToUse;
				}
				if (adi.yAxisToUse != null)
				{
					yAxis = adi.yAxisToUse;
				}
			}

			// Returns null with no columns added when the x axis has no data or there is no y
			// axis.
			if (xAxis.Data == null || yAxis == null)
			{
				return null;
			}

			if(hasCustomCols == true)
			{
				foreach(CustomDataColumn ccol in customColumns)
				{
					// Custom columns are added first, so they take ordinals 0 up to the custom
					// count, which the update methods skip by count.
					this.Columns.Add(new DataColumn(ccol.name, typeof(string)));
				}
			}

			for (int i = 0; i < xAxis.Count; i++)
			{
				// Column names are the x breakpoints as text; two equal breakpoints would make
				// Columns.Add throw a DuplicateNameException.
				string cn = xAxis.Data[i].ToString();
				dc = new DataColumn(cn, System.Type.GetType("System.String"));
				this.Columns.Add(dc);
			}

			// Without an ECU data type, the table gets columns but no rows, and DataSet3D keeps
			// its previous value.
			if (adi.ECUDataType != null)
			{
				// Calculate the number of columns of data
				int nCol = xAxis.Count;
				int nRow = yAxis.Count;
				// Loadup our flash cells
				adi.InitECUValues();
				// Determine our true rectangle size accounting for limiting?
				int trueColSize=0;
				int customCols = 0;
				if(customColumns != null)
				{
					customCols = customColumns.Count;
				}
				// Using the limit that has been set in the XML set the true column size
				if(xAxis.Limit != 0)
				{
					// For example, a Limit of 3000 with a ColDelta of 500 gives a chart width of 7
					// columns.
					trueColSize = (int)(xAxis.Limit/adi.ColDelta+1);
				}
				else
				{
					trueColSize = nCol;
				}
				c3DValues = new double[trueColSize, nRow];
				// !Crash Prevention! This allows variable sized tables to work
				bool FoundEndLimit = false;
				// Loop for each row on the data table
				for (int i = 0; i < nRow; i++)
				{
					// Clear out our data row
					dr = NewRow();
					// Add our custom data columns to the mix
					if(customCols != 0)
					{
						// Set the data that exists in our custom columns!
						for(int k = 0; k < customColumns.Count; ++k)
						{
							// Collect the data
							double cdata = customColumns[k].values[i];
							// The custom value for row i is stored as text in the column carrying
							// that custom column's name.
							dr[customColumns[k].name] = cdata.ToString();
						}
					}
					// Loop for each column on the data row
					for (int j = 0; j < nCol; j++)
					{
						string v = "";
						// Quite logic -- If this is set look for errors that would
						// indicate bad table size.  If the data value is empty from the wrong size
						// stop looking after the first error
						// WHY?  Its wasted time to check more than one of the wrong issue
						// Crash Prevention!
						if (FoundEndLimit == false)
						{
							// Get our converted to string value
							v = adi.SetValue(j, i, currentMap);
							// If the data value is empty stop checking!
							if (v.Length == 0)
							{
								v = "0";
								FoundEndLimit = true;
							}
						}
						else
						{
							// Once the flag is set, every later cell in this row and all following
							// rows becomes "0" without reading the map.
							v = "0";
						}
						string cn = xAxis.Data[j].ToString();
						// The cell is addressed by name, using the same text the column was
						// created with.
						dr[cn] = v;
						if(j < trueColSize)
						{
							if (adi.ParentFolder.IsIgnitionMap)
							{
								c3DValues[j , i] = Double.Parse(v);
							}
							else
							{
								// This uses the same flip as Update3DDataTable, so the last table
								// row lands at chart row 0.
								c3DValues[j  , nRow - i - 1] = Double.Parse(v);
							}
						}
					}
					this.Rows.Add(dr);
				}
				// The chart grid starts at the axis minimums and steps by the item's column and
				// row deltas.
				m_dsg = new Chart3DDataSetGrid(xAxis.Min, yAxis.Min, adi.ColDelta, adi.RowDelta, c3DValues);
			}

			return this;
		}
	}
}
