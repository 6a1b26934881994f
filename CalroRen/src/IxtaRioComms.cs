/*
 * Talks to an engine control unit over a serial port, using kernel32 handle calls directly instead
 * of a .NET serial class. OpenComms opens the port named in Params, sets timeouts and line
 * settings, and stores the applied settings in currentComms. The command methods take their
 * command bytes from currentComms. Each one builds a short command, writes it through SendData and
 * reads the reply with ReadData or ReadByte; each of those passes the bytes to dataForwardManager,
 * which must be assigned before the first send. The open handle, the last error code and the RAM
 * base address learned from RetrieveECUInformation are shared by every command, so the port must
 * be open before any command, and ReadArea and ReadAbsolute depend on the base address having been
 * read first.
 */
using System;
using System.Text;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;

namespace CalroRen {
  public class IxtaRioComms {

    /// <summary>
    /// Holds the kernel32 P/Invoke signatures and constants for handle-based serial I/O; the
    /// structs are passed by ref, so their field order has to match the native layouts.
    /// </summary>
    internal class Win32Com
    {

      internal const int INVALID_HANDLE_VALUE = -1;
      internal const UInt32 OPEN_EXISTING = 3;
      internal const UInt32 GENERIC_READ = 0x80000000;
      internal const UInt32 GENERIC_WRITE = 0x40000000;
      internal const uint MAXDWORD = 0xffffffff;
      internal const uint FORMAT_MESSAGE_ALLOCATE_BUFFER = 0x00000100;
      internal const uint FORMAT_MESSAGE_IGNORE_INSERTS = 0x00000200;
      internal const uint FORMAT_MESSAGE_FROM_SYSTEM = 0x00001000;
      internal const uint PURGE_TXABORT = 0x0001;  // Kill the pending/current writes to the comm port.
      internal const uint PURGE_RXABORT = 0x0002;  // Kill the pending/current reads to the comm port.
      internal const uint PURGE_TXCLEAR = 0x0004;  // Kill the transmit queue if there.
      internal const uint PURGE_RXCLEAR = 0x0008;  // Kill the typeahead buffer if there.

      /// <summary>
      /// SetLastError is on so that Marshal.GetLastWin32Error in OpenComms reports why the open
      /// failed.
      /// </summary>
      [DllImport("kernel32.dll", SetLastError = true)]
      internal static extern IntPtr CreateFile(string lpFileName, UInt32 dwDesiredAccess, UInt32 dwShareMode, IntPtr lpSecurityAttributes, UInt32 dwCreationDisposition, UInt32 dwFlagsAndAttributes, IntPtr hTemplateFile);

      [DllImport("kernel32.dll")]
      internal static extern bool CloseHandle(IntPtr hObject);

      /// <summary>
      /// The native bit-field flags all live in PackedValues, and the properties below read and
      /// write single bits of it.
      /// </summary>
      internal struct DCB
      {
        internal int DCBlength; // sizeof(DCB) 
        internal int BaudRate;	// current baud rate
        
        internal UInt32 PackedValues;
#region fBinary, fParity, fOutxCtsFlow, fOutxDsrFlow, fDtrControl, fDsrSensitivity, 
        /// <summary>
        /// Bit 2; the setter clears it with mask 0xFFFFFFFB and then ORs in the shifted value,
        /// which it does not mask, so only 0 or 1 leaves neighbouring bits untouched.
        /// </summary>
        public UInt32 fOutxCtsFlow
        {
          get
          {
            return (PackedValues >> 2) & 0x1; // extract the bits 
          }
          set
          {
            PackedValues = (PackedValues & 0xFFFFFFFB) | (value << 2);
          }
        }
        public UInt32 fOutxDsrFlow
        {
          get
          {
            return (PackedValues >> 3) & 0x1; //  extract the bits 
          }
          set
          {
            PackedValues = (PackedValues & 0xFFFFFFF7) | (value << 3);
          }
        }

