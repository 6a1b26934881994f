/*
 * Defines three holders for live ECU readings. RuntimeDataItem describes one value inside a read
 * block by its offset and size, and through SetRTDataType it attaches a converter object chosen by
 * type name. RuntimeDataValues is a plain bag of converted readings. RuntimeDataReadState keeps
 * one copied block of raw bytes together with its offset, its 32-byte area number and a timestamp.
 */
using System;
using System.Reflection;

namespace PribeRa
{
    /// <summary>
    /// The class is serializable, but the converter in rtdt is marked NonSerialized, so after
    /// deserialization RTDataType is null until SetRTDataType runs again.
    /// </summary>
    [Serializable]
    public class RuntimeDataItem
    {
        private string strNiceName;         //Name Shown in UI
        private string strName;             //Name of Variable in Data Structure
        
        /// <summary>
        /// SetRTDataType takes its own offset and size arguments instead of reading these fields,
        /// so callers must pass matching values to keep the item and its converter consistent.
        /// </summary>
        private ushort zbo;                 //Offset in File (Zero Based)
        private ushort size;                //Size of data portion in bytes
        [NonSerialized] private PribeRaRTDType rtdt;     //Data Type for Rawdata conversion
        private string strError;            //Error Reason

        private string strRouting;          //Port, Conversion, Graph
        private string strContext;
        private bool abs;                   //Absolute?

        public RuntimeDataItem(string strNiceName, string strName, ushort zbo, ushort size)
        {
            this.strNiceName = strNiceName;
            this.strName = strName;

            this.zbo = zbo;
            this.size = size;
        }


        public ushort ZeroBasedOffset
        {
            get { return (zbo); }
        }

 
        public ushort Size
        {
            get
            { return (size);}
        }

        /// <summary>
        /// Returns the display name, not strName; strName has no getter in this class.
        /// </summary>
        public string Name
        {
            get
            {
                return (strNiceName);
            }
        }

        /// <summary>
        /// Null until SetRTDataType fails; after that it holds the exception text or the
        /// missing-type message.
        /// </summary>
        public string ErrorText
        {
            get { return (strError); }
        }

        public string Routing
        {
            get
            {
                return (strRouting);
            }
            set
            {
                strRouting = value;
            }
        }

        public PribeRaRTDType RTDataType
        {
            get
            {
                return (rtdt);
            }
        }

        public string ContextText
        {
            get
            {
                return (strContext);
            }
            set
            {
                strContext = value;
            }
        }

        public bool Absolute
        {
            get
            {
                return (abs);
            }
            set
            {
                abs = value;
            }

        }

        /// <summary>
        /// Builds the converter by name. strDataType is prefixed with the namespace, so "rtLoad"
        /// becomes "PribeRa.rtLoad", which Type.GetType resolves in this assembly. Activator then
        /// calls a constructor taking (ushort, ushort), as the rt types have. A missing type, or a
        /// constructor or cast that throws, leaves rtdt unchanged, stores the reason in strError
        /// and returns false.
        /// </summary>
        public bool SetRTDataType(string strDataType, ushort zbo, ushort size)
        {
            bool retVal = false;

            strDataType = "PribeRa." + strDataType;

            Type t = Type.GetType(strDataType);
            if (t != null)
            {
                try
                {
                    object[] args = { zbo, size};
                    rtdt = (PribeRaRTDType)Activator.CreateInstance (t, args);
                    retVal = true;
                }
                catch (Exception ex)
                {
                    strError = ex.ToString();
                }
            }
            else
            {
                strError = "Missing Assembly " + strDataType + " Application will Terminate";
                retVal = false;
            }

            return (retVal);
        }
    }

    /// <summary>
    /// Holds one set of converted readings, each a double whether it is a measurement or a flag
    /// word. The properties only store and return; nothing here converts or validates.
    /// </summary>
    public class RuntimeDataValues
    {
        double rpm;
        double load;
        double tpos;
        double oxygen;
        double engtemp;
        double boost;
        double voltage;
        double airTemp;
        double duty;
        double ign;
        double inj;
        double id;
        double en;
        double o1;
        double o2;
        double nc;
        double sx;
        double se;
        double in1;

        double afr;
        double InjOutput1;
        double IgnOutput1;
        double boostPWM;
        double vehicleSpeed;
        double AuxHLOutHigh;
        double AuxHLOutLow;
        double Flags8;
        double Flags3;
        double Flags1;

        double CLFlags;
        double afr2;
        double Ox2;
        /// <summary>
        /// These public fields are separate from the SyncX and SyncE properties, which use sx and
        /// se, so writing one pair does not change the other.
        /// </summary>
        public double syncx;
        public double synce;


        public double RPM
        {
            get { return (rpm); }
            set { rpm = value; }
        }

        public double Load
        {
            get { return (load); }
            set { load = value; }
        }

        public double TPOS
        {
            get { return (tpos); }
            set { tpos = value; }
        }

