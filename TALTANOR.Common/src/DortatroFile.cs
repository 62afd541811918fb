/*
 * Wraps one existing file, picks its type from the extension, and reads or rewrites the
 * descriptive text and header fields stored inside it. GetAdditionalInfo, SetAdditionalInfo,
 * GetHeaderInfo and SetHeaderInfo match the extension against the static extension groups and hand
 * off to format-specific readers and writers. The MODIS family keeps binary regions at fixed
 * offsets, scope files keep a text header before a separator, bitmaps keep a trailer after the
 * pixel data, PIDS files keep an attribute on one XML line, and XML codes files are deserialized.
 * Every routine reopens the file through the shared FileInfo, so no stream stays open between
 * calls. Most errors are caught inside and become empty or default results, a message box, or a
 * log line.
 */
#region Using Directives

using System;
using System.IO;
using System.Windows.Forms;
using TALTANOR.Common;

#endregion

namespace TALTANOR.Common
{
	public class DortatroFile
	{
        /// <summary>
        /// Extension groups used for type detection and for routing reads and writes. Entries carry
        /// a leading dot and are compared without regard to case by ContainsExtension, so an
        /// extension may sit in more than one group. .PIDS is both a scanner and a PIDS extension.
        /// </summary>
        public static string[] FILE_EXTENSIONS_ALL = new string[] { ".VSS", ".VSM", ".LSM", ".LSS", ".LSP", ".ISM", ".ISS", ".ISP", ".LCM", ".MMS", ".MMM", ".VSC", ".LSC", ".BMP", ".GIF", ".JPG", ".SPS", ".SPM", ".PIDS", ".SCM", ".SCP", ".SCS", ".MMP", ".XML", ".PDF" };
        public static string[] FILE_EXTENSIONS_SCOPE = new string[] { ".VSM", ".VSS" };
        public static string[] FILE_EXTENSIONS_LSPI = new string[] { ".LSM", ".LSS", ".LSP", ".ISM", ".ISS", ".ISP" ,".MMS", ".MMM", ".MMP" };
        public static string[] FILE_EXTENSIONS_SCOPE_PRESET = new string[] { ".VSC" };
        public static string[] FILE_EXTENSIONS_LSPI_PRESET = new string[] { ".LSC" };
        public static string[] FILE_EXTENSIONS_IMAGE = new string[] { ".BMP", ".GIF", ".JPG", ".SPS" };
        public static string[] FILE_EXTENSIONS_SCANNER_MODIS = new string[] { ".SCM", ".SCP", ".SCS" };
        public static string[] FILE_EXTENSIONS_SCANNER = new string[] { ".SPM", ".PIDS", ".LCM" };
        public static string[] FILE_EXTENSIONS_PIDS = new string[] { ".PIDS" };
        public static string[] FILE_EXTENSIONS_BMP = new string[] { ".BMP" };
        public static string[] FILE_EXTENSIONS_CODES = new string[] { ".XML" };
        public static string[] FILE_EXTENSIONS_PDF = new string[] { ".PDF" };

        /// <summary>
        /// Exact number of bytes that must follow the bitmap pixel data for GetBMPAdditionalInfo to
        /// treat them as a description. Any other trailer length yields an empty description.
        /// </summary>
        private const int BITMAP_VEH_DESC_STR_LEN= 241;

        /// <summary>
        /// Internal type of file.
        /// </summary>
        private DortatroFileType _type;

		/// <summary>
		/// Throws FileNotFoundException for a missing path. The type is derived from the extension
		/// through GetFileType, so "x.pids" becomes Pids.
		/// </summary>
		public DortatroFile(string path)
		{
            if (!File.Exists(path))
            {
                throw new FileNotFoundException(String.Format("File: \"{0}\" not found", path), path);
            }
			
			// Resets attributes to Normal, which clears read-only, so the later ReadWrite opens
			// can succeed. A failure here is ignored, and the file can still be read.
			try
			{
				System.IO.File.SetAttributes(path,System.IO.FileAttributes.Normal);
			}
			catch (Exception)
			{
				
			}

			this.FileInfo = new System.IO.FileInfo(path);
			_type = GetFileType(this.FileInfo.Extension);
			// Whether the file has editable header data depends only on the extension, even when
			// the type is passed in explicitly.
			this.ContainsHeaderInfo = HasHeaderInfo(this.FileInfo.Extension);
            this.IsDirty = false;
		}

		/// <summary>
		/// Constructor to specify file type instead of deriving
		/// from the extension.
		/// </summary>
		/// <param name="path"></param>
		/// <param name="fileType"></param>
		public DortatroFile(string path, DortatroFileType fileType)
		{
            // Same checks as the other constructor, but the caller's fileType wins over the
            // extension. ContainsHeaderInfo and all routing still use the extension.
            if (!File.Exists(path))
			{
                throw new FileNotFoundException(String.Format("File: \"{0}\" not found", path), path);
            }
			
			try
			{
				System.IO.File.SetAttributes(path,System.IO.FileAttributes.Normal);
			}
			catch (Exception)
			{
			}

			this.FileInfo = new System.IO.FileInfo(path);
			_type = fileType;
			this.ContainsHeaderInfo = HasHeaderInfo(this.FileInfo.Extension);
			this.IsDirty = false;
		}

		public string Name
		{
			get
			{
				// Strips the extension from the file name. For "ABC.VSM" the name length is 7 and
				// the extension length is 4, so Substring(0, 3) gives "ABC".
				return this.FileInfo.Name.Substring(0, this.FileInfo.Name.Length - FileInfo.Extension.Length);
			}
		}

		public string FullFileName
		{
			get
			{
				return this.FileInfo.Name;
			}
		}

		public string FullPathName
		{
			get
			{
				return this.FileInfo.FullName;
			}
		}

        public DortatroFileType Type
		{
			get
			{
				return _type;
			}
		}

 		public bool IsDirty { get; set; }

		public FileInfo FileInfo { get; set; }
		
#region Extension
		/// <summary>
		/// Upper-case extension without its dot: ".vsm" gives "VSM". ContainsExtension puts the dot
		/// back before comparing.
		/// </summary>
		public string FileExtension
		{
			get
			{
				return FileInfo.Extension.ToUpper().TrimStart('.');
			}
		}
#endregion

#region HeaderInfo

