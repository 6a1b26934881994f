/*
 * Holds serial-line settings, the one-byte command and reply codes of the ECU protocol, and option
 * flags that WolfRegistry.ReadCommParams fills from the registry and WriteCommParams saves back.
 * Port, Baud, Size, Stop and Parity describe the line; the cmd and res fields hold the codes. The
 * class only stores values and opens nothing itself.
 */
using System;
using System.IO.Ports;


namespace PribeRa
{
	public class PribeRaComms
    {
        string strVersion;
		string strPort;
        int baudRate;
        /// <summary>
        /// Data bits per character, fixed at 8 and exposed read-only through Size. stopBits and
        /// parity are never assigned in this class, so Stop and Parity return 0.
        /// </summary>
        byte byteSize = 8;
        byte stopBits;
        byte parity;

        bool al = true;         //Autoload mode
		bool hr = false;        //Haltrun
		bool v  = false;        //Verify
        bool f = true;          //fixed value calcs
        int ne = 10;            //Num RTD errors
        bool dc = false;        //Disable Comms
        bool abe = false;       //Autobaud enabled


        /// <summary>
        /// Baud rate kept alongside the autobaud flag; its default of 38400 matches the baud
        /// default that ReadCommParams uses.
        /// </summary>
        int cab = 38400;        //Speed to use after autobaud triggers

        public string PCVersion
        {
            get { return (strVersion); }
            set { strVersion = value; }
        }
        public bool DisableComms
        {
            get
            {
                return (dc);
            }
            set
            {
                dc = value;
            }
        }
        public string Port
        {
            get
            {
                return (strPort);
            }
            set
            {
                strPort = value;
            }
        }
        public int Baud
        {
            get
            {
                return (baudRate);
            }
            set
            {
                baudRate = value;
            }
        }
        public int CurrentAutoBaud
        {
            get
            {
                return (cab);
            }
            set
            {
                cab = value;
            }
        }
        public bool AutoLoad
        {
            get
            {
                return (al);
            }
            set
            {
                al = value;
            }
        }

        public bool Haltrun
        {
            get
            {
                return (hr);
            }
            set
            {
                hr = value;
            }
        }

        public bool Verify
        {
            get
            {
                return (v);
            }
            set
            {
                v = value;
            }
        }

       
        public bool Fixed
        {
            get
            {
                return (f);
            }
            set
            {
                f = value;
            }
        }

        public int NumRTDErrors
        {
            get
            {
                return (ne);
            }
            set
            {
                ne = value;
            }
        }

        /// <summary>
        /// Write-only property that copies the port, the baud, the seven command codes and resPing
        /// from value. The option flags, the autobaud settings, DisableComms and resWriteEEPROM are
        /// not copied, so they keep this instance's values. value must not be null.
        /// </summary>
        public PribeRaComms Params
        {
            set
            {
                strPort = value.Port;

                baudRate = value.Baud;
                cmdPing = value.cmdPing;
                cmdInfo = value.cmdInfo;
                cmdReadRAM = value.cmdReadRAM;
                cmdReadEEPROM = value.cmdReadEEPROM;
                cmdWriteEEPROM = value.cmdWriteEEPROM;
                cmdNewData = value.cmdNewData;
                cmdNegotiate = value.cmdNegotiate;

                resPing = value.resPing;
            }
        }



        public byte Stop
		{
			get
			{
                return (stopBits);
			}
		}


		public byte Size
		{
			get
			{
				return (byteSize);
			}
		}

        public byte Parity
        {
            get
            {
                return (parity);
            }
        }


		/// <summary>
		/// Each command code is the ASCII code of its character, for example 'p' gives 0x70 (112)
		/// and 'R' gives 0x52. The fields are public and writable, so Params can carry a changed
		/// set over from another instance.
		/// </summary>
		public byte cmdPing = Convert.ToByte('p');
		public byte cmdInfo = Convert.ToByte('i');
		public byte cmdReadRAM = Convert.ToByte('R');
		public byte cmdReadEEPROM = Convert.ToByte('r');
		public byte cmdWriteEEPROM = Convert.ToByte('w');
		public byte cmdNewData = Convert.ToByte('N');
        public byte cmdNegotiate = Convert.ToByte('B');
        public byte resPing = 0xAA;
        public byte resWriteEEPROM = 0xFF;

        public bool AutoBaudEnabled
        {
            get { return (abe); }
            set { abe = value; }
        }
		
		public PribeRaComms()
        {
        }


        /// <summary>
        /// Sets only the port and the baud; every other field keeps its initialiser.
        /// </summary>
        public PribeRaComms(string strPort, int baud)
		{
			this.strPort = strPort;

			baudRate   = baud;
		}

    };

}
