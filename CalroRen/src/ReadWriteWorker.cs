/*
 * Runs one background thread that drives an ECU link, either a serial link through IxtaRioComms or
 * an emulator reached over .NET remoting, as a state machine held in cs. Other threads steer it
 * only by writing that state through Online, CommParams, OnHaltRuntime, OnLoadNotify and Stop.
 * MainReadWrite reacts to the state on every pass. It connects, checks the ECU version against the
 * expected file version, steps the baud rate up, downloads the map and then polls runtime data.
 * Map edits come in through AddToQueue and are written out in ReadRuntime, GoingOffline and
 * HaltRuntime. Results reach the forms through BeginInvoke or Invoke wrappers, so SetEvent, Main
 * and ControlViewForm must be set before Start.
 */
using System;
using System.Threading;
using System.Collections;
using System.ComponentModel;
using System.Globalization;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Http;

using PribeRa;
using WolfECUEmulator;


namespace CalroRen
{
	public class ReadWriteWorker
	{
		private static Stack s = new Stack();
		/// <summary>
		/// AddToQueue places each new edit at the bottom, so edits are written in the order they
		/// were queued. If two edits cover the same offset, the newer one is written last and stays
		/// on the unit.
		/// </summary>
		private Stack todoStack = Stack.Synchronized(s);
		/// <summary>
		/// This list is static and shared like s, but the ABSList setter replaces absList with
		/// whatever list it is given, and that list is not wrapped.
		/// </summary>
		private static ArrayList ara = new ArrayList();
		private ArrayList absList = ArrayList.Synchronized(ara);
		private Thread thrdReadWrite;
		/// <summary>
		/// The volatile fields are written by UI-side callers and read by the worker thread on
		/// every pass.
		/// </summary>
		private volatile bool bRunning;
		private volatile bool connectedButOffline;
		/// <summary>
		/// The number of runtime areas; the non-batch read cycles which through 1 to ra-1.
		/// </summary>
		private volatile ushort ra;
		private volatile PribeRaFile.FileVersion fv;
		private volatile bool emulation;
		private frmMain m;
		private frmControlView fcv;
		private WolfGrid wolfGrid;
		private volatile ReadWriteWorker.ConnectionState cs;
		private bool RequestLoad;
		/// <summary>
		/// The loop blocks on this event at the top of every pass, so resetting it pauses the
		/// worker.
		/// </summary>
		private ManualResetEvent playbackDone;
		/// <summary>
		/// Set to 1 on each Disconnected pass; nothing in this class sets it back to 0.
		/// </summary>
		private static byte CommsDisabled_Indicator = 0;
		/// <summary>
		/// Set to 1 when a ping first succeeds in Disconnected; nothing here clears it.
		/// </summary>
		private static byte First_Time_Online = 0;
		public DataForwardingManager dataForwardManager ;
		private IxtaRioComms wolfComms = new IxtaRioComms();
		private PribeRaComms newCommParams = new PribeRaComms();
		private ArrayList rtdList = null;
		/// <summary>
		/// Holds 65536 bytes, enough for the largest (V5) map read; MAP hands out this same array.
		/// </summary>
		private byte[] mainMap = new byte[65536];
		public delegate void remainingWrites(int remaining);
		/// <summary>
		/// Called on the worker thread after each edit is popped, with the number of edits still
		/// queued.
		/// </summary>
		private remainingWrites ag ;

		private enum ConnectionState
		{
			/// <summary>
			/// As the first member it is cs's default value, so a new worker starts out waiting for
			/// comm params.
			/// </summary>
			WaitForParams = 0,
			Disconnected = 1,
			Online = 2,
			Offline = 3,
			HaltRuntime = 4,
			UnhaltRuntime = 5,
			ReadRuntime = 6,
			GoingOffline = 7,
			NewParams = 8,
			DisableComms = 9,
			Shutdown = 10
		}

		public ArrayList ABSList
		{
			set { absList = value; }
		}

		/// <summary>
		/// The add and remove accessors update ag without a lock. Each one reads ag, builds the
		/// combined or reduced delegate, and stores it with CompareExchange only if ag still holds
		/// the value that was read. If another thread changed ag in between, it tries again.
		/// </summary>
		public event remainingWrites RemainingWrites
		{
			add
			{
				remainingWrites original, current, combined;

				do 
				{
					original = ag;
					combined = (remainingWrites)Delegate.Combine(original, value);
					current = Interlocked.CompareExchange(ref ag, combined, original);
				} while (current != original);
			}

			remove
			{
				remainingWrites original, current, subtracted;

				do 
				{
					original = ag;
					subtracted = (remainingWrites)Delegate.Remove(original, value);
					current = Interlocked.CompareExchange(ref ag, subtracted, original);
				} while (current != original);
			}
		}