        /// <summary>
        /// Two bits, 4 and 5, holding 0 to 3; for example PackedValues 0x31 set to 1 gives (0x31
        /// &amp; 0xCF) | 0x10 = 0x11.
        /// </summary>
        public UInt32 fDtrControl
        {
          get
          {
            return (PackedValues >> 4) & 0x3; // extract the bits 
          }
          set
          {
            PackedValues = (PackedValues & 0xFFFFFFCF) | (value << 4);
          }
        }
        public UInt32 fDsrSensitivity
        {
          get
          {
            return (PackedValues >> 6) & 0x1; // extract the bits 
          }
          set
          {
            PackedValues = (PackedValues & 0xFFFFFFBF) | (value << 6);
          }
        }
#endregion

        internal short wReserved;		// not currently used Min=(WORD)2 
        internal short XonLim;		// transmit Xon threshold Min=(WORD)10 
        internal short XoffLim;		// transmit Xoff threshold Min=(WORD)10 
        internal Byte ByteSize;		// number of bits/Byte, 4-8 Min=(Byte)5 
        internal Byte Parity;		// 0-4=N,O,E,M,S Min=(Byte)NOPARITY Max=(Byte)SPACEPARITY 
        internal Byte StopBits;		// 0,1,2 = 1, 1.5, 2 Min=(Byte)ONESTOPBIT Max=(Byte)TWOSTOPBITS 
        internal Byte XonChar;		// Rx and Tx Xon character 
        internal Byte XoffChar;		// Rx and Tx Xoff character 
        internal Byte ErrorChar;		// error replacement character 
        internal Byte EofChar;		// end of input character 
        internal Byte EvtChar;		// received event character 
        internal Int16 wReserved1;		// reserved; do not use 
      }


      [DllImport("kernel32.dll")]
      internal static extern bool GetCommState(IntPtr hFile, ref DCB lpDCB);

      [DllImport("kernel32.dll")]
      internal static extern bool SetCommState(IntPtr hFile, [In] ref DCB lpDCB);
      internal struct COMMTIMEOUTS
      {
        internal UInt32 ReadIntervalTimeout;
        internal UInt32 ReadTotalTimeoutMultiplier;
        internal UInt32 ReadTotalTimeoutConstant;
        internal UInt32 WriteTotalTimeoutMultiplier;
        internal UInt32 WriteTotalTimeoutConstant;
      }
      [DllImport("kernel32.dll")]
      internal static extern bool SetCommTimeouts(IntPtr hFile, ref COMMTIMEOUTS lpCommTimeouts);

      [DllImport("kernel32.dll")]
      internal static extern bool Beep(int freq, int duration);


      [DllImport("kernel32.dll", SetLastError = true)]
      internal static extern Int32 FormatMessageA(Int32 dwFlags, ref object lpSource, Int32 dwMessageId, Int32 dwLanguageId, string lpBuffer, Int32 nSize, ref Int32 Arguments);


      [DllImport("kernel32.dll", SetLastError = true)]
      internal static extern IntPtr LocalFree(IntPtr hMem);

      [DllImport("kernel32.dll", SetLastError = true)]
      internal static extern uint FormatMessage(uint dwFlags, IntPtr lpSource,
          uint dwMessageId, uint dwLanguageId, ref IntPtr lpBuffer, uint nSize, IntPtr
          Arguments);

      [DllImport("kernel32.dll")]
      internal static extern bool WriteFile(IntPtr fFile, byte[] lpBuffer,
          uint nNumberOfBytesToWrite, out uint lpNumberOfBytesWritten, IntPtr overlapped);

      [DllImport("kernel32.dll", SetLastError = true)]
      internal static extern bool ReadFile(IntPtr hFile, [Out] byte[] lpBuffer,
          uint nNumberOfBytesToRead, out uint nNumberOfBytesRead, IntPtr
          lpOverlapped);

      [DllImport("kernel32.dll", SetLastError = true)]
      internal static extern bool PurgeComm(IntPtr hFile, uint dwFlags);
    }
    /// <summary>
    /// The form used to marshal progress updates onto its UI thread.
    /// </summary>
    frmMain m;
    public frmMain Main { get { return m; } set { m = value; } }

    /// <summary>
    /// Settings requested by the caller; OpenComms copies them into currentComms only after the
    /// port accepts them.
    /// </summary>
    PribeRa.PribeRaComms m_New = new PribeRa.PribeRaComms();      // Dialog Comms Values

