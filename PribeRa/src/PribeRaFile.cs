/*
 * Saves and loads ECU map images as files made of a four-byte ASCII tag followed by the raw map
 * bytes. A Windows Forms dialog picks the file when no path is given, and message boxes report
 * problems. The tag selects the format: one tag marks a 0x4000-byte map and the other a
 * 0x10000-byte map. Both methods record the path they used in the static strName, so Name gives
 * the last file saved or opened. The private constructor leaves only static use.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Text;


namespace PribeRa
{
    public class PribeRaFile
	{
        private static string strName = "";

        public static string Name
        {
            get
            {
                return (strName);
            }
        }

		private PribeRaFile()
		{

		}

        /// <summary>
        /// Returns true only when the file was written. It returns false on a cancelled dialog, a
        /// declined read-only prompt or a failed create, and message boxes carry the reason; strErr
        /// is cleared and not filled.
        /// </summary>
        public static bool SaveFile(FileVersion fv, string strFile, byte[] map, ref string strErr)
        {
            // fv picks both the tag and the dialog filter: V5 writes the strV5 tag, and any other
            // value switches to strV4.
            string strID = strV5;
            bool fFileWasRO = false;
            bool fRet = false;

            strErr = "";

            SaveFileDialog openDialog = new SaveFileDialog();
            if (fv == FileVersion.V5)
            {
                openDialog.DefaultExt = "e55";
                openDialog.Filter       = "ECU Map File (*.e55)|*.e55";
            }
            else
            {
                strID = strV4;
                openDialog.DefaultExt = "wmf";
                openDialog.Filter = "ECU Map File (*.wmf)|*.wmf";
            }


            // The dialog appears only when no path is passed; a given path is used as it stands.
            if (strFile == null || strFile.Length == 0)
            {
                if (openDialog.ShowDialog() != DialogResult.OK)
                {
                    return (fRet);
                }
            }

            string s = (strFile != null && strFile.Length > 0) ? strFile : openDialog.FileName;

            FileStream writeStream = null;

            FileAttributes fa = FileAttributes.Normal;

            if (File.Exists(s))
            {
                fa = File.GetAttributes(s);
                // A read-only target is made writable only with the user's consent, and fFileWasRO
                // makes sure the flag is set again after writing.
                if ((fa & FileAttributes.ReadOnly) > 0)
                {
                    if (MessageBox.Show("The File " + s + " is read only. Do you wish to override this?", "Read Only File", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        File.SetAttributes(s, (fa & ~FileAttributes.ReadOnly));
                        fFileWasRO = true;
                    }
                    else
                    {
                        return (fRet);
                    }
                }
            }

            try
            {
                writeStream = File.Create(s);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
                return (fRet);
            }

            BinaryWriter writeBinary = new BinaryWriter(writeStream);

            ASCIIEncoding asciiEncoding = new ASCIIEncoding();
            byte[] Str_To_ByteArray = asciiEncoding.GetBytes(strID);

            // The tag is written before the map with no length field, so the file length is 4 plus
            // map.Length; OpenFile checks exactly that total.
            writeBinary.Write(Str_To_ByteArray);
            writeBinary.Write(map);
            writeStream.Close();

            if (fFileWasRO)
            {
                File.SetAttributes(s, (fa | FileAttributes.ReadOnly));
            }

            strName = s;

            fRet = true;

            return (fRet);

        }
        public enum FileVersion
        {
            V4,
            V5,
        };

        private const int WMF_HEADER_SIZE = 4;
        private const string strV4 = "WECU";
        private const string strV5 = "5ECU";
        /// <summary>
        /// Map sizes in bytes are 16384 and 65536; the files on disk are WMF_HEADER_SIZE bytes
        /// larger.
        /// </summary>
        public const int sizeV4 = 0x4000;
        public const int sizeV5 = 0x10000;

        /// <summary>
        /// Returns the map bytes, or null when the dialog is cancelled (cancelled is then true),
        /// the file cannot be opened, or its tag or length is wrong. Only a null name opens the
        /// dialog. fv affects just the dialog filter, because the version actually loaded is
        /// decided by the tag in the file.
        /// </summary>
        public static byte[] OpenFile(FileVersion fv, string strFileName, ref bool cancelled)
        {

            byte[]				retVal = null;
            int                 length = 0;

            cancelled = false;

            if (strFileName == null)
            {
                OpenFileDialog openDialog = new OpenFileDialog();

                if (fv == FileVersion.V5)
                {
                    openDialog.DefaultExt = "e55";
                    openDialog.Filter   = "ECU Data File (*.e55)|*.e55";
                }


                else
                {
                    openDialog.DefaultExt = "wmf";
                    openDialog.Filter   = "ECU Data File (*.wmf)|*.wmf";
                }
                if (openDialog.ShowDialog() == DialogResult.OK)
                {
                    strName = openDialog.FileName;
                }
                else
                {
                    cancelled = true;
                }
            }
            else
            {
                strName = strFileName;
            }

            if (!cancelled)
            {
                FileStream readStream = null;

                try
                {
                    readStream = File.Open(strName, FileMode.Open, FileAccess.Read);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.ToString());
                }

                if (readStream != null)
                {
                    BinaryReader readBinary = new BinaryReader(readStream);
                    ASCIIEncoding asciiEncoding = new ASCIIEncoding();
                    // Reads up to four bytes; getting fewer means the file is shorter than the
                    // tag.
                    byte[] bArray = readBinary.ReadBytes(WMF_HEADER_SIZE);

                    if (bArray == null || bArray.Length != WMF_HEADER_SIZE)
                    {
                        MessageBox.Show(strName + " Seems to be Empty. File will not be loaded");
                    }
                    else
                    {
                        string strTag = asciiEncoding.GetString(bArray);
                        switch (strTag)
                        {
                            case strV4:
                                {
                                    // The expected length is tag plus map: 0x4004 = 4 + 0x4000 =
                                    // 16388 bytes. Any other length is rejected, so a V4 image
                                    // never loads with trailing or missing bytes.
                                    int flen = 0x4004;
                                    if (readStream.Length != flen)
                                    {
                                        MessageBox.Show(strName + " Invalid File Length of " + readStream.Length.ToString() +
                                            " Should have been " + flen.ToString());
                                        length = 0;
                                    }
                                    else
                                    {
                                        length = sizeV4;
                                    }
                                    break;
                                }
                            case strV5:
                                {
                                    // 0x10004 = 4 + 0x10000 = 65540 bytes for the larger map.
                                    int flen = 0x10004;
                                    if (readStream.Length != flen)
                                    {
                                        MessageBox.Show(strName + " Invalid File Length of " + readStream.Length.ToString() +
                                            " Should have been " + flen.ToString());
                                        length = 0;
                                    }
                                    else
                                    {
                                        length = sizeV5;
                                    }
                                    break;
                                }
                            default:
                                {
                                    length = 0;
                                    MessageBox.Show(strName + " Doesn't seem to be a valid Map. File will not be loaded");
                                    break;
                                }
                        }

                        // The stream already sits just past the tag, so ReadBytes returns the map
                        // alone.
                        if (length > 0)
                        {
                            retVal = readBinary.ReadBytes(length);
                            if (retVal.Length != length)
                            {
                                MessageBox.Show(strName + "Seems to be corrupt. File will not be loaded");
                            }
                        }
                    }
                    readStream.Close();
                }
            }

            return retVal;
        }

	}
}
