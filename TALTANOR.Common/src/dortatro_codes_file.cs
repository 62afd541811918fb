using System;
using System.IO;
using System.Xml.Serialization;
using System.Xml;
using System.Text.RegularExpressions;
using System.Text;

namespace TALTANOR.Common
{
    public class DortatroCodesFile
    {
        /// <summary>
        /// First deserializes the file as it stands. An InvalidOperationException triggers a
        /// re-read using the encoding chosen from the market code. Returns null when no market code
        /// is found.
        /// </summary>
        public static VDoc DeserializeCodesFile(string filePath)
        {
            VDoc vdoc = null;
            XmlSerializer serializer = new XmlSerializer(typeof(VDoc));
            // The read-only attribute is cleared before opening. A missing file throws from
            // SetAttributes, and that exception is not caught here.
            try
            {
                

                //before serializing the file remove its readonly attribute if it has been set.
                File.SetAttributes(filePath, FileAttributes.Normal);

                using (FileStream myFile = new FileStream(filePath, System.IO.FileMode.Open))
                {
                    vdoc = (VDoc)serializer.Deserialize(myFile);
                }
            }
            catch (InvalidOperationException)
            {
                try
                {

                    //the codes file we are using has UTF-16 have encoding set in this case which would clash with the deserialized memory stream of UTF-8 encoding set
                    //so we first read in memory stream then we adjust its encoding then save it  in memory and then go ahead with deserialized reading

                    string xmlSTr = System.IO.File.ReadAllText(filePath); //read in memory stream
                    string vt_version_regex = "SoftwareBuildNumber=\"\\d+.\\d+.\\d+.\\d+ ([A-Za-z][A-Za-z])\""; //grab vt version market ID code to figure out encoding format
                    MatchCollection collection = Regex.Matches(xmlSTr, vt_version_regex); //find the market ID
                    //if found market ID we will use it to munge in memory stream

                    if (collection == null || collection.Count == 0 || collection[0].Groups == null || collection[0].Groups.Count < 2) //did not find the market ID
                    {
                        // A file with no market code yields null rather than an exception.
                        return null;
                    }

                    string market = collection[0].Groups[1].ToString().ToUpper().Trim(); //inline market ID
                    string oldEncode = "UTF-8";
                    string newEncode = GetEncoding(market); // The encoding of the above XML string  

                    // The first read only located the market code; this read decodes with the
                    // market encoding.
                    xmlSTr = System.IO.File.ReadAllText(filePath, System.Text.Encoding.GetEncoding(newEncode)); //now actually read it in memory stream and munge it like we said
                    // Only a declaration naming UTF-8 (any case) is rewritten. For market PL,
                    // encoding="utf-8" becomes encoding="ISO-8859-2"; any other declaration is
                    // left as it is.
                    xmlSTr = Regex.Replace(xmlSTr, $"encoding=\"{oldEncode}\"", $"encoding=\"{newEncode}\"", RegexOptions.IgnoreCase);
                    string tempFilename = System.IO.Path.GetTempFileName();
                    // Written in the same encoding the rewritten declaration names, so the
                    // serializer decodes the bytes as declared.
                    System.IO.File.WriteAllText(tempFilename, xmlSTr, System.Text.Encoding.GetEncoding(newEncode)); //save this munged in memory stream for deserialization reading below;

                    //next do the deserialization read on the munged in memory stream
                    using (FileStream myFile = new FileStream(tempFilename, System.IO.FileMode.Open))
                    {
                        vdoc = (VDoc)serializer.Deserialize(myFile);
                    }

                    //finally delete the temporary munged in memory stream if it exists
                    if (File.Exists(tempFilename))
                        File.Delete(tempFilename);
                }
                catch (Exception)
                {
                    throw;
                }
            }
            return vdoc;
        }