    /// <summary>
    /// Settings last applied successfully; the command byte of every request comes from here, not
    /// from m_New.
    /// </summary>
    PribeRa.PribeRaComms currentComms = new PribeRa.PribeRaComms(); // Cache 

    public PribeRa.PribeRaComms Params { get { return m_New; } set { m_New = value; } }

    /// <summary>
    /// Zero means no port is open; OpenComms changes a failed -1 handle back to zero, so zero is
    /// the only closed marker the methods test.
    /// </summary>
    IntPtr m_hFile = System.IntPtr.Zero;
    /// <summary>
    /// Stays 0 until RetrieveECUInformation parses it from the unit's reply.
    /// </summary>
    ushort rtBaseAddress = 0;
    public DataForwardingManager dataForwardManager;

    /// <summary>
    /// Static, so it is shared by every instance; ReadECUData sets it to 1 at the end of each
    /// download.
    /// </summary>
    static byte UpdateMap_After_Download_For_SelfTune = 0;
    public static byte UpdateMap_After_Download_For_SelfTune_Static { get { return UpdateMap_After_Download_For_SelfTune; } set { UpdateMap_After_Download_For_SelfTune = value; } }
    /// <summary>
    /// Drops a trailing colon and adds the device-namespace prefix unless the name already starts
    /// with a backslash; for example "COM12:" becomes \\.\COM12.
    /// </summary>
    private string AltName(string s)
    {
      string p = s;
      if (s.EndsWith(":"))
      {
        p = s.Substring(0, s.Length - 1);
      }
      if (!p.StartsWith("\\"))
      {
        p = "\\\\.\\" + p;
      }
      return p;
    }

    long m_lasterr = 0;
    string strPingErr = "";
    string strRetries = "";
    public string strReadAreaErr = "";
    /// <summary>
    /// Aborts pending reads and writes and empties both driver queues; returns false without doing
    /// anything when no port is open.
    /// </summary>
    public bool PullChain()
    {
      bool bReturnVal = false;

      if (m_hFile != System.IntPtr.Zero)
      {
        bReturnVal = Win32Com.PurgeComm(m_hFile, Win32Com.PURGE_TXABORT | Win32Com.PURGE_RXABORT | Win32Com.PURGE_TXCLEAR | Win32Com.PURGE_RXCLEAR);
      }

      return bReturnVal;
    }

    /// <summary>
    /// Only Port and Baud are compared when deciding whether to reuse an open handle, so a change
    /// to stop bits, size or parity alone keeps the old port settings.
    /// </summary>
    public bool OpenComms()
    {
      // Check for call to already open connexion 
      m_lasterr = 0;
      if (m_hFile != IntPtr.Zero)
      {
        // Check that open port and parameters  is identical to request 
        if (m_New.Port == currentComms.Port && m_New.Baud == currentComms.Baud)
        {
          return (true);
        }

        Win32Com.CloseHandle(m_hFile);
        m_hFile = System.IntPtr.Zero;
      }

      // Open port
      Win32Com.COMMTIMEOUTS CommTimeouts = new Win32Com.COMMTIMEOUTS();
      Win32Com.DCB dcb = new Win32Com.DCB();

      try
      {
        // Share mode 0 opens the port exclusively; the name is tried as given first.
        m_hFile = Win32Com.CreateFile(m_New.Port, Win32Com.GENERIC_READ | Win32Com.GENERIC_WRITE, 0, IntPtr.Zero, Win32Com.OPEN_EXISTING, 0, IntPtr.Zero);
      }
      catch (EntryPointNotFoundException)
      {
        // No Win32 serial API on this platform (Mono): no port can be found.
        m_lasterr = 2;
        return false;
      }
 
      // A second attempt uses the prefixed device name.
      if (m_hFile == (IntPtr)0 || m_hFile == (IntPtr)(-1))
      {
        m_hFile = Win32Com.CreateFile(AltName(m_New.Port), Win32Com.GENERIC_READ | Win32Com.GENERIC_WRITE, 0, IntPtr.Zero, Win32Com.OPEN_EXISTING, 0, IntPtr.Zero);
      }

      // After the retry, only -1 counts as failure.
      if (m_hFile == (IntPtr)(-1))
      { // Problem opening comm port
        m_hFile = IntPtr.Zero;
        m_lasterr = Convert.ToUInt16(System.Runtime.InteropServices.Marshal.GetLastWin32Error());
        return false;
      }

      // MAXDWORD for the interval timeout, with every other field zero, makes ReadFile return at
      // once with whatever is already buffered, even nothing; this is why ReadData polls in a
      // counted loop.
      CommTimeouts.ReadIntervalTimeout = Win32Com.MAXDWORD;
      if (Win32Com.SetCommTimeouts(m_hFile, ref CommTimeouts) && Win32Com.GetCommState(m_hFile, ref dcb))
      {
        // Only these fields are overwritten; the rest of the DCB keeps the values GetCommState
        // returned.
        dcb.BaudRate = m_New.Baud;
        dcb.StopBits = m_New.Stop;
        dcb.ByteSize = m_New.Size;
        dcb.Parity = m_New.Parity;
        // Handshaking off
        dcb.fOutxCtsFlow = 0;				// CTS output flow control 
        dcb.fOutxDsrFlow = 0;				// DSR output flow control 
        dcb.fDtrControl = 0;				// DTR control 
        dcb.fDsrSensitivity = 0;			// DSR sensitivity 

        if (Win32Com.SetCommState(m_hFile, ref dcb))
        {
          // Updated only after SetCommState succeeds, so currentComms always describes settings
          // the driver accepted.
          currentComms.Params = m_New;
          return true;
        }
        else
        {
          Win32Com.CloseHandle(m_hFile);
          m_hFile = IntPtr.Zero;
          return false;
        }
      }
      else
      {
        // Problem reading CommState or setting CommTimeOuts
        return false;
      }
    }

