/*
 * Applies edits to the in-memory ECU map byte array and keeps the main form's views, gauges and
 * ECU in step with it. The fuel and ignition trims change cells through `MAP`, which returns the
 * live `mainMap` array. They then pass the result to `UpdateMainMap`, which copies it into a fresh
 * array, redraws the rev and AFR gauges, the tree and the grid, and runs optional save or verify
 * steps. After that, `WriteTableToECU` sends the trimmed table. `UpdateView` redraws only the
 * currently selected tree node (`wtn`). The other members toggle persisted UI state: colours,
 * help, emulation, baud fallback and whether menus and the window close box are enabled.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Data;
using System.Windows.Forms;
using System.Threading;

using Microsoft.Win32;
using C1.Win.C1FlexGrid;
using GALDALOR.Instruments;

using HS_MRU;
using PribeRa;
using CalroRen.ElbeTra;
using CalroRen.Util;


namespace CalroRen {
    /// <summary>
    /// The main form for the WolfV550
    /// </summary>
    public partial class frmMain : System.Windows.Forms.Form, IMRUClient {
        #region Properties

        /// <summary>
        /// Flips the form's flag and copies it to `rww`, so the form and `rww` always agree on
        /// emulation mode.
        /// </summary>
        public void ToggleEmulation() {
            Emulation = !Emulation;
            this.rww.Emulation = Emulation;
        }

        /// <summary>
        /// Copies current cell to clipboard
        /// </summary>
        private void OnCopyText( Object sender, System.EventArgs e ) {
            // Only copies when the clipboard returns a data object. Leading spaces of the
            // selected-cell label are trimmed off.
            IDataObject t = Clipboard.GetDataObject();
            if( t != null ) {
                Clipboard.SetDataObject(this.lblSelectedGrid.Text.ToString().TrimStart() );
            }
        }


        /// <summary>
        /// This function is called on every data grid change
        /// It exists to check to see if there is a switchpoint saved through RTD that changes the size of the table data
        /// </summary>
        public void AfterGridChanged( AdjustableDataItem wa, bool checkForMultiInput ) {
            // Rebuilds the folder view only when the edited item's folder holds both a multi-input
            // variable and a multi-input switch point, since a saved switch point there can change
            // the table size.
            WolfTreeNode folder = wa.ParentFolder;

            if( folder.ContainsMultiInputVariable && folder.ContainsMultiInputSwitchPoint ) {
                this.RefreshFolder( true );
            }
        }

        /// <summary>
        /// Sets the Form to the right panel of the main form.
        /// This function is called from the FormManager
        /// </summary>
        public void AddFormToPanel(Form f)
        {
            // A null form is ignored rather than added to the right panel.
            if (f!=null)
                rightPanel.Controls.AddRange(new Control[] {f});
        }

        /// <summary>
        /// Returns the `mainMap` reference itself, not a copy, so writes through `MAP[...]` change
        /// the live map directly.
        /// </summary>
        public byte[] MAP
        {
            get { return mainMap; }
        }

        /// <summary>
        /// This function trims fuel map
        /// </summary>
        private void OnFuelMapOverallTrim( double percentage ) {
            // Scales every fuel cell by (1 + percentage/100). For example, 10% turns a stored 4000
            // into 4400, and 4001 gives 4401.1, which the cast truncates to 4401. Negative
            // percentages shrink the values.
            WolfTreeNode FuelMap = ControlViewForm.SelectMainMap();
            if( FuelMap == null ) {
                return;
            }

            // Only the folder's first adjustable item is trimmed.
            AdjustableDataItem a = FuelMap.FirstAdjustable;
            // set up byte array for conversion
            byte[] w = new byte[a.ECUDataType.BytesNeeded];

            for( int y = 0; y < a.yAxis.Count; y++ ) {
                for( int x = 0; x < a.xAxis.Count; x++ ) {
                    int offset = wolfGrid.getOffset( a, y, x );
                    // Each cell is stored high byte first. Swapping the bytes into `w` makes
                    // `BitConverter` read the right value on a little-endian machine.
                    w[0] = MAP[offset + 1];
                    w[1] = MAP[offset];
                    ushort val = BitConverter.ToUInt16( w, 0 );
                    double newVal = 1 + (percentage/100);
                    ushort finVal = (ushort)(val * newVal);
                    // The result is clamped at 8191. For example, 8000 with +5% gives 8400, which
                    // is stored as 8191.
                    if( finVal > 8191 ) {
                        finVal = 8191;
                    }
                    // `GetBytes` returns a new two-byte array, and it is swapped back to high byte
                    // first before storing.
                    w = BitConverter.GetBytes( finVal );
                    MAP[offset] = w[1];
                    MAP[offset + 1] = w[0];
                }
            }
            // `MAP` is passed as the source. `UpdateMainMap` replaces `mainMap` with a new array,
            // but the parameter still points at the trimmed old one, so its contents are copied
            // across. The ECU write happens only after the views are refreshed.
            this.UpdateMainMap( MAP );
            WriteTableToECU("Fuel Map");
        }
        /// <summary>
        /// Sleeps in steps of `Refresh_Rate_Slow` so that setting `_bStop` can end the wait early.
        /// The total may overrun by up to one step: totalTime 250 with 100 ms steps sleeps three
        /// times, 300 ms. A totalTime of 0 does not sleep at all.
        /// </summary>
        public void SleepIntermittently( int totalTime ) {
            int timeElapsed = 0;
            int sleepALittle = Refresh_Rate_Slow;

            while( !_bStop && (timeElapsed < totalTime) ) {
                Thread.Sleep( sleepALittle );
                timeElapsed += sleepALittle;
            }
        }

        /// <summary>
        /// This function trims Ignition Map
        /// </summary>
        private void OnIgnitionMapOverallTrim( double val ) {
            // The ignition folder is found by name and selected, so its chart redraws with the new
            // values.
            WolfTreeNode IgnitionMap = ControlViewForm.FindFolderName("Ignition Map");
            if( IgnitionMap == null ) {
                MessageBox.Show("Can't find an Ignition Map to trim!");
                return;
            }
            ControlViewForm.SelectTreeItem( IgnitionMap );
            // Ignition trim is additive, unlike the fuel percentage. Each cell's displayed value
            // comes from `SetValue`, then val is added (20.5 + 2 gives 22.5). `VerifyValue`
            // converts the result back to a raw value, which is stored as a single byte.
            AdjustableDataItem a = IgnitionMap.FirstAdjustable;
            for( int y = 0; y < a.yAxis.Count; y++ ) {
                for( int x = 0; x < a.xAxis.Count; x++ ) {
                    int offset = wolfGrid.getOffset( a, y, x );
                    object obj = null;
                    
                    // get original value
                    string t = a.SetValue(x,y,MAP);
                    
                    // add val to original value
                    double d = double.Parse( t ) + val;

                    // write the data
                    a.VerifyValue( d.ToString(), ref obj );

                    // store it in map
                    MAP[offset] = (byte)obj;
                }
            }
            this.UpdateMainMap( MAP );
            WriteTableToECU("Ignition Map");
        }

        /// <summary>
        /// Shapes a trim surface from nine anchor values in `TrimVals`: load 0/50/100% at 0, 4000
        /// and 8000 rpm. It fills the three anchor columns down the load axis, then interpolates
        /// across rpm, then applies the surface as a percentage to fuel or as an addition to
        /// ignition.
        /// </summary>
        private void OnMapTrimmed( TrimVals tvs, bool bFuel ) {
            WolfTreeNode node = null;
            if( bFuel ) {
                node = ControlViewForm.SelectMainMap();
            } else {
                // this is so we always redraw the ignition advance chart
                node = ControlViewForm.FindFolderName("Ignition Map");
                ControlViewForm.SelectTreeItem( node );
            }
            if( node == null ) {
                MessageBox.Show("Cannot Find Map to Trim");
                return;
            }
            AdjustableDataItem a = node.FirstAdjustable;

            double[,] vals = new double[a.yAxis.Count, a.xAxis.Count];

            // `FindCol` and `FindRow` return -1 when a breakpoint is missing from the axis. The
            // checks below abort before any cell is written.
            int col0 = a.FindCol( 0 );
            int col4000 = a.FindCol( 4000 );
            int col8000 = a.FindCol( 8000 );

            int row0 = a.FindRow( 0 );
            int row50 = a.FindRow( 50 );
            int row100 = a.FindRow( 100 );

            if( col0 == -1 || col4000 == -1 || col8000 == -1 ) {
                MessageBox.Show("Missing either 0, 4000, or 8000 rpm on Axis. Cannot trim map");
                return;
            }

            if( row0 == -1 || row50 == -1 || row100 == -1 ) {
                MessageBox.Show("Missing either 0, 50 or 100% load on Axis. Cannot trim map");
                return;
            }

            // do 0 rpm
            for( int k = 0; k <= a.yAxis.Count; k++ ) {
                if( k <= row50 ) {
                    vals[k, col0] = ( ( tvs.L50R0 - tvs.L0R0 ) / ( row50 - row0 ) ) * k + tvs.L0R0;
                } else if( k <= row100 + 1 ) {
                    vals[k-1, col0] = ( ( tvs.L100R0 - tvs.L50R0 ) / ( row100 - row50 ) ) * ( k - ( row50 + 1 ) ) + tvs.L50R0;
                } else {
                    vals[k-1, col0] = vals[row100,col0];
                }
            }

            // do 4000 rpm
            for( int j = 0; j <= a.yAxis.Count; j++ ) {
                if( j <= row50 ) {
                    vals[j, col4000] = ( ( tvs.L50R4000 - tvs.L0R4000 ) / ( row50 - row0 ) ) * j + tvs.L0R4000;
                } else if( j <= row100 + 1 ) {
                    vals[j-1, col4000] = ( ( tvs.L100R4000 - tvs.L50R4000 ) / ( row100 - row50 ) ) * ( j - ( row50 + 1 ) ) + tvs.L50R4000;
                } else {
                    vals[j-1, col4000] = vals[row100,col4000];
                }
            }

            // do 8000 rpm
            for( int j = 0; j <= a.yAxis.Count; j++ ) {
                if( j <= row50 ) {
                    vals[j, col8000] = ( ( tvs.L50R8000 - tvs.L0R8000 ) / ( row50 - row0 ) ) * j + tvs.L0R8000;
                } else if( j <= row100 + 1 ) {
                    vals[j-1, col8000] = ( ( tvs.L100R8000 - tvs.L50R8000 ) / ( row100 - row50 ) ) * ( j - ( row50 + 1 ) ) + tvs.L50R8000;
                } else {
                    vals[j-1, col8000] = vals[row100, col8000];
                }
            }

            // now data is inputted, so interpolate across all rpms from 0 - 8000
            for( int j = 0; j < a.yAxis.Count; j++ ) {
                for( int k = 0; k < a.xAxis.Count; k++ ) {
                    if( k < col4000 ) {
                        vals[j, k] = ( vals[j, col4000] - vals[j, col0] ) / col4000 * k + vals[j, col0];
                    } else if( k <= col8000 ) {
                        vals[j, k] = ( vals[j, col8000] - vals[j, col4000] ) / col4000 * ( k - col4000 ) + vals[j, col4000];
                    } else {
                        vals[j, k] = vals[j, col8000];
                    }
                }
            }

            // write data to grid
            if( bFuel ) {
                // The fuel offset is computed row-major with `BytesNeeded` bytes per cell. It uses
                // the same high-byte-first swap, percentage scaling and 8191 clamp as the overall
                // fuel trim.
                byte[] w = new byte[a.ECUDataType.BytesNeeded];
                for( int j = 0; j < a.yAxis.Count; j++ ) {
                    for( int k = 0; k < a.xAxis.Count; k++ ) {
                        int offset = a.Offset + ( ( a.xAxis.Count * j ) + k )
                                    * a.ECUDataType.BytesNeeded;
                        w[0] = MAP[offset + 1];
                        w[1] = MAP[offset];
                        ushort val = BitConverter.ToUInt16( w, 0 );
                        double newVal = 1 + (vals[j,k]/100);
                        ushort finVal = (ushort)(val * newVal);
                        if( finVal > 8191 ) {
                            finVal = 8191;
                        }
                        w = BitConverter.GetBytes( finVal );
                        MAP[offset] = w[1];
                        MAP[offset + 1] = w[0];
                    }
                }
            } else {
                // Ignition cells are one byte each, at `a.Offset + j*xCount + k`. Each trim value
                // is added to the displayed value, which `VerifyValue` turns back into the raw
                // byte.
                for( int j = 0; j < a.yAxis.Count; j++ ) {
                    for( int k = 0; k < a.xAxis.Count; k++ ) {
                        int offset = ( a.Offset + j * ( a.xAxis.Count ) + k );
                        object obj = null;
                        
                        // get original value
                        string t = a.SetValue(k,a.yAxis.Count-1-j,MAP);
                        
                        // add val to original value
                        double d = double.Parse( t ) + vals[j, k];

                        // write the data
                        a.VerifyValue( d.ToString(), ref obj );

                        // store it in map
                        MAP[offset] = (byte)obj;
                    }
                }
            }
            // After the views are refreshed, only the table that was trimmed is written to the
            // ECU.
            this.UpdateMainMap( MAP );
            if( bFuel ) {
                WriteTableToECU("Fuel Map");
            } else {
                WriteTableToECU("Ignition Map");
            }
        }

        /// <summary>
        /// Redraws from `MAP` whatever the selected node `wtn` shows. The rev limit and AFR gauges
        /// are refreshed only when `wtn` is the folder holding those settings. Otherwise reading
        /// them would just repeat unchanged values.
        /// </summary>
        public void UpdateView() {
            ushort red, orange;
            byte lam1fuel, lam2fuel, lam1gauge, lam2gauge;

            red = orange = 0;

            // Update the red line and orange line markers
            if( ControlViewForm.GetRevLimitFolderID() == wtn.FolderID ) {
                ControlViewForm.GetRevLimitInfo( out red, out orange, MAP );
                UpdateRedLines( red, orange );
            }

            // update the AFR gauges
            if( ControlViewForm.GetLambda1FolderID() == wtn.FolderID
                || ControlViewForm.GetLambda2FolderID() == wtn.FolderID ) {
                ControlViewForm.GetLambda1Info( out lam1fuel, MAP );
                ControlViewForm.GetLambda2Info( out lam2fuel, MAP );
                ControlViewForm.GetLambda1GaugeType( out lam1gauge, MAP );
                ControlViewForm.GetLambda2GaugeType( out lam2gauge, MAP );
                UpdateAFR( lam1fuel, lam2fuel, lam1gauge, lam2gauge );
            }

            AdjustableDataItem a = wtn.FirstAdjustable;
            if( a == null ) {
                return;
            }

            // Adjustable and RTD items use a simple table. Tables rebuild a 2D series or a 3D
            // dataset and rebind the grid to the new `DataTable`.
            if( a.IsAdjustable || a.IsRTD ) {
                WolfDataTable wdt = wtn.DataTable;
                if( wdt != null ) {
                    wtn.DataTable = wdt.UpdateSimpleTable( wtn, MAP );
                }
            } else if( a.IsTable ) {
                WolfDataTable wdt = wtn.DataTable;
                if( wdt != null ) {
                    if( wtn.DataTable == null ) {
                        MessageBox.Show("No data table exists for this adjustable contact GALRILOR"
                        + a.xAxis.ToString() + " not implemented properly or Corrosponsing yAxis type missing");
                        return;
                    }
                    if( a.Is2DGraph ) {
                        wtn.DataTable = wdt.Update2DDataTable( wolf2D.ChartGroups[0].ChartData.SeriesList[0],
                                                            wtn, this.MAP );
                    } else {
                        wtn.DataTable = wdt.Update3DDataTable( wtn, this.MAP );
                        ixtaRio.ChartGroups[0].ChartData.SetGrid =
                                wdt.DataSet3D;
                    }
                    (wolfGrid as C1FlexGrid).DataSource = wtn.DataTable;
                    (wolfGrid as C1FlexGrid).Refresh();
                }

                // Boost values are recomputed whenever the calibration table is shown, because
                // they are derived from it.
                if (a.Name == "Calibration Table") {
                  boostCalculator.CalculatePSIBoostValues(ControlViewForm.Root.Nodes,MAP,boostRanges);
                }

            }

            // make sure the row being displayed on grid is correct
            a = wtn.FirstAdjustable;
            // For adjustable lists, `RowSel` minus one selects the item matching the grid row, so
            // the address bar tracks the selected row rather than the first item.
            if( a.IsAdjustable ) {
                a = wtn.AdjustableItems[wolfGrid.RowSel - 1];
            }
            this.UpdateAddressBar( a );
        }

        /// <summary>
        /// Writes a block into the live map and marks it unsaved. `Array.Copy` throws if offset
        /// plus the data length runs past the end of the map.
        /// </summary>
        public void UpdateMap( ushort offset, byte[] data ) {
            tbbSaveFile.Enabled = needToSave = true;
            Array.Copy( data, 0, MAP, offset, data.Length );
        }

        public void ShowECUFound( bool bShow ) {
            ecuDetected.Visible = bShow;
        }
        /// <summary>
        /// Called after automatic baud switching fails. Sets the fixed-rate flag, persists it
        /// through `wolfReg` and gives the same params to `rww`, so later connections use the fixed
        /// rate.
        /// </summary>
        public void ResetToFixed( int br ) {
            MessageBox.Show("There was an error Auto Switching Baud Rates to "
                            + br.ToString() + " System will revert to Fixed a fixed baud rate of 38400");
            tappFileParser.Params.Fixed = true;
            wolfReg.WriteCommParams(this.tappFileParser.Params);
            rww.CommParams = tappFileParser.Params;
        }

        /// <summary>
        /// Disables loading, the main menus, the toolbar and the window's close box together while
        /// bEnable is false, so the user cannot leave mid-operation.
        /// </summary>
        public void EnableExit( bool bEnable ) {
            btnLoad.Enabled = bEnable;
            mnuFile.Enabled = bEnable;
            mnuView.Enabled = bEnable;
            mnuDatalog.Enabled = bEnable;
            mnuComms.Enabled = bEnable;
            this.menuItemAxis.Enabled = bEnable;
            this.mnuMemory.Enabled = bEnable;
            this.toolBarMain.Enabled = bEnable;
            EnableClose( bEnable );
        }

        public void ToggleHelp() {
            // The assignment flips the menu check mark and passes the new state to the registry in
            // one expression.
            this.wolfReg.SetHelpFlag(mnuHelpText.Checked = !mnuHelpText.Checked);
        }

        /// <summary>
        /// Reads the stored colour flag, inverts it only when bSwap is true, and saves it back.
        /// true gives system control colours and false gives DimGray. Calling with false just
        /// reapplies the saved scheme.
        /// </summary>
        public void NormalColours(bool bSwap) {
            bool b = wolfReg.GetNormalFlag();
            if (bSwap) {
                b = !b;
            }
            wolfReg.SetNormalFlag(b);

            // change colur on buttons/labels on datalog
            btnLoad.BackColor = b ? SystemColors.Control : Color.DimGray;
            btnStop.BackColor = b ? SystemColors.Control : Color.DimGray;
            btnPause.BackColor = b ? SystemColors.Control : Color.DimGray;
            btnPlay.BackColor = b ? SystemColors.Control : Color.DimGray;
            btnRecord.BackColor = b ? SystemColors.Control : Color.DimGray;
            btnClearBuffer.BackColor = b ? SystemColors.Control : Color.DimGray;
            tbDatalog.BackColor = b ? SystemColors.Control : Color.DimGray;
            cbPlaybackSpeed.BackColor = b ? SystemColors.Control : Color.DimGray;
            label1.BackColor = b ? SystemColors.Control : Color.DimGray;
            label7.BackColor = b ? SystemColors.Control : Color.DimGray;
            label8.BackColor = b ? SystemColors.Control : Color.DimGray;
            label9.BackColor = b ? SystemColors.Control : Color.DimGray;
            label6.BackColor = b ? SystemColors.Control : Color.DimGray;
            lblFilename.BackColor = b ? SystemColors.Control : Color.DimGray;
            lblSamples.BackColor = b ? SystemColors.Control : Color.DimGray;
            lblElapsed.BackColor = b ? SystemColors.Control : Color.DimGray;
            lblPlaying.BackColor = b ? SystemColors.Control : Color.DimGray;
            lblBuffer.BackColor = b ? SystemColors.Control : Color.DimGray;
        }

        /// <summary>
        /// Passes 0 to enable and 1 to grey out the Close item on the window's system menu.
        /// </summary>
        private void EnableClose( bool bEnabled ) {
            EnableMenuItem( GetSystemMenu( this.Handle, false ),
                            SC_CLOSE,
                            ( bEnabled ? 0 : 1 ) );
        }
        #endregion
        #region Methods
        /// <summary>
        /// Updates the main map and updates all the views.  It does not
        /// ask for save even if the user has adjusted some values.
        /// A call to this function is followed by a call to write the
        /// map to ECU.
        /// </summary>
        private void UpdateMainMap( byte[] map ) {
            // The no-prompt overload passes mapJustLoaded false, so it also skips the description
            // and boost rebuild.
            UpdateMainMap( map, false );
        }

        /// <summary>
        /// Updates the main map and updates all the views.
        /// </summary>
        /// <param name="mapJustLoaded">if true, then it is from
        /// new ECU loaded otherwise it is copy from mem (ecu) to pc</param>
        public void UpdateMainMap( byte[] map, bool mapJustLoaded ) {
            String s;
            DialogResult result;

            // If we want to save and a map has been loaded, let the user know
            if( mapJustLoaded && ( needToSave == true ) ) {
                s = null;
                if( PribeRaFile.Name.Length > 0 ) {
                    s = "Do you want to save the screen back to filename:\n"
                        + PribeRaFile.Name
                        + "\nbefore the screen is overwritten with the loaded ECU?";
                } else {
                    s = "Do you want to save the screen before the screen is overwritten with the loaded ECU?";
                }
                result = MessageBox.Show( s, "Save File",
                                        MessageBoxButtons.YesNo,
                                        MessageBoxIcon.Question );
                if( result == DialogResult.Yes ) {
                    SaveFile();
                }
            }

            // A fresh load rebuilds the multi-controller description dictionary, which the tree
            // walk fills, before it is handed to the display manager.
            if (mapJustLoaded) {
                multiControllerDescriptions = new Dictionary<string,string>();
                ApplyDescriptionFieldsToTreeNodes( ControlViewForm.Root.Nodes, map );
                this.displayManager.SetRuntimeDataItems( wcrtd.RTDList, multiControllerDescriptions );
                boostCalculator.CalculatePSIBoostValues(ControlViewForm.Root.Nodes, map, boostRanges);
            }

            if( this.mnuFloating.Checked ) {
                labelTimer.Start();
            }

            ushort red, orange;
            byte lam1fuel, lam2fuel, lam1gauge, lam2gauge;
            red = orange = 0;
            // Every map update, including a fresh load, marks the map as needing a save.
            tbbSaveFile.Enabled = needToSave = true;
            // A new array is allocated and `MAP` then points at it, so the caller's array is
            // copied and not shared afterwards.
            mainMap = new Byte[map.Length];
            Array.Copy( map, 0, MAP, 0, map.Length );
            // Cached data tables are cleared so that `RefreshFolder` rebuilds them from the new
            // map.
            ControlViewForm.ClearDataTables();

            // Update the red line and orange line markers
            ControlViewForm.GetRevLimitInfo( out red, out orange, map );
            UpdateRedLines( red, orange );

            // update the AFR gauges
            ControlViewForm.GetLambda1Info( out lam1fuel, map );
            ControlViewForm.GetLambda2Info( out lam2fuel, map );
            ControlViewForm.GetLambda1GaugeType( out lam1gauge, map );
            ControlViewForm.GetLambda2GaugeType( out lam2gauge, map );
            UpdateAFR( lam1fuel, lam2fuel, lam1gauge, lam2gauge );
            
            RefreshFolder( true );
            RightPanelResize();
            Tree.Refresh();

            if( this.customForm != null ) {
                this.customForm.Refresh();
            }

            // `saveMap` requests a one-time Save As after the update, and it is reset once used.
            if( saveMap ) {
                SaveFileAs();
                saveMap = false;
            }

            // When the Verify comm param is set, the new map is checked with `DataCheck`.
            if( tappFileParser.Params.Verify ) {
                ControlViewForm.DataCheck( MAP );
            }
        }

        /// <summary>
        /// Walks the tree depth-first, children before their parent. Items needing newer firmware
        /// than `ECUVer` are gathered in `delList` and removed after the item loop, so the
        /// collection being enumerated is not changed during the loop. A Description item renames
        /// its node from the map.
        /// </summary>
        private void ApplyDescriptionFieldsToTreeNodes ( TreeNodeCollection collection, byte[] map )
        {
            foreach (WolfTreeNode treeNode in collection)
            {
                // we first want to check for nested objects
                this.ApplyDescriptionFieldsToTreeNodes(treeNode.Nodes, map);

                if (treeNode.FirstAdjustable != null)
                {
                    foreach (AdjustableDataItem ada in treeNode.AdjustableItems)
                    {
                        if (ada.ECUFirmwareVersion >  PribeRaGeneral.Globals.ECUVer)
                        {
                            System.Console.WriteLine("Setting DelNode");
                            DelNode = true;
                            
                            delList.Add( ada );
                        }

                        // `break` ends the item scan for this node at its Description item.
                        if (ada.Name == "Description")
                        {
                            //update the node name
                            string strDescFromECU = ada.SetValue(map);
                            if (strDescFromECU != null && strDescFromECU.Length > 0)
                            {
                                treeNode.UpdateDisplayName(strDescFromECU);
                                NodeDisplayNameMapper.SetNodeDescription((string)treeNode.Tag, strDescFromECU);
                            }
                                
                            //save the value for a multicontroller switch
                            string tag = (string) treeNode.Tag;
                            if (!tag.Contains("MultiController Output"))
                                break;
                            // Multi-controller nodes are keyed by their tag with the regex match
                            // removed. `Dictionary.Add` throws if two nodes produce the same key.
                            string key = convertToMCOKeyRegex.Replace(tag, "");
                            multiControllerDescriptions.Add(key, treeNode.Text);
                            break;
                        }

                    }
                    if (delList.Count != 0)
                    {
                        foreach (AdjustableDataItem ai in delList)
                        {
                            treeNode.DeleteAdjustable(ai);
                        }
                        delList.Clear();
                        System.Console.WriteLine("In DelNode");
                        
                    }
                }
            }
            // The notice is shown when removals were flagged, and the flag is reset so the same
            // removals are not reported again.
            if (DelNode == true)
            {
                MessageBox.Show("Some features require a newer version of firmware to run and have been removed.", "Notification", MessageBoxButtons.OK);
                DelNode = false;
            }
        }

        private void UpdateDescriptionFieldsToDigitalGauges ()
        {
            return;
        }
        /// <summary>
        /// Update the rev limiter and orange line markers.  These values
        /// are user selectable and we get them from ControlView.
        /// </summary>
        private void UpdateRedLines( ushort redLine, ushort orangeLine ) {
            // The tach gets the unclamped red line. The rev limit is set 1000 above the red line,
            // with the red line capped at 14875, so the sum never exceeds 15875 and fits a ushort;
            // 15000 becomes 15875.
            DashboardViewForm.UpdateTach( redLine, orangeLine );
            if( redLine > 14875 ) {
                redLine = 14875;
            }
            ControlViewForm.SetRevLimit( (ushort)(redLine + 1000) );
        }

        /// <summary>
        /// Update the AFR gauges for LAMBDA 1 and 2.
        /// </summary>
        private void UpdateAFR( byte fueltype1, byte fueltype2, byte gaugetype1, byte gaugetype2 ) {
            // Each lambda gauge gets its own fuel type and gauge type.
            DashboardViewForm.UpdateAFRBandsAndTicks1( fueltype1, gaugetype1 );
            DashboardViewForm.UpdateAFRBandsAndTicks2( fueltype2, gaugetype2 );
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing ) {
            // Disposes the designer's component container only on an explicit dispose, then lets
            // the base form release its handle.
            if( disposing && components != null ) {
                components.Dispose();
            }
            base.Dispose( disposing );
        }
        #endregion
    }
}
