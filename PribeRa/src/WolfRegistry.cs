/*
 * Persists application settings under a key in HKEY_CURRENT_USER: the current map file, the ECU
 * version text, comm parameters, refresh priority and sample speed, UI flags, an admin marker and
 * the 3D chart view. Reads go through openKey and writes go through createKey, two handles on the
 * same path. Most getters fall back to a default when a value is missing or unreadable, and
 * several write that default back so the next read finds it.
 */
using Microsoft.Win32;
using System;
using System.Collections;
using System.Windows.Forms;
using System.Threading;
using C1.Win.C1Chart3D;

namespace PribeRa
{
	public class WolfRegistry
	{
		RegistryKey	openKey;
		RegistryKey	createKey;
        SortedList refreshList;
        SortedList speedList;
		const string strBirdFlu  = "H5N1";
		const string strBooze    = "C2H5OH";
		const string strAtts		= "Attributes";
		const string strDefMap	= "DefaultMap";
		const string strECUVersion	= "ECUVersion";
		const string strECUText		= "ECUText";
		const string strAutoLoad	= "autoload";
		const string strHaltRun	    = "haltrun";
		const string strVerify	    = "verify";
		const string strBaud		= "baud";
		const string strPort		= "port";
        const string strFixed       = "Fixed";
        const string strRTDErr      = "rtderr";
        const string strCurrAuto    = "cab";

		const string strNormal	= "Normal";
        const string strHelp    = "Help";
        const string strFontSize = "SmallFont";
        const string strFloat = "Float";
        const string strXScale = "xscale";
        const string strXAxis = "xaxis";
        const string strYAxis = "yaxis";
        const string strZAxis = "zaxis";
        const string strScale = "scale";
        const string strHorz = "horz";
        const string strVert = "vert";




        private WolfRegistry() 
		{

		}

		/// <summary>
		/// OpenSubKey gives a read-only handle, or null when the key is absent, so the key is
		/// created in that case; CreateSubKey then opens the same key again for writing. This
		/// constructor leaves refreshList and speedList null, so the priority and speed methods
		/// need the other constructor.
		/// </summary>
		public WolfRegistry(string strRegPath)
		{
			openKey		= Registry.CurrentUser.OpenSubKey(strRegPath);
			if (openKey == null)
			{
				openKey = Registry.CurrentUser.CreateSubKey(strRegPath);
			}

            createKey   = Registry.CurrentUser.CreateSubKey(strRegPath);
		}

        public WolfRegistry(string strRegPath, SortedList refreshList, SortedList speedList)
        {
            this.refreshList = refreshList;
            this.speedList = speedList;
            
            openKey = Registry.CurrentUser.OpenSubKey(strRegPath);
            if (openKey == null)
            {
                openKey = Registry.CurrentUser.CreateSubKey(strRegPath);
            }

            createKey = Registry.CurrentUser.CreateSubKey(strRegPath);
        }

        public string GetCurrentMapFile()
        {
            return (GetRegistryString(strDefMap, null));
        }

        public void SetCurrentMapFile(string strValue)
        {
            SetRegistryString(strDefMap , strValue);
        }

        public string GetECUVersion()
        {
            return (GetRegistryString(strECUVersion, null));
        }

        public void SetECUVersion(string strValue)
        {
            SetRegistryString(strECUVersion, strValue);
        }

        public string GetECUText()
        {
            return (GetRegistryString(strECUText, null));
        }

        public void SetECUText(string strValue)
        {
            SetRegistryString(strECUText, strValue);
        }

        /// <summary>
        /// A value of another registry type makes the string cast throw, which is swallowed; a
        /// missing value comes back null. Both cases end as strDefault.
        /// </summary>
        public string GetRegistryString(string strName, string strDefault)
        {
            string strValue = strDefault;

            if (openKey != null)  
            {
                try
                {
                    strValue = (string)openKey.GetValue(strName);
                }
                catch
                {
                }
            }

            if (strValue == null)
            {
                strValue = strDefault;
            }

            return (strValue);
        }


        public void SetRegistryString(string strName, string strValue)
        {
            if (createKey != null)
            {
                createKey.SetValue(strName, strValue);
            }
        }



        /// <summary>
        /// Fills wcc from the registry with defaults of COM1, 38400, autoload on, haltrun and
        /// verify off, fixed on and 10 RTD errors. A stored port not starting with "COM" is
        /// replaced by COM1, and DisableComms is always cleared. Every value is then written back,
        /// so missing entries get created. wcc must not be null, because WriteCommParams runs even
        /// when openKey is null.
        /// </summary>
        public void ReadCommParams(ref PribeRaComms wcc)
        {

            if (openKey != null)
            {
                string strTemp = GetRegistryString(strPort, "COM1");

                if (! strTemp.StartsWith("COM"))
                    strTemp = "COM1";

                wcc.Port = strTemp;

                wcc.Baud = this.GetRegistryInt(strBaud, 38400);

                wcc.AutoLoad = this.GetRegistryBool(strAutoLoad, true);

                wcc.Haltrun = this.GetRegistryBool(strHaltRun, false);

                wcc.Verify = this.GetRegistryBool(strVerify, false);

                wcc.Fixed = this.GetRegistryBool(strFixed, true);

                wcc.NumRTDErrors= this.GetRegistryInt(strRTDErr, 10);

                wcc.DisableComms = false;
            }

            WriteCommParams(wcc);
        }