		public static byte CommsDisabled_Indicator_Static
		{
			get { return CommsDisabled_Indicator; }
			set {	CommsDisabled_Indicator = value;}
		}

		public static byte First_Time_Online_Static
		{
			get { return First_Time_Online; }
			set {	First_Time_Online = value;}
		}

		public ArrayList RTDList
		{
			set { rtdList = value; }
		}

		public IxtaRioComms w3DComms
		{
			get { return wolfComms; }
		}

		public bool ConnectedButOffline
		{
			get { return connectedButOffline; }
		}

		public ushort ReadAreas
		{
			get { return ra; }
			set { ra = value; }
		}

		public PribeRaFile.FileVersion Version5
		{
			get { return fv; }
			set { fv = value; }
		}

		public bool Emulation
		{
			set { emulation = value; }
		}

		/// <summary>
		/// Some states write cs directly instead of going through this property; both have the same
		/// effect.
		/// </summary>
		private ReadWriteWorker.ConnectionState cState
		{
			get
			{
				return cs;
			}

			set
			{
				cs = value;
			}
		}

		/// <summary>
		/// The link gets the forwarding manager before the thread starts, so the loop never sees it
		/// unset. The thread runs at Highest priority and in the caller's culture. The handler for
		/// WolfGrid's static event is attached after the thread starts, so edits are queued only
		/// from then on.
		/// </summary>
		public void Start(CultureInfo ci)
		{
			wolfComms.dataForwardManager = dataForwardManager;
			bRunning = true;
			thrdReadWrite = new Thread(new ThreadStart(MainReadWrite));
			thrdReadWrite.CurrentCulture = ci;
			thrdReadWrite.Name = "Read Write Worker";
			thrdReadWrite.Priority = ThreadPriority.Highest;
			thrdReadWrite.Start();

			WolfGrid.OnAddToQueue += new WolfGrid.addToQueue(AddToQueue);
		}

		public ThreadPriority Priority
		{
			set { thrdReadWrite.Priority= value; }
		}

		public frmMain Main
		{
			set { m = value; }
			get
			{
				return m;
			}
		}

		public frmControlView ControlViewForm
		{
			set { fcv = value; }
			get
			{
				return fcv;
			}
		}

		/// <summary>
		/// The loop sees bRunning only between passes, so the thread finishes its current pass (or
		/// its wait on playbackDone) and then runs its closing PullChain and CloseComms.
		/// </summary>
		public void Stop()
		{
			bRunning = false;
			wolfComms.CloseComms();
			cState = ConnectionState.Shutdown;
		}

		public bool IsAlive()
		{
			return (thrdReadWrite != null) && thrdReadWrite.IsAlive;
		}

		/// <summary>
		/// The rebuild keeps the oldest edit on top. ToArray lists items top first, so with E1 on
		/// top and E2 below, adding E3 pushes E3, then E2, then E1, and Pop returns E1, E2, E3.
		/// Locking SyncRoot keeps the synchronized wrapper's own Pop and Count from running in the
		/// middle of the rebuild.
		/// </summary>
		public void AddToQueue(ushort offset, byte[] data)
		{
			ECUUpdate ecu = new ECUUpdate(offset, data);
			lock (todoStack.SyncRoot)
			{
				object[] pending = todoStack.ToArray();
				todoStack.Clear();
				todoStack.Push(ecu);
				for (int i = pending.Length - 1; i >= 0; i--)
					todoStack.Push(pending[i]);
			}
		}

		/// <summary>
		/// Setting true moves to Online only if the state is not Disconnected, which keeps the
		/// connect step from being skipped. Setting false always starts the flush in GoingOffline.
		/// </summary>
		public bool Online
		{
			set
			{
				if (value)
				{
					if (cState != ConnectionState.Disconnected)
						cState = ConnectionState.Online;
				}
				else
					cState = ConnectionState.GoingOffline;
			}
		}