    /// <summary>
    /// Returns true when nothing was open; the error code is cleared either way.
    /// </summary>
    public bool CloseComms()
    {
      bool bReturnVal = true;
      if (m_hFile != IntPtr.Zero)
      {
        bReturnVal = Win32Com.CloseHandle(m_hFile);
        m_hFile = IntPtr.Zero;
      }
      m_lasterr = 0;
      return bReturnVal;
    }

    /// <summary>
    /// Sends [cmdNegotiate, 0xff, 0x55, 0xAA, code], where code is 1, 2 or 3 for 38400, 57600 or
    /// 115200 and 4 for any other rate, and expects the echo of cmdNegotiate followed by code +
    /// 0x30. For example 57600 expects 0x32 and returns 57600, while 9600 expects 0x34 and returns
    /// 38400. Returns 0 on any failure; the port's own baud rate is not changed here.
    /// </summary>
    public Int32 Negotiate(Int32 br)
    {
      Int32 baudRate = 0;
      Byte[] cmd = new Byte[] { 0, 0xff, 0x55, 0xAA, 4 }; // Default to 38400 which is always supported
      cmd[0] = currentComms.cmdNegotiate;
      switch (br)
      {
        case 38400:
          {
            cmd[4] = 1;
            break;
          }
        case 57600:
          {
            cmd[4] = 2;
            break;
          }
        case 115200:
          {
            cmd[4] = 3;
            break;
          }
      }

      UInt32 num_bytes_sent = 0;
      UInt32 num_bytes_read = 0;
      Byte[] negotiateResponse = new Byte[2];

      ECUDataForwarder.DataStream stream;
      Int64 bytes_transfered = SendData(cmd, out num_bytes_sent, out stream);

      // SendData returns the error code, so 0 here means success, not a byte count.
      if (bytes_transfered == 0 && num_bytes_sent == cmd.Length)
      {
        if (ReadData(ref negotiateResponse, out num_bytes_read, stream) == 0 && num_bytes_read == negotiateResponse.Length)
        {
          if (negotiateResponse[0] == currentComms.cmdNegotiate && negotiateResponse[1] == (cmd[4] + 0x30))
          {
            baudRate = br;
            if (cmd[4] == 4)
            {
              baudRate = 38400;
            }
          }
          else       // Negotiated other than that which we asked for...
          {
            // Clears any unexpected reply bytes so they are not read as the answer to the next
            // command.
            PullChain();
          }
        }
      }
      return baudRate;
    }