        public void WriteCommParams(PribeRaComms wcc)
        {
            if (createKey != null)
            {
                createKey.SetValue(strPort, wcc.Port);

                // The baud and the RTD error count are stored as ints, which the registry keeps as
                // DWORD and GetRegistryInt reads back with a cast. The flags are stored as
                // "True"/"False" text for bool.Parse.
                createKey.SetValue(strBaud, wcc.Baud);

                createKey.SetValue(strAutoLoad, wcc.AutoLoad.ToString());

                createKey.SetValue(strHaltRun, wcc.Haltrun.ToString());

                createKey.SetValue(strVerify, wcc.Verify.ToString());

                createKey.SetValue(strFixed, wcc.Fixed.ToString());

                createKey.SetValue(strRTDErr, wcc.NumRTDErrors);
            }

        }

        /// <summary>
        /// Returns the key of the first entry, in refreshList sort order, whose priority is
        /// Highest, or null when no entry has that priority.
        /// </summary>
        private string getHighestPriority()
        {
            string strHighest = null;
            IDictionaryEnumerator rtpenum2 = refreshList.GetEnumerator();
            while (rtpenum2.MoveNext())
            {
                ThreadPriority tp = (ThreadPriority)rtpenum2.Value;
                if (tp == ThreadPriority.Highest)
                {
                    strHighest = rtpenum2.Key.ToString();
                    break;
                }
            }

            return (strHighest);

        }

        /// <summary>
        /// The default is the Highest entry; a stored "Refresh" name overrides it, and the default
        /// is saved when nothing is stored. tp is set only when the name is found in refreshList. A
        /// name missing from the list throws on the cast, which is swallowed, so tp is left
        /// unchanged while that name is still returned.
        /// </summary>
        public string LoadDefaultPriority(ref ThreadPriority tp)
        {
            string strSelected = getHighestPriority();

            if (openKey != null)
            {
                try
                {
                    strSelected = (string)this.openKey.GetValue("Refresh");
                    if (strSelected == null)
                    {
                        strSelected = getHighestPriority();
                        this.SaveDefaultPriority(strSelected);
                    }

                    tp = (ThreadPriority)this.refreshList[strSelected];

                }
                catch
                {
                }
            }

            return (strSelected);
        }

        public void SaveDefaultPriority(string s)
        {
            if (createKey != null)
            {
                this.createKey.SetValue("Refresh", s);
            }
        }

        /// <summary>
        /// True only when the Attributes text contains the strBirdFlu marker; any other text or a
        /// missing value reads as off.
        /// </summary>
        public bool GetAdminMode()
        {
            bool fRet = false;
            if (openKey != null)
            {
                string strDummy = (string)openKey.GetValue(strAtts);
                if (strDummy != null && strDummy.IndexOf(strBirdFlu) != -1)
                {
                    fRet = true;
                }
            }

            return (fRet);
        }
		/// <summary>
		/// Toggles the marker: it writes strBirdFlu when the mode is off and strBooze when it is
		/// on, and GetAdminMode reads strBooze as off.
		/// </summary>
		public void SetAdminMode()
		{
			bool      fAdminMode = GetAdminMode();

			if (createKey != null)
			{
				if (! fAdminMode)
				{
					createKey.SetValue(strAtts, strBirdFlu);
					MessageBox.Show("Admin Mode Successfully Set. Application will close.");
				}
				else
				{
					createKey.SetValue(strAtts, strBooze);
					MessageBox.Show("Admin Mode Successfully Cleared. Application will close.");
				}
			}
			else
			{
				if (fAdminMode)
				{
					MessageBox.Show("An Error Occurred Setting Admin Mode");
				}
				else
				{
					MessageBox.Show("An Error Occured unsetting Admin Mode");
				}
			}
		}

