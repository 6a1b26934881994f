using System.IO;
using System.Security.Cryptography;
using System.Text;


namespace PribeRa
{
	public class IxdeLio
	{
		private const string strKey		    = "CHANGEME";

		public IxdeLio()
		{
		}



		public void EncryptFile(string strIn, string strOut)
		{
			FileStream fsInput = new FileStream(strIn,
				FileMode.Open, FileAccess.Read);

			FileInfo fi = new FileInfo(strOut);
			if (fi.Exists)
			{
				FileAttributes fa = File.GetAttributes(strOut);
				if ((fa & FileAttributes.ReadOnly) != 0)
				{
					File.SetAttributes(strOut, fa & ~(FileAttributes.ReadOnly));
				}
			}	

			FileStream fsEncrypted = new FileStream(strOut,
				FileMode.Create, FileAccess.Write);
			DESCryptoServiceProvider DES = new DESCryptoServiceProvider();
			//A 64 bit key and IV is required for this provider.
			//Set secret key For DES algorithm.
			DES.Key = Encoding.ASCII.GetBytes(strKey);
			//Set initialization vector.
			DES.IV = Encoding.ASCII.GetBytes(strKey);

			//Create a DES encryptor from this instance
			ICryptoTransform desencrypt = DES.CreateEncryptor();

			//Create crypto stream set to read and do a
			//DES encryption transform on incoming bytes.
			CryptoStream cryptostream = new CryptoStream(fsEncrypted,
				desencrypt,
				CryptoStreamMode.Write);

			//Print out the contents of the input file
			//To the crypto stream.
			byte[] bin = new byte[fsInput.Length];
			fsInput.Read(bin, 0, bin.Length);
			cryptostream.Write(bin, 0, bin.Length);

            cryptostream.Close();
            fsInput.Close();
            fsEncrypted.Close();
		}

        public void EncryptData(string outputFileName, byte[] sourceData)
        {

            FileStream fsEncrypted = new FileStream(outputFileName,
                FileMode.Create, FileAccess.Write);

            DESCryptoServiceProvider DES = new DESCryptoServiceProvider();
            //A 64 bit key and IV is required for this provider.
            //Set secret key For DES algorithm.
            DES.Key = Encoding.ASCII.GetBytes(strKey);
            //Set initialization vector.
            DES.IV = Encoding.ASCII.GetBytes(strKey);

            //Create a DES encryptor from this instance
            ICryptoTransform desencrypt = DES.CreateEncryptor();

            //Create crypto stream set to read and do a
            //DES encryption transform on incoming bytes.
            CryptoStream cryptostream = new CryptoStream(fsEncrypted,
                desencrypt,
                CryptoStreamMode.Write);


            cryptostream.Write(sourceData, 0, sourceData.Length);

            cryptostream.Close();
            fsEncrypted.Close();
        }


        public void DecryptFile(string strIn, string strOut)
		{
			DESCryptoServiceProvider DES = new DESCryptoServiceProvider();
			//A 64 bit key and IV is required for this provider.
			//Set secret key For DES algorithm.
			DES.Key = Encoding.ASCII.GetBytes(strKey);
			//Set initialization vector.
			DES.IV = Encoding.ASCII.GetBytes(strKey);

			FileStream fsDec = new FileStream(strIn,
				FileMode.Open, 
				FileAccess.Read);

			//Create a DES decryptor from the DES instance.
			ICryptoTransform desdecrypt = DES.CreateDecryptor();

			//Create crypto stream set to read and do a 
			//DES decryption transform on incoming bytes.
			CryptoStream csDec = new CryptoStream(fsDec,
				desdecrypt,
				CryptoStreamMode.Read);
            
			FileStream swout = new FileStream(strOut, FileMode.Create, FileAccess.Write);
			//Read the decrypted bytes from the decrypting stream
			//and write them to the output file.

            byte[] buf = new byte[4096];
            int n;
            while ((n = csDec.Read(buf, 0, buf.Length)) > 0)
                swout.Write(buf, 0, n);
            swout.Flush();
            swout.Close();
		}

		public StreamReader  DecryptFile(string strIn)
		{
			DESCryptoServiceProvider DES = new DESCryptoServiceProvider();
			//A 64 bit key and IV is required for this provider.
			//Set secret key For DES algorithm.
			DES.Key = Encoding.ASCII.GetBytes(strKey);
			//Set initialization vector.
			DES.IV = Encoding.ASCII.GetBytes(strKey);
			FileStream fsDec = new FileStream(strIn,
				FileMode.Open, 
				FileAccess.Read);

			//Create a DES decryptor from the DES instance.
			ICryptoTransform desdecrypt = DES.CreateDecryptor();

			//Create crypto stream set to read and do a 
			//DES decryption transform on incoming bytes.
			CryptoStream csDec = new CryptoStream(fsDec,
				desdecrypt,
				CryptoStreamMode.Read);

			StreamReader sDec = new StreamReader(csDec);
            return(sDec);
		}
	}
}