    /// <summary>
    /// Frame is [cmdWriteEEPROM, offset high, offset low, length - 1, data...]; data.Length must be
    /// 1 to 256, or Convert.ToByte throws. On a little-endian host, offset 0x0120 is sent as 0x01,
    /// 0x20.
    /// </summary>
    public Int64 SendECUData(UInt16 offset, Byte[] data)
    {
      Int64 bytes_transfered = 0;
      Byte[] cmd = new Byte[4 + data.Length];
      UInt32 num_bytes_sent = 0;

      cmd[0] = (byte)currentComms.cmdWriteEEPROM;

      Byte[] twoOffsetBytes = new Byte[2];
      twoOffsetBytes = BitConverter.GetBytes(offset);
      cmd[1] = twoOffsetBytes[1];
      cmd[2] = twoOffsetBytes[0];
      cmd[3] = Convert.ToByte(data.Length - 1);
      for (Int32 i = 0; i < data.Length; i++)
      {
        cmd[4 + i] = (byte)(Convert.ToByte(data[i]));
      }

      ECUDataForwarder.DataStream stream;
      // Send the command
      bytes_transfered = SendData(cmd, out num_bytes_sent, out stream);
      if (bytes_transfered == 0 && num_bytes_sent == cmd.Length)
      {
        // Wait for ack 
        for (Int32 lTry = 1000; lTry > 0 && num_bytes_sent != 1; lTry--)
        {
          Byte[] chunk = new Byte[1];
          bytes_transfered = ReadData(ref chunk, out num_bytes_sent, stream);
          if ((num_bytes_sent == 1)
              && ((chunk[0] != 0xff)))
          {
            // No ack?
            bytes_transfered = 1; // force return
            break;
          }
        }
        if (num_bytes_sent != 1)
        {
          // No ack arrived within the tries
          bytes_transfered = 1;
        }
      }
      return bytes_transfered;
    }

    /// <summary>
    /// Does nothing when called on the UI thread, because it forwards only when InvokeRequired is
    /// true.
    /// </summary>
    void ShowMapDownloadProgress(int blocks)
    {
      if (Main.InvokeRequired)
        Main.Invoke(new frmMain.ShowMapDownloadProgressDelegate(Main.ShowMapDownloadProgress), new object[] { blocks });
    }

    /// <summary>
    /// Reads mapSize / 32 blocks of 32 bytes, so a remainder below 32 is never requested; for
    /// example, 1024 bytes means blocks at 0x000 through 0x3E0. The loop stops at the first failed
    /// send, read error or short read. total counts the bytes copied, and the returned array keeps
    /// zeros wherever nothing was read.
    /// </summary>
    public Byte[] ReadECUData(UInt32 mapSize, out UInt32 total)
    {
      ShowMapDownloadProgress(0);

      Int64 bytes_transfered = 0;
      UInt32 num_bytes_sent = 0;
      total = 0;
      Byte[] EE_Data = new Byte[mapSize];
      // Read EEPROM in 32 byte chunks
      for (Int32 offset = 0; offset < mapSize / 32 && bytes_transfered == 0; offset++)
      {
        Byte[] Data = new Byte[32];
        Byte[] cmd = new Byte[4];

        cmd[0] = (byte)currentComms.cmdReadEEPROM;

        Byte[] twoOffsetBytes = new Byte[2];
        twoOffsetBytes = BitConverter.GetBytes(offset * 32);
        cmd[1] = twoOffsetBytes[1];
        cmd[2] = twoOffsetBytes[0];
        cmd[3] = Convert.ToByte(32 - 1);

        // Send the command
        ECUDataForwarder.DataStream stream;
        bytes_transfered = SendData(cmd, out num_bytes_sent, out stream);
        if (bytes_transfered == 0 && num_bytes_sent == cmd.Length)
        {
          bytes_transfered = ReadData(ref Data, out num_bytes_sent, stream);
          if (num_bytes_sent != Data.Length)
          {
            break;
          }
          Array.Copy(Data, 0, EE_Data, offset * 32, 32);
          total += 32;
          ShowMapDownloadProgress(32);
        }
      }
      // Set even when the download stopped early.
      UpdateMap_After_Download_For_SelfTune = 1;
      ShowMapDownloadProgress(0);
      return EE_Data;
    }