		/// <summary>
		/// Acts as a toggle: in ReadRuntime it halts, and in every other state, Offline included,
		/// it moves to UnhaltRuntime, which pings and resumes.
		/// </summary>
		public void OnHaltRuntime()
		{
			if (cState == ConnectionState.ReadRuntime)
				cState = ConnectionState.HaltRuntime;
			else
				cState = ConnectionState.UnhaltRuntime;
		}

		/// <summary>
		/// RequestLoad makes the next Online pass download the map even when AutoLoad is off. It is
		/// cleared only after a full-length read.
		/// </summary>
		public void OnLoadNotify()
		{
			cState = ConnectionState.Online;
			RequestLoad = true;
		}

		/// <summary>
		/// Disabling comms closes the port at once and parks the loop in DisableComms. Any other
		/// params are picked up by the loop in NewParams.
		/// </summary>
		public PribeRaComms CommParams
		{
			set { newCommParams = value;
				if (newCommParams.DisableComms)
				{
					wolfComms.CloseComms();
					cState = ConnectionState.DisableComms;
				}
				else
					cState = ConnectionState.NewParams;
			}
		}

		public void SetEvent(ManualResetEvent evt) { playbackDone = evt; }

		/// <summary>
		/// This wrapper checks Created; the others post only when InvokeRequired is true and
		/// otherwise drop the call rather than run it on this thread.
		/// </summary>
		private void SendOnlineStatetoUI(bool bOnline)
		{
			if (Main.Created)
				Main.BeginInvoke(new frmMain.OnlineStatusDelegate(Main.OnlineStatus), new object[] {bOnline});
		}

		private void SendUIMessage(string s, bool b)
		{
			if (Main.InvokeRequired)
				Main.BeginInvoke(new frmMain.OnUIMsgDelegate(Main.OnUIMsg), new object[] {s, b});
		}

		private void MessageAndTerminate(string s)
		{
			if (Main.InvokeRequired)
				Main.BeginInvoke(new frmMain.MessageAndTerminateDelegate(Main.MessageAndTerminate), new object[] {s});
		}

		private void EnableExit(bool bEnable)
		{
			if (Main.InvokeRequired)
				Main.BeginInvoke(new frmMain.EnableExitDelegate(Main.EnableExit), new object[] { bEnable });
		}

		private void SendRTD(RuntimeDataReadState rtdr, bool uiRefresh)
		{
			if (Main.InvokeRequired)
				Main.BeginInvoke(new frmMain.IncomingRTDSampleDelegate(Main.IncomingRTDSample), new object[] { rtdr, uiRefresh });
		}

		private void SendNewDataItems(IxtaRioCommsNewData ndi, NewDataType ndt)
		{
			if (ControlViewForm.InvokeRequired)
				ControlViewForm.BeginInvoke(new frmControlView.AddItemsToTreeDelegate(ControlViewForm.AddItemsToTree), new object[] {ndi, ndt});
		}

		/// <summary>
		/// Uses Invoke, not BeginInvoke, so the worker waits until the form has finished with the
		/// map before it goes on.
		/// </summary>
		private void UpdateMainMap(byte[] newMap)
		{
			if (Main.InvokeRequired)
				Main.Invoke(new frmMain.UpdateMainMapDelegate(Main.UpdateMainMap), new object[] {newMap, true});
		}

		private void ECUFound(bool bShow)
		{
			if (Main.InvokeRequired)
				Main.BeginInvoke(new frmMain.ShowECUFoundDelegate(Main.ShowECUFound), new object[] {bShow});
		}

		/// <summary>
		/// Synchronous for the same reason, so the simulated progress advances in step with the UI.
		/// </summary>
		private void ShowEmuMapDownloadProgress(int blocks)
		{
			if (Main.InvokeRequired)
				Main.Invoke(new frmMain.ShowMapDownloadProgressDelegate(Main.ShowMapDownloadProgress), new object[] {blocks});
		}

		/// <summary>
		/// Returns the negotiated rate only if the port reopens at that rate and answers a ping;
		/// otherwise it returns 0.
		/// </summary>
		private int SetBaudRate(int baudRate)
		{
			bool matched = false;

			int br = wolfComms.Negotiate(baudRate);
			if (br != 0)
			{
				wolfComms.CloseComms();
				wolfComms.Params.Baud = br;
				if (wolfComms.OpenComms())
				{
					wolfComms.PullChain();
					matched = wolfComms.Ping();
				}
			}
			
			if (!matched)
				br = 0;
			
			return br;
		}

		public byte[] MAP
		{
			get
			{
				return mainMap; 
			}
		}

