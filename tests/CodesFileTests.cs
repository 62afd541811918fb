/*
 * Round-trips codes XML files through DortatroCodesFile and checks what
 * DortatroFile.GetAdditionalInfo shows for them. Each test writes one file into its own temporary
 * folder with MakeCodesFile, varying only the DateCreated attribute, the YEAR value and the byte
 * encoding. The constructor creates the folder and Dispose removes it with its contents.
 */
using System;
using System.IO;
using System.Text;
using TALTANOR.Common;
using Xunit;

namespace TALTANOR.Tests
{
    public class CodesFileTests : IDisposable
    {
        private readonly string _dir = Path.Combine(Path.GetTempPath(), "codes-" + Guid.NewGuid().ToString("N"));

        public CodesFileTests() { Directory.CreateDirectory(_dir); }

        public void Dispose() { Directory.Delete(_dir, true); }

        /// <summary>
        /// dateCreated is pasted in as raw attribute text, so it must carry its own leading space,
        /// or be empty to leave the attribute out. The declaration always says utf-8, whatever
        /// encoding the bytes are written in.
        /// </summary>
        private string MakeCodesFile(string name, string dateCreated, string year, Encoding encoding)
        {
            string xml = "<?xml version=\"1.0\" encoding=\"utf-8\"?>\n" +
                "<VDoc PlatformName=\"MODISEdge\" SoftwareBundleNumber=\"19.4\" SoftwareBuildNumber=\"19.4.0.12 FR\"" + dateCreated +
                " VehicleIdentificationNumber=\"1FTFW1ET5DFC10312\" LicensePlateNumber=\"ABC123\" Odometer=\"12000\">\n" +
                " <UserNote><![CDATA[note]]></UserNote>\n" +
                " <VDocSection Name=\"Codes\">\n" +
                "  <DataItems componentName=\"Vehicle\"><Item name=\"YEAR\" value=\"" + year + "\"/><Item name=\"ben\" value=\"x\"/><Item name=\"SYSTEM\" value=\"Engine\"/></DataItems>\n" +
                "  <DataItems componentName=\"Display\"><Item name=\"TITLEBAR\" value=\"2013 Ford F-150\"/></DataItems>\n" +
                "  <DataItems componentName=\"Codes\"><CodeScanSystems value=\"1\"><System name=\"PCM\" type=\"OBDII\" value=\"1\"><Item name=\"P0300\" value=\"Random misfire\"/></System></CodeScanSystems></DataItems>\n" +
                " </VDocSection>\n</VDoc>\n";
            string path = Path.Combine(_dir, name);
            File.WriteAllText(path, xml, encoding);
            return path;
        }

        [Fact]
        public void CodesFileIsWrittenBackAndShownAsAdditionalInfo()
        {
            string path = MakeCodesFile("SCAN1.XML", " DateCreated=\"03/07/2024 14:05:09\"", "2013", new UTF8Encoding(false));
            VDoc vdoc = DortatroCodesFile.DeserializeCodesFile(path);
            vdoc.Odometer = "12500";
            vdoc.Content = "front left";

            DortatroCodesFile.SerializeCodesFile(path, vdoc);

            Assert.Equal("P0300", DortatroCodesFile.DeserializeCodesFile(path).VDocSection.DataItems[2].CodeScanSystems.System[0].Item[0].name);
            string nl = Environment.NewLine;
            // Of the Vehicle items only YEAR and SYSTEM appear, not ben. The odometer is the
            // rewritten 12500, and NOTE comes from the Content set above, not from the UserNote
            // text.
            Assert.Equal("YEAR: 2013" + nl + "SYSTEM: Engine" + nl + "VIN: 1FTFW1ET5DFC10312" + nl + "License Plate: ABC123" + nl +
                "Odometer: 12500" + nl + "DATE: 03/07/2024 14:05:09" + nl + "NOTE: front left" + nl,
                new DortatroFile(path).GetAdditionalInfo());
        }

        [Fact]
        public void CodesFileWithoutDateCreatedStillShowsItsAdditionalInfo()
        {
            string path = MakeCodesFile("SCAN2.XML", string.Empty, "2013", new UTF8Encoding(false));

            // Only the first line is checked, so this passes whether the missing date leaves out
            // the DATE line or prints it empty.
            Assert.StartsWith("YEAR: 2013" + Environment.NewLine, new DortatroFile(path).GetAdditionalInfo());
        }

        [Fact]
        public void CodesFileNotInUtf8IsReadInTheEncodingOfItsMarket()
        {
            // Written as ISO-8859-1 under a utf-8 declaration, the é is not valid UTF-8, so the
            // YEAR value comes back intact only if the reader uses another encoding.
            string path = MakeCodesFile("SCAN3.XML", string.Empty, "Année 2013", Encoding.GetEncoding("ISO-8859-1"));

            Assert.Equal("Année 2013", DortatroCodesFile.DeserializeCodesFile(path).VDocSection.DataItems[0].Item[0].value);
        }
    }
}