    /// <summary>
    /// Sends cmdNewData, waits 500 ms and makes one ReadData into a 2048-byte chunk. The result
    /// goes into a 20000-byte array, and total marks how much of it is valid.
    /// </summary>
    public byte[] RetrieveNewData(out uint total)
    {
      UInt32 num_bytes_sent = 0;
      Int32 tries = 200;
      total = 0;
      Byte[] cmd = new Byte[] { (byte)currentComms.cmdNewData };


      Byte[] data = new Byte[20000];

      Byte[] chunk = new Byte[2048];

      ECUDataForwarder.DataStream stream;

      if (SendData(cmd, out num_bytes_sent, out stream) == 0)
      {
        System.Threading.Thread.Sleep(500);
        UInt32 n = 0;
        if (ReadData(ref chunk, out n, stream) == 0 && n != 0)
        {
          Array.Copy(chunk, 0, data, total, n);
          total += n;
        }
        tries--;
      }

      return data;
    }

    public long LastErr
    {
      get { return m_lasterr; }
    }

    public string PingErr
    {
      get { return strPingErr; }
    }

    /// <summary>
    /// Sends cmdPing, waits 100 ms for the reply to arrive, then takes one byte and compares it
    /// with resPing; PingErr records why it failed.
    /// </summary>
    public Boolean Ping()
    {
      Boolean bRes = false;
      UInt32 num_bytes_sent = 0;
      byte[] cmd = new Byte[] { (byte)currentComms.cmdPing };
      ECUDataForwarder.DataStream stream;
      if (SendData(cmd, out num_bytes_sent, out stream) == 0)
      {
        System.Threading.Thread.Sleep(100);
        byte data = 0;
        // bRes holds the read result and is cleared again when the reply byte is wrong.
        if ((bRes = ReadByte(ref data, stream)) == true)
        {
          if (data == currentComms.resPing)
          {
            bRes = true;
            strPingErr = "";
          }
          else
          {
            bRes = false;
            strPingErr = "Bad Ping Response " + data.ToString();
          }
        }
        else
        {
          strPingErr = "Read Byte Failed";
        }
      }
      return bRes;
    }

    /// <summary>
    /// Makes one non-blocking ReadFile with no retries, so a reply that is not yet buffered counts
    /// as failure; m_lasterr is left unchanged.
    /// </summary>
    public bool ReadByte(ref Byte data, ECUDataForwarder.DataStream stream)
    {
      Boolean bRes = false;
      UInt32 num_bytes_read = 0;
      Byte[] chunk = new Byte[1]; // single byte array
      if (Win32Com.ReadFile(m_hFile, chunk, Convert.ToUInt16(chunk.Length), out num_bytes_read, System.IntPtr.Zero) == true && num_bytes_read == 1)
      {
        bRes = true;
        data = chunk[0];
        if (stream != null)
        {
          stream.responseBody = chunk;
          dataForwardManager.ProcessStream(stream);
        }
      }
      return bRes;
    }

    public string Retries
    {
      get { return strRetries; }
    }

    public void Beep(Int32 freq, Int32 duration)
    {
      Win32Com.Beep(freq, duration);
    }


    /// <summary>
    /// Polls until data is full or 250000 passes are used. Each pass asks only for the bytes still
    /// missing; for example, after 10 of 32 bytes the next read requests 22 and copies them into
    /// data[10..]. The return value is m_lasterr, which only OpenComms and CloseComms clear, so
    /// after any error every later SendData or ReadData reports nonzero until the port is reopened.
    /// </summary>
    public long ReadData(ref Byte[] data, out UInt32 total, ECUDataForwarder.DataStream forwardingStream)
    {

      Int32 cnt = 250000;
      total = 0;
      UInt32 num_bytes_read = 0;
      // chunk has the full buffer length, but each read asks only for the data.Length - total
      // bytes that remain.
      Byte[] chunk = new Byte[data.Length]; // A place to read into
      // Each pass reads up to the remaining space; 250000 passes bound the wait when the unit
      // sends nothing.
      while (cnt > 0 && total < data.Length)
      {
        if (Win32Com.ReadFile(m_hFile, chunk, Convert.ToUInt16(data.Length - total), out num_bytes_read, System.IntPtr.Zero) == false)
        {
          m_lasterr = Convert.ToUInt16(System.Runtime.InteropServices.Marshal.GetLastWin32Error());
          break;
        }
        Array.Copy(chunk, 0, data, total, num_bytes_read);
        total += num_bytes_read;
        cnt--;
      }
      // Forwarded only when the whole buffer was filled.
      if (total >= data.Length && forwardingStream != null)
      {
        forwardingStream.responseBody = data;
        dataForwardManager.ProcessStream(forwardingStream);
      }
      // Records the passes left, not the passes used; "249990" means 10 passes were needed.
      strRetries = "ReadData Retries = " + cnt.ToString();
      return m_lasterr;
    }