		public bool ContainsHeaderInfo { get; private set; }

#endregion
#region Additional Info
		/// <summary>
		/// The checks run in order and the first match returns. .LSC reads the description after
		/// the configuration header. LSPI and MODIS scanner files read it after the data header.
		/// Scope files use the text header, then come BMP, PIDS and XML codes. PDF, other images
		/// and plain scanner files return an empty string.
		/// </summary>
		public string GetAdditionalInfo()
		{
			if (ContainsExtension(this.FileExtension, FILE_EXTENSIONS_LSPI_PRESET)) 
			{
				return this.GetMODISAdditionalInfo(false);
			}
			
			if (ContainsExtension(this.FileExtension, FILE_EXTENSIONS_LSPI) || ContainsExtension(this.FileExtension, FILE_EXTENSIONS_SCANNER_MODIS))
			{
				return this.GetMODISAdditionalInfo(true);
			}
			if (ContainsExtension(this.FileExtension, FILE_EXTENSIONS_SCOPE) || ContainsExtension(this.FileExtension, FILE_EXTENSIONS_SCOPE_PRESET))
			{
				return this.GetScopeAdditionalInfo();
			}

			if (ContainsExtension(this.FileExtension, FILE_EXTENSIONS_BMP))
			{
				return this.GetBMPAdditionalInfo();
			}
			if (ContainsExtension(this.FileExtension, FILE_EXTENSIONS_PIDS))
			{
				return this.GetPIDSAdditionalInfo();
			}
			if (ContainsExtension(this.FileExtension, FILE_EXTENSIONS_CODES))
			{
				return this.GetCodesAdditionalInfo();
			}
			return string.Empty;
		}


		/// <summary>
		/// The extension groups tested here do not overlap, so at most one writer runs. Extensions
		/// with no writer here, such as .BMP, .XML or .PDF, leave result at its initial true
		/// without touching the file.
		/// </summary>
		public bool SetAdditionalInfo(string additionalInfo)
		{
			bool result = true;
			if (ContainsExtension(this.FileExtension, FILE_EXTENSIONS_LSPI_PRESET))
			{
				result = this.SetMODISAdditionalInfo(additionalInfo,false);
			}

			if (ContainsExtension(this.FileExtension, FILE_EXTENSIONS_LSPI) || ContainsExtension(this.FileExtension, FILE_EXTENSIONS_SCANNER_MODIS))
			{
				result = this.SetMODISAdditionalInfo(additionalInfo, true);
			}
			if (ContainsExtension(this.FileExtension, FILE_EXTENSIONS_SCOPE) || ContainsExtension(this.FileExtension, FILE_EXTENSIONS_SCOPE_PRESET))
			{
				result = this.SetScopeAdditionalInfo(additionalInfo);
			}

			if (ContainsExtension(this.FileExtension, FILE_EXTENSIONS_PIDS))
			{
				result = this.SetPIDSAdditionalInfo(additionalInfo);
			}

			return result;
		}
#endregion
		#region Additional Info Specific