        public double Oxygen
        {
            get { return (oxygen); }
            set { oxygen = value; }
        }

        public double EngTemp
        {
            get { return (engtemp); }
            set { engtemp = value; }
        }

        public double Boost
        {
            get { return (boost); }
            set { boost = value; }
        }

        public double Battery
        {
            get { return (voltage); }
            set { voltage = value; }
        }

        public double AirTemp
        {
            get { return (airTemp); }
            set { airTemp = value; }
        }

        public double Duty
        {
            get { return (duty); }
            set { duty = value; }
        }

        public double Ignition
        {
            get { return (ign); }
            set { ign = value; }
        }
        public double Injection
        {
            get { return (inj); }
            set { inj = value; }
        }

        public double Idle
        {
            get { return (id); }
            set { id = value; }
        }

        public double Enrichment
        {
            get { return (en); }
            set { en = value; }
        }
        public double Outputs1
        {
            get { return (o1); }
            set { o1 = value; }
        }
        public double Outputs2
        {
            get { return (o2); }
            set { o2 = value;}
        }

        public double Inputs1
        {
            get { return (in1); }
            set { in1 = value; }
        }

        public double SyncX
        {
            get { return (sx); }
            set { sx = value; }
        }

        public double SyncE
        {
            get { return (se); }
            set { se = value; }
        }

        public double NoiseCounter
        {
            get { return (nc); }
            set { nc = value; }
        }

        public double AFR
        {
            get { return (afr); }
            set { afr = value; }
        }

        public double InjectorOutputs1
        {
            get { return (InjOutput1); }
            set { InjOutput1 = value; }
        }
        public double IgnitionOutputs1
        {
            get { return (IgnOutput1); }
            set { IgnOutput1 = value; }
        }
        public double BoostPWM
        {
            get { return (boostPWM); }
            set { boostPWM = value; }
        }

        public double VehicleSpeed
        {
            get { return (vehicleSpeed); }
            set { vehicleSpeed = value; }
        }

        public double AuxHLOutputsHigh
        {
            get { return (AuxHLOutHigh); }
            set { AuxHLOutHigh = value; }
        }
        public double AuxHLOutputsLow
        {
            get { return (AuxHLOutLow); }
            set { AuxHLOutLow = value; }
        }

        public double bFlags8
        {
            get { return (Flags8); }
            set { Flags8 = value; }
        }

        public double bFlags3
        {
            get { return (Flags3); }
            set { Flags3 = value; }
        }

        public double bFlags1
        {
            get { return (Flags1); }
            set { Flags1 = value; }
        }

        public double ClosedLoopFlags1
        {
            get { return (CLFlags); }
            set { CLFlags = value; }
        }
        public double AFR2
        {
            get { return (afr2); }
            set { afr2 = value; }
        }
        public double Oxygen2
        {
            get { return (Ox2); }
            set { Ox2 = value; }
        }

        

    }

    /// <summary>
    /// Snapshot of one raw read. Both constructors copy data into a private array, so later reuse
    /// of the caller's buffer cannot change it; a null data throws.
    /// </summary>
    public class RuntimeDataReadState
    {
        private ushort offset;
        private ushort areaNum;

        private byte[] readData;
        private TimeSpan ts;

        public RuntimeDataReadState(ushort offset, byte[] data)
        {
            this.offset = offset;
            // The area number is the offset divided by 32 with integer division: offset 70 gives
            // area 2, and offsets 64 to 95 all share that area.
            this.areaNum = (ushort)(offset / 32);

            readData = new byte[data.Length];
            Array.Copy (data, 0, readData, 0, data.Length);

            // Local clock ticks are wrapped in a TimeSpan, so mSecs and TotalSeconds count from
            // the start of the .NET calendar. Only the difference between two states gives an
            // elapsed time.
            ts = new TimeSpan(DateTime.Now.Ticks);
        }

        public RuntimeDataReadState(ushort offset, byte[] data, long tics)
        {
            this.offset = offset;
            this.areaNum = (ushort)(offset / 32);

            readData = new byte[data.Length];
            Array.Copy(data, 0, readData, 0, data.Length);

            // Uses the caller's tick count instead of the clock, so the time base is whatever the
            // caller used.
            ts = new TimeSpan(tics);
        }
        public ushort Offset
        {
            get { return (offset); }
        }

        /// <summary>
        /// Size is the length of the copied array, not a separate field.
        /// </summary>
        public int Size
        {
            get { return (readData.Length); }
        }

        public ushort AreaNum
        {
            get { return (areaNum);}
        }

        public double mSecs
        {
            get { return (ts.TotalMilliseconds); }
        }

        public byte[] Data
        {
            get { return (readData); }
        }

        public double TotalSeconds
        {
            get { return (ts.TotalSeconds); }
        }


        /// <summary>
        /// Returns the stored ticks, so passing this value to the second constructor reproduces the
        /// same timestamp.
        /// </summary>
        public long startTICS
        {
            get { return (ts.Ticks); }
        }


    }
}