    /// <summary>
    /// The forwarding stream is created before the write, so a null dataForwardManager throws even
    /// when the port is closed.
    /// </summary>
    public Int64 SendData(byte[] data, out UInt32 sent, out ECUDataForwarder.DataStream stream)
    {
      stream = dataForwardManager.CreateStream(data);
      try
      {
        if (Win32Com.WriteFile(m_hFile, data, (uint)data.Length, out sent, System.IntPtr.Zero) == false)
        {
          m_lasterr = Convert.ToUInt16(System.Runtime.InteropServices.Marshal.GetLastWin32Error());
        }
      }
      catch (EntryPointNotFoundException)
      {
        // No Win32 serial API on this platform (Mono): the write fails as on an invalid handle.
        sent = 0;
        m_lasterr = 6;
      }
      return m_lasterr;
    }

    /// <summary>
    /// Address is rtBaseAddress + offset wrapped to 16 bits and sent high byte first; for example,
    /// base 0x1000 with offset 0x20 sends 0x10, 0x20. length must be 1 to 256, and the 15 ms pause
    /// gives the reply time to arrive.
    /// </summary>
    public Boolean ReadAbsolute(UInt16 offset, UInt16 length, out Byte[] chunk)
    {
      Boolean bRes = false;
      UInt32 num_bytes_sent = 0;
      chunk = new Byte[length];

      Byte[] cmd = new Byte[4];


      cmd[0] = (byte)currentComms.cmdReadRAM;

      Byte[] twoOffsetBytes = new Byte[2];
      twoOffsetBytes = BitConverter.GetBytes((ushort)(rtBaseAddress + offset));
      cmd[1] = twoOffsetBytes[1];
      cmd[2] = twoOffsetBytes[0];
      cmd[3] = Convert.ToByte(length - 1);
      ECUDataForwarder.DataStream stream;
      // Send the command
      Int64 bytes_transfered = SendData(cmd, out num_bytes_sent, out stream);
      if (bytes_transfered == 0 && num_bytes_sent == cmd.Length)
      {
        System.Threading.Thread.Sleep(15);
        bytes_transfered = ReadData(ref chunk, out num_bytes_sent, stream);
        if (num_bytes_sent == chunk.Length && bytes_transfered == 0)
        {
          strReadAreaErr = "ReadData OK. Retries = " + this.Retries;
          bRes = true;
        }
        if (bRes == false)
        {
          strReadAreaErr = "num_bytes from ReadData was " + num_bytes_sent.ToString() + ". Should have been " + chunk.Length.ToString() + " " + this.Retries;
        }
      }
      else
      {
        strReadAreaErr = "SendData Failed!!!!";
      }
      return bRes;
    }

    ushort rpmVal;
    byte loadVal;
    int numEmulatedSamples;
    /// <summary>
    /// Builds a fake 32-byte sample without touching the port: rpmVal big-endian in bytes 0 and 1,
    /// loadVal in byte 2, and zeros elsewhere. Load rises by 5 on every 20th call, reaches 100 at
    /// call 380, and on call 400 goes to 105 and is reset to 0. The 50 ms sleep stands in for link
    /// latency.
    /// </summary>
    public bool EmulateArea(out byte[] chunk)
    {
      chunk = new Byte[32];

      if (numEmulatedSamples % 20 == 0)
      {
        loadVal += 5;
      }

      if (loadVal > 100)
      {
        loadVal = 0;
      }

      numEmulatedSamples++;

      Byte[] tmpRpm = BitConverter.GetBytes(rpmVal);
      Byte[] tmpLoad = BitConverter.GetBytes(loadVal);

      chunk[0] = tmpRpm[1];
      chunk[1] = tmpRpm[0];
      chunk[2] = loadVal;
      System.Threading.Thread.Sleep(50);
      return true;
    }