        //write codes file with new report
        public static void SerializeCodesFile(string filePath, VDoc vdocData)
        {
            // A missing directory is swallowed, and the method returns without writing.
            try
            {                
                //before serializing the file remove its readonly attribute if it has been set.
                File.SetAttributes(filePath, FileAttributes.Normal);

                string output = File.ReadAllText(filePath);
                // The first encoding="..." in the file wins. For example, encoding="GB2312" writes
                // the new file as GB2312.
                string regex = "encoding=\"([A-Za-z0-9-]+)\"";
                MatchCollection collection = Regex.Matches(output, regex);
                string encodingName = string.Empty;
                try
                {
                    // An empty match list throws ArgumentOutOfRangeException, which selects the fallback.
                    encodingName = collection[0].Groups[1].ToString().ToUpper().Trim();
                }
                catch (ArgumentOutOfRangeException)
                {
                    //if we cannot find encoding version, we will try accessing 2-digit market/language code in the VT software build number
                    regex = "SoftwareBuildNumber=\"\\d+.\\d+.\\d+.\\d+ ([A-Za-z][A-Za-z])\"";
                    // If the build number also has no market code, ArgumentOutOfRangeException is
                    // thrown from inside this catch and propagates.
                    encodingName = GetEncoding(Regex.Matches(output, regex)[0].Groups[1].ToString().ToUpper().Trim());
                }

                XmlSerializer serializer = new XmlSerializer(typeof(VDoc));
                XmlSerializerNamespaces nameSpace = new XmlSerializerNamespaces();
                // An empty prefix and namespace pair stops the xsi and xsd namespace declarations
                // from being written on the root.
                nameSpace.Add("", "");
                // false overwrites the whole file rather than appending.
                using (StreamWriter writer = new StreamWriter(filePath, false, Encoding.GetEncoding(encodingName)))
                {
                    serializer.Serialize(writer, vdocData, nameSpace);
                }
            }
            catch (DirectoryNotFoundException)
            {
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// CN maps to GB2312 and PL to ISO-8859-2. Every other code, listed or unknown, maps to
        /// ISO-8859-1. The comparison is case-sensitive, so callers upper-case the code first.
        /// </summary>
        private static string GetEncoding(string market)
        {
            string enc = string.Empty;
            if (market.Equals("CN"))
            {
                enc = "GB2312";
            }
            else if (
                market.Equals("BR")
                || market.Equals("FR")
                || market.Equals("DE")
                || market.Equals("IT")
                || market.Equals("NL")
                || market.Equals("ES")
                )

            {
                enc = "ISO-8859-1";
            }
            else if (market.Equals("PL"))
            {
                enc = "ISO-8859-2";
            }
            else
            {
                enc = "ISO-8859-1";
            }

            return enc;
        }
    }

    [XmlRoot("VDoc")]
    public class VDoc
    {
        [XmlAttribute]
        public string PlatformName { get; set; }

        [XmlAttribute]
        public string PlatformSerialNumber { get; set; }

        [XmlAttribute]
        public string SoftwareBundleNumber { get; set; }

        [XmlAttribute]
        public string SoftwareBuildNumber { get; set; }

        [XmlAttribute]
        public string VATDatabaseName { get; set; }

        [XmlAttribute]
        public string DateCreated { get; set; }

        [XmlAttribute]
        public string VehicleIdentificationNumber { get; set; }

        [XmlAttribute]
        public string LicensePlateNumber { get; set; }

        [XmlAttribute]
        public string Odometer { get; set; }

        [XmlAttribute]
        public string VehicleSystemReport
        {
            get; set;
        }

        /// <summary>
        /// Not serialized directly; it is written and read only through UserNote.
        /// </summary>
        [XmlIgnore]
        public string Content { get; set; }

        [XmlElement()]
        public XmlNode[] UserNote
        {
            // Each get wraps Content in a new CDATA section, so the note is always written as
            // CDATA.
            get
            {
                XmlDocument document = new XmlDocument();
                return new XmlNode[] { document.CreateCDataSection(Content) };
            }
            set
            {
                if (value == null)
                {
                    Content = null;
                    return;
                }

                // Only null or exactly one CDATA node is accepted. Any other shape throws
                // InvalidOperationException, which fails the whole deserialization.
                if (value.Length != 1)
                {
                    throw new InvalidOperationException(string.Format("Invalid array length {0}", value.Length));
                }

                XmlNode node = value[0];
                XmlCDataSection cdataSection = node as XmlCDataSection;
                if (cdataSection == null)
                {
                    throw new InvalidOperationException(string.Format("Invalid node type {0}", node.NodeType));
                }

                Content = cdataSection.Data;
            }
        }

        [XmlElement()]
        public VDocSection VDocSection { get; set; }
    }
}
