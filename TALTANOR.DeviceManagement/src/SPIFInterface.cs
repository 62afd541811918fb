using System;
using System.Text;
using System.IO;

namespace TALTANOR.DeviceManagement
{

	/// <summary> SPIFInterface class contains methods with no instantiated 
	/// object requirements. Here is where important SPIF calls will be consolidated. 
	/// </summary>
	/// 
	public static class SPIFInterface
	{
		/// <summary> Get the serial number from the "system.bin" file as a hexadecimal
		/// string with a "-" after every group of four characters.
		/// </summary>
		/// <param name="drv"> Drive to look for "system.bin" on.</param>
		/// <param name="docNo"> Receives the serial number.</param>
		/// <param name="bSwapBytes"> Checksum byte order.</param>
		/// <returns> True if a valid DocNo was found otherwise false</returns> 
		public static bool GetDeviceSerialNumberDisplayString(StringBuilder drv, StringBuilder docNo, bool bSwapBytes)
		{
			bool bReturnValue = GetDeviceSerialNumberString(drv, docNo, bSwapBytes);

			// Step 5 skips the dash just inserted. For 24 hex characters, dashes land at 4, 9, 14,
			// 19 and 24, giving 29 characters. On failure docNo is left unchanged, so nothing is
			// inserted into an empty builder.
			for (int i = 4; i < docNo.Length; i += 5)
				docNo.Insert(i, "-");

			return bReturnValue;
		}

		/// <summary> Get the serial number from the "system.bin" file as a hexadecimal string.
		/// </summary>
		/// <param name="drv"> Drive to look for "system.bin" on.</param>
		/// <param name="docNo"> Receives the serial number.</param>
		/// <param name="bSwapBytes"> Checksum byte order.</param>
		/// <returns> True if a valid DocNo was found otherwise false</returns> 
		public static bool GetDeviceSerialNumberString(StringBuilder drv, StringBuilder docNo, bool bSwapBytes)
		{
			byte[] serNumArray;

			serNumArray = GetSysbinDeviceSerialNumberByteArray(drv.ToString(), bSwapBytes);
			// A file that is missing, short or fails its checksum leaves docNo untouched.
			if (serNumArray == null || serNumArray.Length == 0)
				return false;

			foreach (byte b in serNumArray)
				docNo.Append(b.ToString("X2"));

			return true;
		}

		public static byte[] GetSysbinDeviceSerialNumberByteArray(string drv, bool bSwapBytes)
		{
			string fileName = Path.Combine(drv, "system.bin");

			byte[] SerialNum = new byte[12];
			BinaryReader br = null;
			byte[] sysBinFile = null;
			try
			{
				// Open the file
				br = new BinaryReader(new FileStream(fileName, FileMode.Open, FileAccess.Read));
				// Get the whole file
				sysBinFile = br.ReadBytes(100);
			}
			catch { }
			finally
			{
				if (br != null)
					br.Close();
			}

			// catch the case where we cannot read the file.
			if (sysBinFile == null || sysBinFile.Length != 100)
				return null;

			// Generate our checksum for our part of the file
			short ChkSum = 0;
			// The sum of bytes 0-97 wraps silently in a short; bytes 98 and 99 hold the stored
			// checksum.
			for (int i = 0; i < 98; i++)
				ChkSum += sysBinFile[i];

			// BitConverter uses machine byte order, so bSwapBytes selects which stored byte is
			// compared with the low byte.
			byte[] ChkSumConv = BitConverter.GetBytes(ChkSum);

			if (bSwapBytes)
			{
				if (sysBinFile[98] != ChkSumConv[1] || sysBinFile[99] != ChkSumConv[0])
					return null;  // No serial number  
			}
			else
			{
				if (sysBinFile[98] != ChkSumConv[0] || sysBinFile[99] != ChkSumConv[1])
					return null;  // No serial number
			}

			// Copy the serial number bytes
			for (int i = 0; i < 12; i++)
				SerialNum[i] = sysBinFile[(6 + i)];

			return SerialNum;
		}

	}
}