    /// <summary>
    /// Area n is the 32-byte block at rtBaseAddress + n * 32; for example, area 3 with base 0x1000
    /// is read from 0x1060.
    /// </summary>
    public Boolean ReadArea(byte areaNum, out Byte[] chunk)
    {
      Boolean bRes = false;
      UInt32 num_bytes_sent = 0;
      chunk = new Byte[32];

      Byte[] cmd = new Byte[4];

      cmd[0] = (byte)currentComms.cmdReadRAM;

      Byte[] twoOffsetBytes = new Byte[2];
      twoOffsetBytes = BitConverter.GetBytes((ushort)(rtBaseAddress + areaNum * 32));
      cmd[1] = twoOffsetBytes[1];
      cmd[2] = twoOffsetBytes[0];
      cmd[3] = Convert.ToByte(32 - 1);
      ECUDataForwarder.DataStream stream;
      // Send the command
      Int64 bytes_transfered = SendData(cmd, out num_bytes_sent, out stream);
      if (bytes_transfered == 0 && num_bytes_sent == cmd.Length)
      {
        System.Threading.Thread.Sleep(15);
        bytes_transfered = ReadData(ref chunk, out num_bytes_sent, stream);
        if (num_bytes_sent == chunk.Length && bytes_transfered == 0)
        {
          strReadAreaErr = "ReadData OK. Retries = " + this.Retries;
          bRes = true;
        }
        if (bRes == false)
        {
          strReadAreaErr = "num_bytes from ReadData was " + num_bytes_sent.ToString() + ". Should have been " + chunk.Length.ToString() + " " + this.Retries;
        }
      }
      else
      {
        strReadAreaErr = "SendData Failed!!!!";
      }
      return bRes;
    }


    /// <summary>
    /// The reply is read into 256 bytes: byte 0 and byte 1 form the version in hex, bytes 2 and 3
    /// give the RAM base address high byte first, and any remaining bytes are ASCII text. For
    /// example 0x02, 0x0A, 0x10, 0x00 gives "2.0a" and base 0x1000. Each ref string is left
    /// unchanged when too few bytes arrive to fill it.
    /// </summary>
    public bool RetrieveECUInformation(ref string ecuVersion, ref string ecuText)
    {
      UInt32 num_bytes_sent = 0;
      UInt32 num_bytes_read = 0;
      Byte[] cmd = new Byte[] { (byte)currentComms.cmdInfo };
      Byte[] ecu_info = new Byte[256];
      string strAddr = "";
      Boolean bRes = false;

      ECUDataForwarder.DataStream stream;

      if (SendData(cmd, out num_bytes_sent, out stream) == 0)
      {
        System.Threading.Thread.Sleep(25);
        if (ReadData(ref ecu_info, out num_bytes_read, stream) == 0)
        {
          if (num_bytes_read > 3)
          {
            ecuVersion = string.Format("{0:x1}", ecu_info[0]) + "." + string.Format("{0:x2}", ecu_info[1]);
            strAddr = string.Format("{0:x2}", ecu_info[2]) + string.Format("{0:x2}", ecu_info[3]);
            // Formatting the two bytes as hex and parsing them back yields (ecu_info[2] << 8) |
            // ecu_info[3].
            rtBaseAddress = Convert.ToUInt16(strAddr, 16);
            bRes = true;
          }
          if (num_bytes_read > 4)
          {
            Byte[] actualText = new Byte[num_bytes_read - 4];
            Array.Copy(ecu_info, 4, actualText, 0, num_bytes_read - 4);
            System.Text.Encoding enc = System.Text.Encoding.ASCII;
            ecuText = enc.GetString(actualText);
            bRes = true;
          }
        }
      }




      return bRes;
    }


  }



}