        /// <summary>
        /// The default is the first key of speedList in sorted order. speedList must hold at least
        /// one entry, because reading that first key happens outside the try. A stored "Speed" name
        /// overrides the default, and the default is saved when no name is stored. sampleDelay
        /// changes only when the name is in the list.
        /// </summary>
        public string LoadDefaultSpeed(ref int sampleDelay)
        {
            IEnumerator rtiter2   = speedList.Keys.GetEnumerator();
            rtiter2.MoveNext();
            string strSelected = rtiter2.Current.ToString();

            if (openKey != null)
            {
                try
                {
                    strSelected = (string)openKey.GetValue("Speed");
                    if (strSelected == null)
                    {
                        strSelected = rtiter2.Current.ToString();
                        SaveDefaultSpeed(strSelected);
                    }

                    //If we have a valid speed list, use it...
                    sampleDelay = (int)speedList[strSelected];

                }
                catch
                {
                }
            }

            return (strSelected);
        }

        public void SaveDefaultSpeed(string s)
        {
            if (createKey != null)
            {
                this.createKey.SetValue("Speed", s);
            }
        }

        public bool GetNormalFlag()
        {
            return (GetRegistryBool(strNormal, false));
        }

        public void SetNormalFlag(bool b)
        {
            SetRegistryBool(b, strNormal);
        }

        public bool GetHelpFlag()
        {
            return (GetRegistryBool(strHelp, true));
        }

        public void SetHelpFlag(bool b)
        {
            SetRegistryBool(b, strHelp);
        }

        public bool GetFontFlag()
        {
            return (GetRegistryBool(strFontSize, false));
        }

        public void SetFontFlag(bool b)
        {
            SetRegistryBool(b, strFontSize);
        }

        public bool GetFloatFlag()
        {
            return (GetRegistryBool(strFloat, false));
        }

        public void SetFloatFlag(bool b)
        {
            SetRegistryBool(b, strFloat);
        }

        /// <summary>
        /// Values are stored as "True"/"False" text. A missing, non-string or unparsable value
        /// falls back to defValue and writes it, so the next read succeeds.
        /// </summary>
        private bool GetRegistryBool(string strName, bool defValue)
        {
            bool val = false;

            if (openKey != null)  
            {
                try
                {
                    val = bool.Parse((string)openKey.GetValue(strName));
                }
                catch
                {
                    val = defValue;
                    SetRegistryBool(val, strName);
                }
            }


            return (val);
        }


        private void SetRegistryBool(bool b, string strName)
        {
            if (createKey != null)
            {
                createKey.SetValue(strName, b.ToString());
            }
        }

        /// <summary>
        /// Parses the stored text, which also covers floats written by Save3DParams, since SetValue
        /// stores a float as a string. Any failure keeps defValue, and unlike the bool reader this
        /// one does not write the default back.
        /// </summary>
        private float GetRegistryFloat(string strName, float defValue)
        {
            float val = defValue;

            try
            {
                val = float.Parse((string)openKey.GetValue(strName));
            }
            catch
            {
            }

            return (val);
        }

        /// <summary>
        /// Reads a DWORD with an unboxing cast. A missing value, or a string such as "38400", makes
        /// the cast throw, and defValue is returned.
        /// </summary>
        private int GetRegistryInt(string strName, int defValue)
        {
            int val = defValue;

            try
            {
                val = (int)openKey.GetValue(strName);
            }
            catch
            {
            }

            return (val);
        }


        /// <summary>
        /// Applies the stored view settings, using defaults such as RotationX 80, RotationZ 158 and
        /// ViewportScale 1.625, then saves them, so the first run writes the defaults.
        /// </summary>
        public void Load3DParams(Chart3DView c3dv)
        {
            if (openKey != null)
            {
                c3dv.XScale = this.GetRegistryFloat(strXScale, 2.0f);
                c3dv.RotationX = this.GetRegistryInt(strXAxis, 80);
                c3dv.RotationY = this.GetRegistryInt(strYAxis, 0);
                c3dv.RotationZ = this.GetRegistryInt(strZAxis, 158);
                c3dv.ViewportScale = this.GetRegistryFloat(strScale, 1.625f);
                c3dv.ViewportHorizontalShift = this.GetRegistryFloat(strHorz, 0.2f);
                c3dv.ViewportVerticalShift = this.GetRegistryFloat(strVert, -0.15f);

                Save3DParams(c3dv);
            }

        }

        public void Save3DParams(Chart3DView c3dv)
        {
            if (createKey != null)
            {
                try
                {
                    // A failure on any write shows one message and skips the writes after it.
                    createKey.SetValue(strXScale, c3dv.XScale);
                    createKey.SetValue(strXAxis, c3dv.RotationX);
                    createKey.SetValue(strYAxis, c3dv.RotationY);
                    createKey.SetValue(strZAxis, c3dv.RotationZ);
                    createKey.SetValue(strScale, c3dv.ViewportScale.ToString());
                    createKey.SetValue(strHorz, c3dv.ViewportHorizontalShift.ToString());
                    createKey.SetValue(strVert, c3dv.ViewportVerticalShift.ToString());
                }
                catch
                {
                    MessageBox.Show("Error Writing Graph Registry Values");
                }
            }
        }

    }
}
