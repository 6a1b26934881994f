/*
 * Holds one DataLog that collects live samples and another loaded from a saved file for playback.
 * Live samples reach the recording log through Add. Stop turns Logging off, writes the log with
 * WolfFileIO and then clears it. OpenDatalogFile drains the loaded log into SamplesList, so
 * PlayCount reads 0 afterwards. startMS, PlayCount and RTDFirmwareVersion should be read only
 * after a file has been opened.
 */
using System.Windows.Forms;
using System.Collections;
using PribeRa;

namespace CalroRen
{
	public class DatalogManager
	{
		private DataLog dataLoggerPlay;
		private OpenFileDialog openFileDatalog = new OpenFileDialog();
		private SaveFileDialog saveFileDatalog = new SaveFileDialog();
		private static ArrayList al = new ArrayList();
		private DataLog dataLoggerLog = new DataLog();

		public ArrayList SamplesList
		{
			get
			{
				return m_Log;
			}
		}

		public double startMS
		{
			get
			{
				return dataLoggerPlay.startMS;
			}
		}

		public int PlayCount
		{
			get
			{
				return dataLoggerPlay.Count;
			}
		}

		public int LogCount
		{
			get
			{
				return dataLoggerLog.Count;
			}
		}

		public double FirmwareVersion
		{
			get { return dataLoggerLog.FirmwareVersion; }
			set { dataLoggerLog.FirmwareVersion = value; }
		}

		public double RTDFirmwareVersion
		{
			get { return dataLoggerPlay.FirmwareVersion; }
		}
		
		/// <summary>
		/// This wraps the static al, so every manager instance shares one sample list.
		/// </summary>
		private ArrayList m_Log = ArrayList.Synchronized(al);

		public DatalogManager()
		{
		}

		public void Record()
		{
			dataLoggerLog.Logging = true;
		}

		public void Stop(RuntimeData wcrtd)
		{
			dataLoggerLog.Logging = false;
			WolfFileIO.SaveDatalogFile(dataLoggerLog, wcrtd);
			dataLoggerLog.ResetLogger();
		}

		public void Flush()
		{
			dataLoggerLog.ResetLogger();
		}

		public void Add(RuntimeDataReadState rtdr)
		{
			if (dataLoggerLog != null)
				dataLoggerLog.Add(rtdr);
			else
				MessageBox.Show("dataLogger not Initialized");
		}

		public bool OpenDatalogFile(out string strFile, out int numSamples, out ushort ras)
		{
			bool bResult = false;

			strFile = "";
			numSamples = 0;
			ras = 0;

			DataLog opened = WolfFileIO.OpenDatalogFile(out strFile);

			if (opened != null)
			{
				dataLoggerPlay = opened;
				numSamples = dataLoggerPlay.Count;

				m_Log.Clear();
				while (dataLoggerPlay.Count > 0)
				{
					RuntimeDataReadState rtd = (RuntimeDataReadState) dataLoggerPlay.Dequeue();
					m_Log.Add(rtd);
					// ras ends as the largest Offset + Data.Length over all samples. For example,
					// offsets 0 and 16 with 32-byte data give 48.
					if ((rtd.Data.Length + rtd.Offset) > ras)
						ras = (ushort) (rtd.Data.Length + rtd.Offset);
				}

				bResult = true;
			}

			return bResult;
		}
	}
}