		/// <summary>
		/// While One_Time_Static is 1, DataCheck runs on each Disconnected pass. When this counter
		/// is already above 0, the flag is cleared, so starting from 0 the check runs on two
		/// passes.
		/// </summary>
		public static int Counter_To_highlight = 0;

		private void OnSelfTuningTrim()
		{
			WolfTreeNode wtn = ControlViewForm.SelectMainMap();
			if (wtn == null)
				return;

			AdjustableDataItem ad = wtn.FirstAdjustable;
			byte[] temp = new byte[ad.ECUDataType.BytesNeeded];

			for ( int i = 0; i < ad.yAxis.Count; i++ )
			{
				for ( int j = 0; j < ad.xAxis.Count; j++ )
				{
					int offset = wolfGrid.getOffset(ad,i,j);
					temp[0] = MAP[offset+1];
					temp[1] = MAP[offset];

					ushort val = BitConverter.ToUInt16(temp, 0);

					double limit = 8191.0;
					double hRes = 1.0;

					ushort newVal = 0;
					if ( ((double)val + hRes) > limit )
					{
						newVal = 0;
					}
					else
					{
						newVal = 0;
					}

					temp = BitConverter.GetBytes(newVal);
					MAP[offset]   = temp[1];
					MAP[offset+1] = temp[0];
				}
			}

			UpdateMainMap(MAP);
		}
		public void MainReadWrite()
		{
			// bFirstTime, Start and End time the gap between runtime-read recoveries, which is
			// used to decide on a baud step-down.
			bool bFirstTime = true;
			// bFirstBatch alternates the real-ECU passes between reading area 0 with the absolute
			// items and reading the next numbered area.
			bool bFirstBatch = true;
			TimeSpan Start = new TimeSpan(DateTime.Now.Ticks);
			TimeSpan End = new TimeSpan(DateTime.Now.Ticks);
			bool bFixedRates = false;
			byte which = 1;
			// Used when UI displays a rotating chart
			char[] ds = new char[4] {'-', '\\', '|', '/'};
			int dsi = 0;
			int j=0;

			// The current baud rate. NewParams sets it, and the step-up and step-down logic
			// changes it.
			int br = 0;

			IWolfECUEmulator emu = null;
				
			while (bRunning)
			{
				playbackDone.WaitOne();

				switch (cState)
				{
					case ConnectionState.DisableComms:
						Thread.Sleep(500);
						break;

					// Real hardware keeps waiting here until CommParams moves the state on. The
					// emulator needs no port params, so it goes straight to Disconnected.
					case ConnectionState.WaitForParams:
						if (!emulation)
						{
							SendUIMessage("Waiting Comm Params", true);

							Thread.Sleep(500);
							Main.BeginInvoke(new frmMain.RuntimeDataFlagDelegate(Main.RuntimeDataFlag), new object[] {false});
						}
						else
						{
							cState = ConnectionState.Disconnected;
							Thread.Sleep(500);
						}

						break;

					case ConnectionState.NewParams:
						wolfComms.Main = Main;
						SendUIMessage("Rx Comm Params", true);
						wolfComms.Params = newCommParams;

						// Remembers the requested rate so the Online step-up logic knows where it
						// is starting from.
						br = newCommParams.Baud;
						cState = ConnectionState.Disconnected;
						break;

					case ConnectionState.Disconnected:
						CommsDisabled_Indicator = 1;
						bool bPong = false;
						SendUIMessage("Disconnected", true);

						if (frmMain.One_Time_Static == 1)
						{

							ControlViewForm.DataCheck(mainMap);
							
							if (Counter_To_highlight > 0)
							{
								frmMain.One_Time_Static = 0;
							}
							Counter_To_highlight ++;
						}
			
						if (!emulation)
						{
							if (wolfComms.OpenComms())
							{
								wolfComms.PullChain();
								bPong = wolfComms.Ping();
							}
						}
						else
						{
							if (emu == null)
							{
								
								// Port 0 lets the runtime pick a free client port. The emulator
								// proxy is created only once; each pass pings it, so an emulator
								// started later is still found.
								HttpChannel ch = new HttpChannel(0);
								ChannelServices.RegisterChannel(ch);

								MarshalByRefObject rm = (MarshalByRefObject)RemotingServices.Connect(typeof(IWolfECUEmulator),"http://localhost:65100/foyoec");
								emu = rm as IWolfECUEmulator;
							}
							if (emu != null)
							{
								try
								{
									emu.SetRTDList(rtdList);
									bPong = emu.Ping();
								}
								catch
								{
								}
							}

						}

						if (bPong)
						{
							ECUFound(true);
							cState = ConnectionState.Online;
							First_Time_Online = 1;
						}
						else
						{
							// A nonzero LastErr means the port itself failed, so the Win32 message
							// is shown (codes 2 and 5 get port-specific text) and the loop waits
							// for new params. A plain missing pong leaves the state Disconnected
							// and retries after 500 ms.
							long errStatus = wolfComms.LastErr;
							if (errStatus != 0)
							{
								string s = new Win32Exception((int)errStatus).Message;
								switch (errStatus)
								{
									case 2:
										s = newCommParams.Port + " Cannot be found, please choose a valid COM port to begin.";
										break;
									case 5:
										s = newCommParams.Port + " Already in use.";
										break;
								}
								SendUIMessage(s, false);
								cState = ConnectionState.WaitForParams;
							}
							Thread.Sleep(500);
						}

						SendOnlineStatetoUI(bPong);
						break;

					case ConnectionState.Online:
						SendUIMessage("Online", true);

						uint len = 0;
						SendUIMessage("Getting ECU Info", true);

						string ecuName = "";
						string ecuVersion = "";

						bool ok = false;
						if (!emulation)
							ok = wolfComms.RetrieveECUInformation(ref ecuVersion, ref ecuName);
						else
							ok = emu.RetrieveECUInformation(ref ecuVersion, ref ecuName );

						if (!ok)
						{
							SendUIMessage("Getting Info Failed", true);
							// Writes cs directly; the break leaves the switch, and the next pass
							// reconnects.
							cs = ConnectionState.Disconnected;
							break;
						}

						// Parsing uses the invariant culture, so a version such as "5.0" parses the
						// same under any thread culture.
						double dv = double.Parse(ecuVersion, CultureInfo.InvariantCulture);
						// The ECU must match the loaded file: a V5 file needs version 5.0 or
						// later, and any other file needs a version below 5.0. For example, "4.2"
						// with a V5 file ends the application. The break only leaves the switch,
						// and clearing bRunning ends the loop.
						if ((fv == PribeRaFile.FileVersion.V5) && (dv < 5.0))
						{
							string s = "A Version 5 ECU was expected but Version " + dv.ToString() + " was found. Application will terminate";
							MessageAndTerminate(s);
							bRunning = false;
							break;
						}

						if ((fv != PribeRaFile.FileVersion.V5) && (dv >= 5.0))
						{
							string s = "A Version 4 ECU was expected but Version " + dv.ToString() + " was found. Application will terminate";
							MessageAndTerminate(s);
							bRunning = false;
							break;
						}

						SendUIMessage("Sending Version Info...", true);
						// The ECU counts as supporting fixed rates if it accepts a 38400
						// negotiation.
						bFixedRates = wolfComms.Negotiate(38400) == 38400;

						Main.BeginInvoke(new frmMain.UpdateVersionStringDelegate(Main.UpdateVersionString), 
										 new object[] {ecuVersion, ecuName, bFixedRates});

						// Steps up at most one rate per connection: 38400 to 57600, or 57600 to
						// 115200. A rate not in the switch is kept and the port reopens at it. On
						// a failed step, continue skips the rest of this pass with the state still
						// Online, so the next pass repeats the Online work.
						if (bFixedRates && !newCommParams.Fixed && (br != 115200))
						{
							switch (br)
							{
								case 38400:
									br = wolfComms.Negotiate(57600);
									if (br == 0)
									{
										// 38400 but no 57600, so reconnect at fixed rate
										wolfComms.CloseComms();
										Main.BeginInvoke(new frmMain.ResetToFixedDelegate(Main.ResetToFixed), new object[] {57600});
										continue;
									}
									break;

								case 57600:
									br = wolfComms.Negotiate(115200);
									if (br == 0)
									{
										// 57600 but no 115200, so reconnect at fixed rate
										wolfComms.CloseComms();
										Main.BeginInvoke(new frmMain.ResetToFixedDelegate(Main.ResetToFixed), new object[] {57600});
										continue;
									}
									break;
							}

							wolfComms.CloseComms();
							wolfComms.Params.Baud = br;
							// Only a port that reopens is pinged; a failed ping sends the loop
							// back to Disconnected.
							if (wolfComms.OpenComms())
							{
								wolfComms.PullChain();
								if (!wolfComms.Ping())
								{
									cState = ConnectionState.Disconnected;
									continue;
								}
							}

							Main.BeginInvoke(new frmMain.UpdateAutoBaudDelegate(Main.UpdateAutoBaud), new object[] {br});
						}

						// The versions are compared as strings, not numbers, so for example PC
						// "5.0" against ECU "5.1" fetches new data.
						if (string.Compare(w3DComms.Params.PCVersion, ecuVersion) < 0)
						{
							SendUIMessage("Getting New Data", true);
							byte[] data = null;
							if (!emulation)
								data = wolfComms.RetrieveNewData(out len);
							else
								data = emu.RetrieveNewData(out len);

							if ((data != null) && (data.Length > 0))
							{
								// Only the first len bytes of the returned buffer are valid, so
								// the data is trimmed before parsing.
								byte[] trim = new byte[len];
								Array.Copy(data, 0, trim, 0, len);

								IxtaRioCommsNewData nd = new IxtaRioCommsNewData(trim, ecuVersion);
								// 251 data takes precedence over 250, and known items are sent in
								// either case.
								if (nd.Has251)
									SendNewDataItems(nd, NewDataType.NDT251);
								else if (nd.Has250)
									SendNewDataItems(nd, NewDataType.NDT250);

								bool bUnk = nd.HasUnknown;

								if (nd.HasKnown)
									SendNewDataItems(nd, NewDataType.NDTKNOWN);
							}
						}

						ECUFound(false);
						if (newCommParams.AutoLoad || RequestLoad)
						{
							// A V5 map is 65536 bytes and any other is 16384. In emulation the
							// progress is simulated with bytesToRead/32 steps of 32 blocks, so
							// 16384 bytes gives 512 steps of 10 ms each.
							uint bytesToRead = 16384;
							if (fv == PribeRaFile.FileVersion.V5)
								bytesToRead = 65536;  
							

							SendUIMessage("Downloading Map", true);

							EnableExit(false);

							byte[] data = null;
							if (!emulation)
								data = wolfComms.ReadECUData(bytesToRead, out len);
							else
							{
								data = emu.ReadECUData(bytesToRead, out len);
								ShowEmuMapDownloadProgress(0);
								for (int i = 0; i < (bytesToRead/32); i++)
								{
									ShowEmuMapDownloadProgress(32);
									Thread.Sleep(10);
								}
								ShowEmuMapDownloadProgress(0);
							}

							// Only a read of exactly the requested length counts. A short read
							// reports the break, closes the port and goes back to Disconnected.
							if (len == bytesToRead)
							{
								cState = ConnectionState.ReadRuntime;
								UpdateMainMap(data);

								Thread.Sleep(500);
								RequestLoad = false;
								connectedButOffline = false;
							}
							else
							{
								SendUIMessage("Communications between the ECU and PC was interrupted while the data was loading from the ECU to the PC.  Check the physical connection between your PC and ECU, and ensure that the ECU is powered up.", false);
								connectedButOffline = false;
								cState = ReadWriteWorker.ConnectionState.Disconnected;
								wolfComms.CloseComms();
							}

							EnableExit(true);
						}
						else
						{
							cState = ConnectionState.ReadRuntime;
							connectedButOffline = false;
							Thread.Sleep(500);
						}

						break;

					case ConnectionState.ReadRuntime:
						if (!bRunning)
							break;

						// The status text changes only every 10th pass, cycling through the four
						// spinner characters.
						if ((j++%10) == 0)
						{
						// Rotating chart
							SendUIMessage("RTD " + ds[dsi++], true);
							if (dsi > ds.Length-1)
								dsi = 0;
						}

						// Queued edits are written before any runtime read. A failed send drops
						// the rest of the queue and disconnects.
						while (todoStack.Count > 0)
						{
							ECUUpdate ecu = (ECUUpdate)todoStack.Pop();
							ag(todoStack.Count);

							long sentBytes = 0;
							if (!emulation)
								sentBytes = wolfComms.SendECUData(ecu.Offset, ecu.Data);
							else
								sentBytes = emu.SendECUData(ecu.Offset, ecu.Data);
							if (sentBytes != 0)
							{
								SendUIMessage("Communications to the ECU was interrupted while Map was being updated.", false);
								Thread.Sleep(1000);
								todoStack.Clear();
								cState = ConnectionState.Disconnected;
							}
						}

						if (cState == ConnectionState.Disconnected)
							break;

						ok = false;
						// Emulation always takes this branch. ok ends up holding the result of the
						// last absolute read, or the area 0 result when absList is empty.
						if (bFirstBatch || emulation)
						{
							byte[] data=null, data2=null;
							bFirstBatch = false;

							if (!emulation)
								ok = wolfComms.ReadArea(0, out data);
							else
							{
								try
								{
									ok = emu.ReadArea(0, out data);
								}
								catch
								{
								}
							}

							if (ok)
							{
								RuntimeDataReadState rtsr = new RuntimeDataReadState(0, data);
								SendRTD(rtsr, true);
							}

							{
								foreach (RuntimeDataItem rdi in absList)
								{
									if (!emulation)
										ok = wolfComms.ReadAbsolute(rdi.ZeroBasedOffset, rdi.Size, out data2);
									else
										ok = emu.ReadAbsolute(rdi.ZeroBasedOffset, rdi.Size, out data2);
									
									if (ok)
									{
										RuntimeDataReadState rtsr2 = new RuntimeDataReadState(rdi.ZeroBasedOffset, data2);
										SendRTD(rtsr2, true);
									}
								}
							}
						}
						else
						{
							bFirstBatch = true;

							byte[] data = null;
							if (!emulation)
								ok = wolfComms.ReadArea(which, out data);
							else
								ok = emu.ReadArea(0, out data);

							if (ok)
							{
								// Area n starts at byte n*32, so which = 3 is reported at offset
								// 96. With ReadAreas = 8, which runs 1 to 7 and then wraps to 1.
								RuntimeDataReadState rtsr = new RuntimeDataReadState((ushort)(which*32), data);
								SendRTD(rtsr, true);

								// LGMS needs runtime data on area 0, but the main ECU needs 1-7 inclusive
								if (++which >= ReadAreas)
									which = 1;
							}
						}

						// Up to 4 attempts of PullChain followed by a ping are made to recover the
						// stream.
						if ((!ok) && bRunning)
						{
							int retries = 4;
							while (retries-- > 0)
							{
								// Try to repair stream
								wolfComms.PullChain();

								if (!emulation)
									ok = wolfComms.Ping();
								else
									ok = emu.Ping();
								
								if (ok)
								{
									if (bFirstTime)
									{
										Start = new TimeSpan(DateTime.Now.Ticks);
										bFirstTime = false;
									}
									else
									{
										End = new TimeSpan(DateTime.Now.Ticks);
										TimeSpan ts = End.Subtract(Start);
										// The first recovery records Start, and later ones halve
										// the minutes since then. For example, a gap of 10 minutes
										// gives 5, and if that exceeds NumRTDErrors the rate steps
										// down one level (115200 to 57600, or 57600 to 38400). If
										// negotiation returns 0, the old rate is kept.
										double d = ts.TotalMinutes/2;
										if (d > newCommParams.NumRTDErrors)
										{
											if (bFixedRates && newCommParams.AutoBaudEnabled && br != 38400)
											{
												int prevBr = br;
												switch (br)
												{
													case 57600:
														br = wolfComms.Negotiate(38400);
														break;

													case 115200:
														br = wolfComms.Negotiate(57600);
														break;
												}
												if (br == 0)
													br = prevBr;
												wolfComms.CloseComms();
												wolfComms.Params.Baud = br;
												if (wolfComms.OpenComms())
												{
													wolfComms.PullChain();
													if (!wolfComms.Ping())
													{
														cState = ConnectionState.Disconnected;
														// This continue resumes the retry loop, not the
														// outer loop, with cState already Disconnected.
														continue;
													}
												}
												Main.BeginInvoke(new frmMain.UpdateAutoBaudDelegate(Main.UpdateAutoBaud), new object[] {br});
												// Restarts the timing, so the next gap is measured
												// from the next recovery.
												bFirstTime = true;
											}
										}		
									}

									Main.BeginInvoke(new frmMain.OnRecoveryDelegate(Main.OnRecovery));

									// Got through, so don't retry
									break;
								}
							}

							if (!ok)
							{
								// Recovery failed
								SendUIMessage("Runtime Data Read Missed. Could Not Recover. Restarting Comms.", false);
								cState = ConnectionState.Disconnected;
								connectedButOffline = false;
							}

							// Pull chain after send
							Thread.Sleep(1000);

							if (!emulation)
								wolfComms.PullChain();
						}

						// Reports each pass's read result, so the UI indicator follows every
						// success or miss.
						SendOnlineStatetoUI(ok);
						if (Main.Created)
							Main.BeginInvoke(new frmMain.RuntimeDataFlagDelegate(Main.RuntimeDataFlag), new object[] {ok});

						break;

					// Writes out any remaining edits before going Offline. A failed send drops the
					// rest of the queue but still moves to Offline.
					case ConnectionState.GoingOffline:
						while (todoStack.Count > 0)
						{
							ECUUpdate ecu = (ECUUpdate)todoStack.Pop();
							ag(todoStack.Count);

							long sentBytes = 0;
							if (!emulation)
								sentBytes = wolfComms.SendECUData(ecu.Offset, ecu.Data);
							else
								sentBytes = emu.SendECUData(ecu.Offset, ecu.Data);

							if (sentBytes != 0)
							{
								SendUIMessage("Communications to the ECU was interrupted while Map was being updated.", false);
								todoStack.Clear();
							}
						}

						cState = ConnectionState.Offline;
						break;

					// Pings on every pass: a lost ECU moves to Disconnected. connectedButOffline
					// records whether the ECU still answers, and any edits queued while offline
					// are discarded.
					case ConnectionState.Offline:
						SendUIMessage("Offline", true);

						bool bPing = false;

						if (!emulation)
							bPing = wolfComms.Ping();
						else
							bPing = emu.Ping();

						if (!bPing)
							cState = ConnectionState.Disconnected;
						
						connectedButOffline = bPing;

						SendOnlineStatetoUI(false);
						Main.BeginInvoke(new frmMain.RuntimeDataFlagDelegate(Main.RuntimeDataFlag), new object[] {false});

						todoStack.Clear();
						break;

					case ConnectionState.UnhaltRuntime:
						SendUIMessage("Runtime Resumed", true);
						if (!emulation)
							wolfComms.PullChain();

						bool ping = false;
						if (!emulation)
							ping = wolfComms.Ping();
						else
							ping = emu.Ping();

						// The second attempt always uses the serial link, and a failed ping
						// returns to Disconnected instead of ReadRuntime.
						if (!ping)
						{
							wolfComms.PullChain();
							ping = wolfComms.Ping();
						}

						SendOnlineStatetoUI(ping);
						Main.BeginInvoke(new frmMain.RuntimeDataFlagDelegate(Main.RuntimeDataFlag), new object[] {ping});
						cState = (ping) ? ConnectionState.ReadRuntime : ConnectionState.Disconnected;
						break;

					// The state stays HaltRuntime, so this pass repeats about once a second and
					// writes out edits queued in the meantime. It leaves only when OnHaltRuntime
					// toggles it or the ping fails.
					case ConnectionState.HaltRuntime:
						{
							bool bAlreadyUpdated = false;

							SendUIMessage("Runtime Halted", true);

							if (!emulation)
								bAlreadyUpdated = wolfComms.Ping();
							else
								bAlreadyUpdated = emu.Ping();

							// A failed send is pushed back and the loop stops, so that edit is
							// retried on the next pass.
							while (todoStack.Count > 0)
							{
								if (bAlreadyUpdated)
								{
									ECUUpdate ecu = (ECUUpdate)todoStack.Pop();
									ag(todoStack.Count);
									long sentBytes = 0;
									
									if (!emulation)
										sentBytes = wolfComms.SendECUData(ecu.Offset, ecu.Data);
									else
										sentBytes = emu.SendECUData(ecu.Offset, ecu.Data);
									
									if (sentBytes != 0)
									{
										todoStack.Push(ecu);
										break;
									}
								}
								else
								{
									SendUIMessage("You are trying to make changes to an ECU whilst Runtime Data Halted. No ECU is online though. Reverting to Disconnected State.", false);
									cs = ConnectionState.Disconnected;
									todoStack.Clear();
								}
							}

							Main.BeginInvoke(new frmMain.RuntimeDataFlagDelegate(Main.RuntimeDataFlag), new object[] {false});
							SendOnlineStatetoUI(bAlreadyUpdated);
							Thread.Sleep(1000);
						}

						break;

					// Does nothing; the loop ends once Stop has cleared bRunning.
					case ConnectionState.Shutdown:
						break;
				}
			}

			// Runs after the loop ends for any reason, including a version mismatch, and closes
			// the link.
			wolfComms.PullChain();
			wolfComms.CloseComms();
		}
	}
}
