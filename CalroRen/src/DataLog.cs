/*
 * A synchronized queue of runtime samples. When it is empty, the next Add stamps the reset time
 * and a file name of the form RTDyyyyMMdd_HHmmss.csv. While Logging is off, each sample more than
 * 30 seconds past that stamp pushes out the oldest one, so the queue stays a rolling buffer.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using PribeRa;

namespace CalroRen
{
	public sealed class DataLog : Queue
	{
		private string strFile = "";
		private TimeSpan startTime;
		private Queue syncQ;
		private double fv;
		private TimeSpan resetTime;
		private bool logStarted;

		public DataLog()
			: base()
		{
			// Queue changes go through syncQ, the thread-safe wrapper over this same instance.
			syncQ = Queue.Synchronized(this);
		}

		public double startMS
		{
			get { return startTime.TotalMilliseconds; }
		}

		public double FirmwareVersion
		{
			get { return fv;}
			set{fv = value;}
		}

		public long startTICS
		{
			get{return startTime.Ticks;}
			set { startTime = new TimeSpan(value); }
		}

		public string Name
		{
			get { return strFile; }
		}

		public bool Logging
		{ 
			get{return logStarted;}
			set {
				logStarted = value;
				// Turning Logging on restarts startTime, which startMS and startTICS expose.
				if (logStarted)
					startTime = new TimeSpan(DateTime.Now.Ticks);
			}
		}

		public void ResetLogger()
		{
			syncQ.Clear();
		}

		public void Add(RuntimeDataReadState rtdr)
		{
			if (syncQ == null)
			{
				MessageBox.Show("syncQ == null");
			}
			if (syncQ.Count == 0)
			{
				resetTime = new TimeSpan(DateTime.Now.Ticks);
				DateTime d = DateTime.Now;
				strFile = "RTD" + string.Format("{0:yyyy}",d)+string.Format("{0:MM}",d)+string.Format("{0:dd}",d)+"_"+string.Format("{0:HH}",d)+string.Format("{0:mm}",d)+string.Format("{0:ss}",d)+".csv"; 
			}


			if (rtdr.TotalSeconds > (resetTime.TotalSeconds + 30.0) && !Logging)
			{
				syncQ.Dequeue();
			}
			syncQ.Enqueue(rtdr);
		}
	}
}