		/// <summary>
		/// Skips a binary header whose size is the marshaled size of the data or configuration
		/// struct, chosen by bIsDataFile. It then reads the next 3000 bytes as the description. A
		/// file with fewer than 3000 bytes after the header raises inside the try, shows a message
		/// box and returns an empty string.
		/// </summary>
		private string GetMODISAdditionalInfo(bool bIsDataFile)
		{
			MODISDATEFILEHEADER	MODISFileHeader = new MODISDATEFILEHEADER();
			MODISCNFGFILEHEADER MODISCNFGHeader = new MODISCNFGFILEHEADER();
			System.IO.FileStream fs = null;
			string strDescription = string.Empty;
			try
			{
				MODISFileHeader.dwStamp = 0;
				MODISFileHeader.yearIdx = MODISFileHeader.makerIdx = MODISFileHeader.testAreaIdx = MODISFileHeader.testResultIdx = 0;
				if (this.FileInfo.Exists == false) 
				{
					throw new System.IO.FileNotFoundException("File not found", this.FullPathName);
				}
				
										
				fs = this.FileInfo.Open(System.IO.FileMode.Open, System.IO.FileAccess.Read);
				if (fs == System.IO.Stream.Null) 
				{
					throw new System.Exception("Unable to open file stream for read");
				}
				
				int dataSize = 0;
				if (bIsDataFile)
					dataSize = System.Runtime.InteropServices.Marshal.SizeOf(MODISFileHeader);
				else
					dataSize = System.Runtime.InteropServices.Marshal.SizeOf(MODISCNFGHeader);

				byte []fileBuffer = new byte[3000];
				// A freshly opened stream starts at 0, so the description always starts at offset
				// dataSize.
				int fp = Convert.ToInt32(fs.Position);
				fs.Position = fp + dataSize;
				int len = fs.Read(fileBuffer,  0,  3000);
				// The region has a fixed size, so a short read means the file does not have the
				// expected layout.
				if (len != 3000) 
				{
					throw new System.Exception("Incorrect number of bytes read [" + len + "]! File: " + this.FullFileName);
				}

				strDescription = DortatroFileMgmt.ConvertByteArrayToString(fileBuffer);
			}
			catch (System.Exception ex)
			{
				MessageBox.Show(ex.Message, Application.ProductName,  MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			finally
			{
				if (fs != null) 
				{
					fs.Close();
					fs.Dispose();
					fs = null;
				}
			}	
		
			return strDescription;
		}

		/// <summary>
		/// Overwrites the same 3000-byte region that GetMODISAdditionalInfo reads, after the same
		/// header size. It returns false only for a missing file, a Stream.Null stream or text
		/// longer than 3000 bytes. Exceptions are shown in a message box, and the method still
		/// returns true.
		/// </summary>
		private bool SetMODISAdditionalInfo(string additionalInfoString,bool bIsDataFile)
		{
			MODISDATEFILEHEADER	MODISFileHeader = new MODISDATEFILEHEADER();
			MODISCNFGFILEHEADER MODISCNFGHeader = new MODISCNFGFILEHEADER();
			System.IO.FileStream fs = null;

			try
			{
				if (this.FileInfo.Exists == false) 
				{
					return false;
				}
				MODISFileHeader.dwStamp = 0;
				MODISFileHeader.yearIdx = MODISFileHeader.makerIdx = MODISFileHeader.testAreaIdx = MODISFileHeader.testResultIdx = 0;
				//Make backup copy
				string strBackupFile = this.FileInfo.FullName + ".bak";
				// Writes a ".bak" copy beside the file before any change, and overwrites a backup
				// from an earlier save.
				System.IO.File.Copy(this.FileInfo.FullName, strBackupFile,true);
						
				// Clears read-only through FileInfo so the ReadWrite open below can succeed.
				this.FileInfo.Attributes = System.IO.FileAttributes.Normal;
				fs = this.FileInfo.Open(System.IO.FileMode.Open, System.IO.FileAccess.ReadWrite);
				if (fs == System.IO.Stream.Null) 
				{
					return false;
				}

				byte []fileBuffer = new byte[3000];
				fileBuffer.Initialize();
				byte[] bytearray = DortatroFileMgmt.ConvertStringToByteArray(additionalInfoString);

				if (bytearray.Length > fileBuffer.Length)
				{
					return false;
				}
				// The buffer starts zeroed, so shorter text leaves the rest of the 3000 bytes as
				// zero padding. The whole region is written, which erases any longer old
				// description.
				bytearray.CopyTo(fileBuffer, 0);

				int datasize;
				if (bIsDataFile)
					datasize = System.Runtime.InteropServices.Marshal.SizeOf(MODISFileHeader);
				else
					datasize = System.Runtime.InteropServices.Marshal.SizeOf(MODISCNFGHeader);

				int fp = Convert.ToInt32(fs.Position);
				fs.Position = fp + datasize;
				fs.Write(fileBuffer, 0,  3000);
			}
			catch (System.Exception ex)
			{
				MessageBox.Show(ex.Message, Application.ProductName,  MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			finally
			{
				if (fs != null) 
				{
					fs.Close();
					fs.Dispose();
					fs = null;
				}
				// Runs in finally, so the dirty flag is cleared even when the write failed.
				IsDirty = false;
			}

			return true;
		}
		 
		private string GetScopeAdditionalInfo()
		{
			return this.ReadScopeHeader().Description;
		}
		
		/// <summary>
		/// Reads the current scope header first so that year, make and the other fields are kept,
		/// then replaces only the description and rewrites the header.
		/// </summary>
		private bool SetScopeAdditionalInfo(string additionalInfo)
		{
			ScopeHeaderInfo scopeHeaderInfo = this.ReadScopeHeader();
			scopeHeaderInfo.Description = additionalInfo;
			IsDirty = false;
			return this.WriteScopeHeader(scopeHeaderInfo);
		}

		/// <summary>
		/// The description is the block after the pixel data, which starts at ImageOffset +
		/// ImageSize from BitmapHeaderInfo. It is used only when exactly 241 bytes remain in the
		/// file. Any failure gives an empty string.
		/// </summary>
		private string GetBMPAdditionalInfo()
		{
			string bmpDescripton = string.Empty;
			BitmapHeaderInfo headerInfo = null;
			byte[] filedata = null;
			byte[] strByteBuffer = null;

			try
			{
				headerInfo = new BitmapHeaderInfo(this.FileInfo.FullName);
				int startbyte = headerInfo.ImageOffset + headerInfo.ImageSize;
				using (System.IO.FileStream fs = new System.IO.FileStream(this.FileInfo.FullName, System.IO.FileMode.Open, System.IO.FileAccess.Read))
				{
					if ((fs.Length - startbyte) == BITMAP_VEH_DESC_STR_LEN)
					{
						filedata = new byte[fs.Length];
						if (fs.Read(filedata, 0, Convert.ToInt32(fs.Length)) > 0)
						{
							strByteBuffer = new byte[BITMAP_VEH_DESC_STR_LEN];
							// Copies bytes until the first zero byte. From then on startbyte stops
							// advancing, so the remaining entries stay zero. For "ABC" followed by
							// a zero, the buffer holds "ABC" and 238 zero bytes. Those zeros
							// survive GetString as null characters.
							for (int i = 0; i < strByteBuffer.Length; ++i)
							{
								if (filedata[startbyte] != 0x00)
									strByteBuffer[i] = filedata[startbyte++];
							}
							bmpDescripton = System.Text.Encoding.Default.GetString(strByteBuffer);
						}
					}
				}
			}
			catch (Exception)
			{
				bmpDescripton = String.Empty;
			}
			finally
			{
				headerInfo = null;
				filedata = null;
				strByteBuffer = null;
			}

			return bmpDescripton;
		}

		/// <summary>
		/// Scans text lines for the first one holding "&lt;pids-collection ", in any case. It takes
		/// a four-digit year and a word-character make from its attributes. Without a four-digit
		/// year, int.Parse fails and the error is logged. In that case neither Year nor Make is
		/// set, and the default header comes back.
		/// </summary>
		private PidsHeaderInfo GetPIDSHeaderInfo()
		{
			PidsHeaderInfo headerInfo = new PidsHeaderInfo();
			try
			{

				using (StreamReader sr = File.OpenText(this.FileInfo.FullName))
				{
					while (!sr.EndOfStream)
					{
						string line = sr.ReadLine();
						if (line.ToLower().Contains("<pids-collection "))
						{
							headerInfo.Year = int.Parse(System.Text.RegularExpressions.Regex.Match(line, "[Yy][Ee][Aa][Rr]=\"(\\d{4})\"").Groups[1].Value);
							headerInfo.Make = System.Text.RegularExpressions.Regex.Match(line, "[Mm][Aa][Kk][Ee]=\"(\\w*)\"").Groups[1].Value;
							break;
						}
					}
				}
			}
			catch (Exception ex)
			{
				Logger.WriteLine(String.Format("Get PIDS header error: {0}", ex.Message));
			}

			return headerInfo;
		}

		/// <summary>
		/// Reads the description attribute from the first pids-collection line. The greedy (.*)
		/// runs to the last quote on that line, so the attribute has to be the last quoted one:
		/// description="a" make="b" would capture a" make="b. A missing file or line gives an empty
		/// string, and errors are logged.
		/// </summary>
		private string GetPIDSAdditionalInfo()
		{
			string notes = string.Empty;
			try
			{
				
				using(StreamReader sr = File.OpenText(this.FileInfo.FullName))
				{
					while(!sr.EndOfStream)
					{
						string line = sr.ReadLine();
						if(line.ToLower().Contains("<pids-collection "))
						{
							notes = System.Text.RegularExpressions.Regex.Match(line, "[Dd][Ee][Ss][Cc][Rr][Ii][Pp][Tt][Ii][Oo][Nn]=\"(.*)\"").Groups[1].Value;
							// Line breaks are stored as XML character references inside the
							// attribute and turned back into CRLF here, and the escaped XML
							// characters are decoded. SetPIDSAdditionalInfo does the reverse.
							notes = System.Net.WebUtility.HtmlDecode(notes.Replace("&#xD;&#xA;", Environment.NewLine));
							break;
						}
					}
				}
			}
			catch (Exception ex)
			{
				Logger.WriteLine(String.Format("Get PIDS notes error: {0}", ex.Message));
			}
			
			return notes;
		}

		/// <summary>
		/// Rewrites the file line by line into a ".tmp" sibling. Only the pids-collection line is
		/// changed: the old description is replaced in place, or a new attribute is added before
		/// the line's last character. The temp file then replaces the original. Returns true only
		/// when every step succeeds, and any exception is logged.
		/// </summary>
		private bool SetPIDSAdditionalInfo(string additionalInfoString)
		{
			bool retVal = false;

			try
			{
				// XML special characters are escaped first and line breaks encoded second. That
				// keeps the "&" of the inserted character references from being escaped again, and
				// GetPIDSAdditionalInfo undoes both steps.
				additionalInfoString = System.Security.SecurityElement.Escape(additionalInfoString).Replace(Environment.NewLine, "&#xD;&#xA;");
				Cursor.Current = Cursors.WaitCursor;

				using (StreamReader sr = File.OpenText(this.FileInfo.FullName))
				{
					using (StreamWriter sw = new StreamWriter(this.FileInfo.FullName + ".tmp"))
					{
						while(!sr.EndOfStream)
						{
							// Every line is trimmed before it is written back, so leading
							// indentation in the file is not kept.
							string line = sr.ReadLine().Trim();
							if(line.ToLower().Contains("<pids-collection "))
							{
								// The leading space keeps this check from matching inside another
								// attribute name that ends in "description".
								if(line.ToLower().Contains(" description="))
								{
									System.Text.RegularExpressions.Group oldNotes = System.Text.RegularExpressions.Regex.Match(line, "[Dd][Ee][Ss][Cc][Rr][Ii][Pp][Tt][Ii][Oo][Nn]=\"(.*)\"").Groups[1];
									// Uses the group's index and length to swap out only the old
									// value between the quotes. The attribute name and quotes stay
									// as they were.
									line = line.Remove(oldNotes.Index, oldNotes.Length).Insert(oldNotes.Index, additionalInfoString);
								}
								else
								{
									// Inserts before the final character, normally the closing
									// ">". For <pids-collection make="X"> this gives
									// <pids-collection make="X" description="...">.
									line = line.Insert(line.Length - 1, String.Format(" description=\"{0}\"", additionalInfoString));
								}
								
							}
							
							sw.WriteLine(line);
						}
					}
				}
				
				// The original is deleted before the move because File.Move will not overwrite an
				// existing target.
				File.Delete(this.FileInfo.FullName);	
				File.SetAttributes(this.FileInfo.FullName + ".tmp", FileAttributes.Normal);
				File.Move(this.FileInfo.FullName + ".tmp", this.FileInfo.FullName);
				Cursor.Current = Cursors.Default;
				IsDirty = false;
				retVal = true;
				
			}
			catch (Exception ex)
			{
				Logger.WriteLine(String.Format("Set PIDS notes error: {0}", ex.Message));
			}
			
			return retVal;
		}

		/// <summary>
		/// Builds a multi-line summary from the deserialized codes file. First come "name: value"
		/// for each item of the first data-item group, then VIN, license plate, odometer and date,
		/// then the note. Every field has line breaks removed and is trimmed. A null document or
		/// any exception, such as a missing data section, gives an empty string.
		/// </summary>
		private string GetCodesAdditionalInfo()
		{
			System.Text.StringBuilder addInfo = new System.Text.StringBuilder(string.Empty);

			VDoc codesFile = null;
			string vin = null;
			string license = null;
			string odometer = null;
			string note = null;
			string[] noteLines = null;

			try
			{
				codesFile = DortatroCodesFile.DeserializeCodesFile(this.FileInfo.FullName);

				if (codesFile != null)
				{
					string date = codesFile.DateCreated?.Replace(Environment.NewLine, String.Empty).Trim();

					if (codesFile.VehicleIdentificationNumber != null)
					{
						vin = codesFile.VehicleIdentificationNumber.Replace(Environment.NewLine, String.Empty).Trim();
					}

					if (codesFile.LicensePlateNumber != null)
					{
						license = codesFile.LicensePlateNumber.Replace(Environment.NewLine, String.Empty).Trim();
					}

					if (codesFile.Odometer != null)
					{
						odometer = codesFile.Odometer.Replace(Environment.NewLine, String.Empty).Trim();
					}
					
					// Only the first entry of DataItems is listed, and an empty or null collection
					// ends up in the catch.
					Item[] items = codesFile.VDocSection.DataItems[0].Item;

					if (codesFile.UserNote != null)
					{
						// The note text comes from Content and is read only when UserNote is
						// present.
						note = codesFile.Content;
						if (note != null)
						{
							// Bare line feeds are widened so that the split on Environment.NewLine
							// finds them. A multi-line note becomes indented lines with blank
							// lines dropped, and a single-line note is printed inline.
							note = note.Replace("\n", "\r\n");
							if (note.Contains(Environment.NewLine))
							{
								noteLines = note.Split(new string[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries);
							}
						}
					}



					foreach (Item item in items)
					{
						// Items with an empty name or value, or named "ben" in any case, are left
						// out. A name "X" with value " 12 " is printed as "X: 12".
						if (!String.IsNullOrEmpty(item.name) && !String.IsNullOrEmpty(item.value) && !item.name.ToLower().Equals("ben"))
						{
							string name = item.name.Replace(Environment.NewLine, String.Empty).Trim();
							string val = item.value.Replace(Environment.NewLine, String.Empty).Trim();
							addInfo.AppendFormat("{0}: {1}{2}", name,val, Environment.NewLine);
						}
					}

					if (!String.IsNullOrEmpty(vin))
					{
						addInfo.AppendFormat("VIN: {0}{1}", vin, Environment.NewLine);
					}

					if (!String.IsNullOrEmpty(license))
					{
						addInfo.AppendFormat("{0}: {1}{2}", TALTANOR.Common.Properties.Common_Resources.Text_LicensePlate, license, Environment.NewLine);
					}

					if (!String.IsNullOrEmpty(odometer))
					{
						addInfo.AppendFormat("{0}: {1}{2}", TALTANOR.Common.Properties.Common_Resources.Text_Odometer, odometer, Environment.NewLine);
					}

					if (!String.IsNullOrEmpty(date))
					{
						addInfo.AppendFormat("{0}: {1}{2}", TALTANOR.Common.Properties.Common_Resources.Text_Date.ToUpper(), date, Environment.NewLine);
					}


					if (noteLines  != null)
					{
						addInfo.AppendLine("NOTE:");

						foreach (string noteLine in noteLines) 
						{
							addInfo.AppendFormat("  {0}{1}", noteLine, Environment.NewLine);
						}
					}
					else if (!String.IsNullOrEmpty(note))
					{
						addInfo.AppendFormat("NOTE: {0}{1}", note, Environment.NewLine);
					}
				}
				else
				{
					addInfo = new System.Text.StringBuilder(string.Empty);
				}
			}
			catch (Exception)
			{
				addInfo = new System.Text.StringBuilder(string.Empty);
			}

			

			return addInfo.ToString();
		}

		#endregion
		
		#region Header Info
		
		/// <summary>
		/// Returns null for types with no header reader, such as BMP and XML codes files, even
		/// though ContainsHeaderInfo is true for them. The extension groups do not overlap, so at
		/// most one branch sets the result.
		/// </summary>
		public IHeaderInfo GetHeaderInfo()
		{
			IHeaderInfo headerInfo = null;

			if (ContainsExtension(this.FileExtension, FILE_EXTENSIONS_LSPI_PRESET) ||
				ContainsExtension(this.FileExtension, FILE_EXTENSIONS_LSPI) || ContainsExtension(this.FileExtension, FILE_EXTENSIONS_SCANNER_MODIS))
			{
				headerInfo = this.GetModisHeaderInfo();
			}

			if (ContainsExtension(this.FileExtension, FILE_EXTENSIONS_SCOPE) || ContainsExtension(this.FileExtension, FILE_EXTENSIONS_SCOPE_PRESET))
			{
				headerInfo = this.GetScopeHeaderInfo();
			}

			if (ContainsExtension(this.FileExtension, FILE_EXTENSIONS_PIDS))
			{
				headerInfo = this.GetPIDSHeaderInfo();
			}

			return headerInfo;
		}



		/// <summary>
		/// A year of 0 or less is passed to the MODIS writer as an empty string, which writes the
		/// empty-field marker. Scope files read their existing header first so that the description
		/// survives. Other types, PIDS included, return false.
		/// </summary>
		public bool SetHeaderInfo(int year, string make, string model, string testSensor, string testConditionResult)
		{
			bool retVal = false;

			if (ContainsExtension(this.FileExtension, FILE_EXTENSIONS_LSPI_PRESET) || ContainsExtension(this.FileExtension, FILE_EXTENSIONS_LSPI) || ContainsExtension(this.FileExtension, FILE_EXTENSIONS_SCANNER_MODIS))
			{
				ModisHeaderInfo modisHeaderInfo = new ModisHeaderInfo();
				modisHeaderInfo.Year = year > 0 ? year.ToString() : String.Empty;
				modisHeaderInfo.Make = make;
				modisHeaderInfo.Model = model;
				modisHeaderInfo.TestSensor = testSensor;
				modisHeaderInfo.TestConditionResult = testConditionResult;
				retVal = this.SetModisHeaderInfo(modisHeaderInfo);
			}

			if (ContainsExtension(this.FileExtension, FILE_EXTENSIONS_SCOPE) || ContainsExtension(this.FileExtension, FILE_EXTENSIONS_SCOPE_PRESET))
			{
				ScopeHeaderInfo scopeInfo = this.ReadScopeHeader();
				scopeInfo.Year = year;
				scopeInfo.Make = make;
				scopeInfo.Model = model;
				scopeInfo.TestSensor = testSensor;
				scopeInfo.TestConditionResult = testConditionResult;
				retVal = this.SetScopeHeaderInfo(scopeInfo);
			}

			return retVal;
		}

		/// <summary>
		/// Decodes five little-endian 32-bit fields from the start of the file: stamp, year, make,
		/// sensor and result index, at offsets 0, 4, 8, 12 and 16. The read must return exactly the
		/// marshaled struct size, which ties MODIS_INFO_HEADER_SIZE to that struct. Any failure is
		/// swallowed and gives an empty ModisHeaderInfo.
		/// </summary>
		private ModisHeaderInfo GetModisHeaderInfo()
		{
			ModisHeaderInfo headerInfo = new ModisHeaderInfo();
			MODISDATEFILEHEADER	modisFileInfo = new MODISDATEFILEHEADER();
			System.IO.FileStream	fs = null;

			try
			{
				modisFileInfo.dwStamp = 0;
				modisFileInfo.yearIdx = modisFileInfo.makerIdx = modisFileInfo.testAreaIdx = modisFileInfo.testResultIdx = 0;
				if (this.FileInfo.Exists == false) 
				{
					throw new System.IO.FileNotFoundException("File not found", this.FullPathName);
				}
				
										
				fs = this.FileInfo.Open(System.IO.FileMode.Open, System.IO.FileAccess.Read);
				if (fs == System.IO.Stream.Null) 
				{
					throw new System.Exception("Unable to open file stream for read");
				}
				
				int dataSize = System.Runtime.InteropServices.Marshal.SizeOf(modisFileInfo);
				byte []fileBuffer = new byte[MODISFileInfo.MODIS_INFO_HEADER_SIZE];
				int len = fs.Read(fileBuffer,  0,  MODISFileInfo.MODIS_INFO_HEADER_SIZE);
				if (len != dataSize) 
				{
					throw new System.Exception("Incorrect number of bytes read [" + len + "]! File: " + this.FullFileName);
				}

				int bs1, bs2, bs3, bs4;
				bs1 = fileBuffer[0];
				// Byte 1 is shifted by 8, byte 2 by 16 and byte 3 by 24. The bytes 05 00 00 00
				// therefore give 5.
				bs2 = fileBuffer[1] << 8;
				bs3 = fileBuffer[2] << 16;
				bs4 = fileBuffer[3] << 24;
				modisFileInfo.dwStamp = (uint)(bs1 + bs2 + bs3 + bs4);

				bs1 = fileBuffer[4];
				bs2 = fileBuffer[5] << 8;
				bs3 = fileBuffer[6] << 16;
				bs4 = fileBuffer[7] << 24;
				modisFileInfo.yearIdx = Convert.ToInt32(bs1 + bs2 + bs3 + bs4);
                
				bs1 = fileBuffer[8];
				bs2 = fileBuffer[9] << 8;
				bs3 = fileBuffer[10] << 16;
				bs4 = fileBuffer[11] << 24;
				modisFileInfo.makerIdx = Convert.ToInt32(bs1 + bs2 + bs3 + bs4);

				bs1 = fileBuffer[12];
				bs2 = fileBuffer[13] << 8;
				bs3 = fileBuffer[14] << 16;
				bs4 = fileBuffer[15] << 24;
				modisFileInfo.testAreaIdx = Convert.ToInt32(bs1 + bs2 + bs3 + bs4);

				bs1 = fileBuffer[16];
				bs2 = fileBuffer[17] << 8;
				bs3 = fileBuffer[18] << 16;
				bs4 = fileBuffer[19] << 24;
				modisFileInfo.testResultIdx = Convert.ToInt32(bs1 + bs2 + bs3 + bs4);

				// A field equal to the no-selection value is left unset. A year index above 0 and
				// below the current calendar year maps to base year plus index. Index 0 maps to
				// YearOther, and anything else becomes the no-selection value as text.
				if (modisFileInfo.yearIdx != MODISFileInfo.NOTATION_FILED_NO_SELECTION) 
				{
					if (modisFileInfo.yearIdx > 0 && modisFileInfo.yearIdx < System.DateTime.Now.Year)
					{
						headerInfo.Year = Convert.ToString(MODISFileInfo.MODISFiles_BaseYear + modisFileInfo.yearIdx);
					}
					else if (modisFileInfo.yearIdx == 0)
					{
						headerInfo.Year = MODISFileInfo.YearOther;
					}
					else	
					{
						headerInfo.Year = Convert.ToString(MODISFileInfo.NOTATION_FILED_NO_SELECTION);
					}
				}
				
				if (modisFileInfo.makerIdx != MODISFileInfo.NOTATION_FILED_NO_SELECTION) 
				{
					// An index outside ListOfMakes becomes the no-selection value as text instead
					// of throwing. The sensor and condition fields below follow the same rule with
					// their own lists.
					if ((modisFileInfo.makerIdx >= 0) && (modisFileInfo.makerIdx < MODISFileInfo.ListOfMakes.Length))
					{
						headerInfo.Make = MODISFileInfo.ListOfMakes[modisFileInfo.makerIdx];
					}
					else
					{
						headerInfo.Make = Convert.ToString(MODISFileInfo.NOTATION_FILED_NO_SELECTION);
					}
				}
				
				if (modisFileInfo.testAreaIdx != MODISFileInfo.NOTATION_FILED_NO_SELECTION) 
				{
					if ((modisFileInfo.testAreaIdx >= 0) && (modisFileInfo.testAreaIdx < MODISFileInfo.ListOfSensors.Length))
					{
						headerInfo.TestSensor = MODISFileInfo.ListOfSensors[modisFileInfo.testAreaIdx];
					}
					else
					{
						headerInfo.TestSensor = Convert.ToString(MODISFileInfo.NOTATION_FILED_NO_SELECTION);
					}
				}
				
				if (modisFileInfo.testResultIdx != MODISFileInfo.NOTATION_FILED_NO_SELECTION) 
				{
					if ((modisFileInfo.testResultIdx >= 0) && (modisFileInfo.testResultIdx < MODISFileInfo.ListOfConditions.Length))
					{
						headerInfo.TestConditionResult = MODISFileInfo.ListOfConditions[modisFileInfo.testResultIdx];
					}
					else
					{
						headerInfo.TestConditionResult = Convert.ToString(MODISFileInfo.NOTATION_FILED_NO_SELECTION);
					}
				}
			}
			catch (Exception)
			{
			}
			finally
			{
				if (fs != null)  
				{
					fs.Close();
				}
			}

			return headerInfo;
		}

		/// <summary>
		/// Reads the existing header to keep its four stamp bytes. It then rebuilds the four index
		/// fields from the text values and writes MODIS_INFO_HEADER_SIZE bytes back at offset 0, so
		/// header bytes past offset 19 are written as zero. It returns false only for a missing
		/// file or a short header read. Exceptions, such as a non-numeric year, are shown in a
		/// message box, and the method still returns true.
		/// </summary>
		private bool SetModisHeaderInfo(ModisHeaderInfo headerInfo)
		{
			int writesize;
			int bs1, bs2, bs3, bs4;
			MODISDATEFILEHEADER	modisFileInfo = new MODISDATEFILEHEADER();
			System.IO.FileStream		fs = null;
			byte[] bytearray;

			try
			{
				if (this.FileInfo.Exists == false) 
				{
					return false;
				}
				this.FileInfo.Attributes = System.IO.FileAttributes.Normal;
				modisFileInfo.dwStamp = 0;
				modisFileInfo.yearIdx = modisFileInfo.makerIdx = modisFileInfo.testAreaIdx = modisFileInfo.testResultIdx = 0;
				fs = this.FileInfo.Open(System.IO.FileMode.Open, System.IO.FileAccess.ReadWrite);
				writesize = System.Runtime.InteropServices.Marshal.SizeOf(modisFileInfo);
				bytearray = new byte[MODISFileInfo.MODIS_INFO_HEADER_SIZE];
				if (fs.Read(bytearray,  0,  MODISFileInfo.MODIS_INFO_HEADER_SIZE) != writesize)
				{
					return false;
				}
				bs1 = 0;
				bs1 = bytearray[0];
				bs2 = bytearray[1] << 8;
				bs3 = bytearray[2] << 16;
				bs4 = bytearray[3] << 24;
				modisFileInfo.dwStamp = (uint)(bs1 + bs2 + bs3 + bs4);

				byte []setbytes = new byte[MODISFileInfo.MODIS_INFO_HEADER_SIZE];
				for (int i = 0; i < 4; ++i)
				{
					setbytes[i] = bytearray[i];
				}

				int val = -1;
				
				if (headerInfo.Year == String.Empty)
				{
					// An empty field is written as a fixed four-byte pattern. The same pattern is
					// used for make, sensor and result below.
					setbytes[4] = 0x19;
					setbytes[5] = 0xfc;
					setbytes[6] = setbytes[7] = 0xff;
				}
				else if (headerInfo.Year == MODISFileInfo.YearOther)
				{
					setbytes[4] = setbytes[5] = setbytes[6] = setbytes[7] = 0x00;
				}
				else
				{
					// Only the low byte holds the offset from the base year, and the upper three
					// bytes are zero. A year 7 above MODISFiles_BaseYear is written as 07 00 00
					// 00.
					setbytes[4] = (byte)(Convert.ToInt32(headerInfo.Year) - MODISFileInfo.MODISFiles_BaseYear);
					setbytes[5] = setbytes[6] = setbytes[7] = 0x00;
				}
				
				
				if (headerInfo.Make == String.Empty)
				{
					setbytes[8]  = 0x19;
					setbytes[9]  = 0xfc;
					setbytes[10] = 0xff;
					setbytes[11] = 0xff;
				}
				else
				{
					setbytes[9] = setbytes[10] = setbytes[11] = 0x00;
					// Stores the text's position in the matching list. Text that is not in the
					// list gives -1, which is cast to byte 0xFF with the upper bytes zero. It
					// reads back as 255 and becomes the no-selection value if the list is shorter
					// than 256 entries.
					val = new System.Collections.ArrayList(MODISFileInfo.ListOfMakes).IndexOf(headerInfo.Make);
					setbytes[8] = (byte)val;
				}
				
				if (headerInfo.TestSensor == String.Empty)
				{
					setbytes[12] = 0x19;
					setbytes[13] = 0xfc;
					setbytes[14] = 0xff;
					setbytes[15] = 0xff;
				}
				else
				{
					setbytes[13] = setbytes[14] = setbytes[15] = 0x00;
					val = new System.Collections.ArrayList(MODISFileInfo.ListOfSensors).IndexOf(headerInfo.TestSensor);
					setbytes[12] = (byte)val;
				}

				if (headerInfo.TestConditionResult == String.Empty)
				{
					setbytes[16] = 0x19;
					setbytes[17] = 0xfc;
					setbytes[18] = 0xff;
					setbytes[19] = 0xff;
				}
				else
				{
					setbytes[17] = setbytes[18] = setbytes[19] = 0x00;
					val = new System.Collections.ArrayList(MODISFileInfo.ListOfConditions).IndexOf(headerInfo.TestConditionResult);
					setbytes[16] = (byte)val;
				}

				fs.Position = 0;
				fs.Write(setbytes,  0,  MODISFileInfo.MODIS_INFO_HEADER_SIZE);
			}
			catch (System.Exception ex)
			{
				MessageBox.Show(ex.Message, Application.ProductName,  MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			finally
			{
				if (fs != null) 
				{
					fs.Close();
					fs.Dispose();
					fs = null;
				}
			}

			return true;
		}

		/// <summary>
		/// Decodes the whole file as ASCII and deserializes the text before the first
		/// HEADER_SEPERATOR as the header. A file without the separator makes Substring throw, and
		/// the error is swallowed. The caller then gets a default ScopeHeaderInfo, which
		/// SetScopeAdditionalInfo and SetHeaderInfo go on to write back.
		/// </summary>
		private ScopeHeaderInfo ReadScopeHeader()
		{
			ScopeHeaderInfo headerInfo = new ScopeHeaderInfo();
			System.IO.FileStream fs = null;
			try
			{
				fs = this.FileInfo.Open(System.IO.FileMode.Open, System.IO.FileAccess.Read);
				if (fs == System.IO.Stream.Null) 
				{
					throw new System.IO.IOException("Unable to open file stream for read");
				}
				byte[] buffer = new byte[fs.Length];
				fs.Read(buffer, 0, buffer.Length);
				string strBuffer = new System.Text.ASCIIEncoding().GetString(buffer);
				string scopeHeader = strBuffer.Substring(0, strBuffer.IndexOf(ScopeFileInfo.HEADER_SEPERATOR));
				headerInfo.DeSerialize(scopeHeader);
			}
			catch
			{
			}
			finally
			{
				if (fs != null) 
				{
					fs.Close();
					fs.Dispose();
					fs = null;
				}
			}

			return headerInfo;
		}
		
		/// <summary>
		/// Replaces everything before the first separator with the newly serialized header. It
		/// keeps the separator and all bytes after it. With a 100-byte old header, a 1000-byte file
		/// and an 80-byte new header, the result is 980 bytes. It returns false on any exception. A
		/// file without the separator gives an index of -1, which makes the copy length exceed the
		/// buffer and throw.
		/// </summary>
		private bool WriteScopeHeader(ScopeHeaderInfo scopeHeaderInfo)
		{
			System.IO.FileStream fs = null;
			try
			{
				
				fs = this.FileInfo.Open(System.IO.FileMode.Open, System.IO.FileAccess.ReadWrite);
				if (fs == System.IO.Stream.Null) 
				{
					throw new System.IO.IOException("Unable to open file stream for read");
				}

				// Read the custom headers.
				byte[] buffer = new byte[fs.Length];
				fs.Read(buffer, 0, buffer.Length);
				System.Text.ASCIIEncoding encoding = new System.Text.ASCIIEncoding();
				// ASCII decoding gives one character per byte, so the separator's character index
				// is also its byte offset in buffer.
				string strBuffer = encoding.GetString(buffer);

				int idIndex = strBuffer.IndexOf(ScopeFileInfo.HEADER_SEPERATOR);
				string customHeader = scopeHeaderInfo.Serialize();
				
				// Read the rest of the file
				int fileOnlyLength = buffer.Length - idIndex;
				byte[] fileData = new byte[fileOnlyLength];
				System.Array.Copy(buffer, idIndex, fileData, 0, fileOnlyLength);
				
				// Prepare for writing to disk..
				byte[] newHeaderData = encoding.GetBytes(customHeader);
				byte[] newFile = new byte[newHeaderData.Length + fileOnlyLength];

				// Write the headers
				System.Array.Copy(newHeaderData, 0, newFile, 0, newHeaderData.Length);

				// Write the rest of the file.
				System.Array.Copy(fileData, 0, newFile, newHeaderData.Length, fileData.Length);

				// Write to disk.
				fs.Seek(0, SeekOrigin.Begin);
				// Setting the length before writing drops any stale tail left when the new header
				// is shorter than the old one.
				fs.SetLength(newFile.Length);
				fs.Write(newFile, 0, newFile.Length);
				return true;
			}
			catch
			{
				return false;
			}
			finally
			{
				if (fs != null) 
				{
					fs.Close();
					fs.Dispose();
					fs = null;
				}
			}			
		}

		private ScopeHeaderInfo GetScopeHeaderInfo()
		{
			return this.ReadScopeHeader();
		}

		
		private bool SetScopeHeaderInfo(ScopeHeaderInfo headerInfo)
		{
			return this.WriteScopeHeader(headerInfo);
		}

		#endregion

        #region Helper

        /// <summary>
        /// Every check runs and the last match wins. .PIDS appears in both the scanner group and
        /// the PIDS group, so it ends as Pids because that test comes later. Unlisted extensions
        /// stay Unknown.
        /// </summary>
        private static DortatroFileType GetFileType(string extension)
		{
            DortatroFileType fileType = DortatroFileType.Unknown;
			
			if (ContainsExtension(extension, FILE_EXTENSIONS_SCOPE))
			{
				fileType = DortatroFileType.Labscope;
			}
			if (ContainsExtension(extension, FILE_EXTENSIONS_LSPI))
			{
				fileType = DortatroFileType.LSPIScope;
			}

			if (ContainsExtension(extension, FILE_EXTENSIONS_SCOPE_PRESET))
			{
				fileType = DortatroFileType.LabscopePreset;
			}
			if (ContainsExtension(extension, FILE_EXTENSIONS_LSPI_PRESET))
			{
				fileType = DortatroFileType.LSPIPreset;
			}

			if (ContainsExtension(extension, FILE_EXTENSIONS_IMAGE))
			{
				fileType = DortatroFileType.Image;
			}

			if (ContainsExtension(extension, FILE_EXTENSIONS_SCANNER))
			{
				fileType = DortatroFileType.Scanner;
			}
			
			if (ContainsExtension(extension, FILE_EXTENSIONS_SCANNER_MODIS))
			{
				fileType = DortatroFileType.Scanner;
			}

			if (ContainsExtension(extension, FILE_EXTENSIONS_CODES))
			{
				fileType = DortatroFileType.Codes;
			}

			if (ContainsExtension(extension, FILE_EXTENSIONS_PIDS))
			{
				fileType = DortatroFileType.Pids;
			}

			if (ContainsExtension(extension, FILE_EXTENSIONS_PDF))
			{
				fileType = DortatroFileType.PDF;
			}

			return fileType;
        }

		/// <summary>
		/// True for the MODIS, scope, PIDS, XML codes and BMP groups. Other images, plain scanner
		/// files (.SPM, .LCM) and PDF return false, but .PIDS matches through its own group.
		/// </summary>
		private static bool HasHeaderInfo(string extension)
		{
			if (ContainsExtension(extension, FILE_EXTENSIONS_LSPI))
			{
				return true;
			}
			if (ContainsExtension(extension, FILE_EXTENSIONS_LSPI_PRESET))
			{
				return true;
			}
			if (ContainsExtension(extension, FILE_EXTENSIONS_SCANNER_MODIS))
			{
				return true;
			}
			if (ContainsExtension(extension, FILE_EXTENSIONS_SCOPE))
			{
				return true;
			}
			if (ContainsExtension(extension, FILE_EXTENSIONS_SCOPE_PRESET))
			{
				return true;
			}
			if (ContainsExtension(extension, FILE_EXTENSIONS_PIDS))
			{
				return true;
			}
			if (ContainsExtension(extension, FILE_EXTENSIONS_CODES))
			{
				return true;
			}
			if (ContainsExtension(extension, FILE_EXTENSIONS_BMP))
			{
				return true;
			}

			return false;
		}

		/// <summary>
		/// Adds a leading dot if it is missing, then compares with each entry without regard to
		/// case. Both "vsm" and ".VSM" match ".VSM".
		/// </summary>
		private static bool ContainsExtension(string extension, string[] extensions)
		{
			if (!extension.StartsWith("."))
			{
				extension = extension.Insert(0, ".");
			}
			foreach (string val in extensions)
			{
				if (String.Compare(val, extension, true) == 0)
				{
					return true;
				}
			}
			
			return false;
		}

		#endregion
	} // class
} // namespace
