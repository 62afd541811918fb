/*
 * Checks how DortatroFile reads and rewrites the user note and the vehicle header in three kinds
 * of file, and the name it reports. Each test writes a file into its own temporary folder and
 * opens it with a new DortatroFile; Dispose deletes the folder with everything in it. The files
 * are an XML Vehicle element followed by binary bytes, a PIDS XML file whose note is a description
 * attribute, and a BMP whose note is a fixed trailer after the pixels. The tests compare what the
 * getters return with what was written, before and after each setter.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using TALTANOR.Common;
using Xunit;

namespace TALTANOR.Tests
{
    public class CommonFileTests : IDisposable
    {
        /// <summary>
        /// xunit makes a new instance for each test, and the GUID keeps each instance's folder
        /// apart from every other.
        /// </summary>
        private readonly string _dir = Path.Combine(Path.GetTempPath(), "common-" + Guid.NewGuid().ToString("N"));

        public CommonFileTests() { Directory.CreateDirectory(_dir); }

        public void Dispose() { Directory.Delete(_dir, true); }

        private string Write(string name, byte[] data)
        {
            string path = Path.Combine(_dir, name);
            File.WriteAllBytes(path, data);
            return path;
        }

        [Fact]
        public void ScopeNoteAndHeaderAreReadAndRewrittenBeforeTheBinaryPart()
        {
            // These bytes are appended after the XML, and they must still end the file after both
            // setters have rewritten the XML part.
            byte[] binary = { 0x40, 0x40, 0x00, 0x01, 0xFE, 0xFF, 0x40 };
            string path = Write("TRACE.VSM", Encoding.ASCII.GetBytes(
                "<Vehicle year=\"2005\" make=\"Ford\" model=\"Focus\"><Description>misfire at idle</Description></Vehicle>")
                .Concat(binary).ToArray());
            DortatroFile file = new DortatroFile(path);

            Assert.Equal("misfire at idle", file.GetAdditionalInfo());
            Assert.Equal(2005, file.GetHeaderInfo().Year);
            Assert.Equal("Focus", file.GetHeaderInfo().Model);

            // Changing the header must leave the note in the Description element as it was.
            Assert.True(file.SetHeaderInfo(2007, "Honda", "Civic", string.Empty, string.Empty));
            Assert.Equal("misfire at idle", file.GetAdditionalInfo());
            Assert.True(file.SetAdditionalInfo("plug wire"));

            IHeaderInfo header = file.GetHeaderInfo();
            Assert.Equal("plug wire", file.GetAdditionalInfo());
            Assert.Equal(2007, header.Year);
            Assert.Equal("Civic", header.Model);
            // The last seven bytes of the file are compared with the appended ones, so the rewrite
            // must keep the binary part byte for byte.
            Assert.Equal(binary, File.ReadAllBytes(path).Skip(File.ReadAllBytes(path).Length - binary.Length).ToArray());
        }

        [Fact]
        public void PidsNoteIsWrittenIntoAnEmptyDescriptionAndReadBack()
        {
            string path = Write("LIVE.PIDS", Encoding.UTF8.GetBytes(
                "<?xml version=\"1.0\"?>\n<pids-collection year=\"2010\" make=\"Ford\" description=\"\">\n<pid name=\"RPM\"/>\n</pids-collection>\n"));
            DortatroFile file = new DortatroFile(path);

            Assert.True(file.SetAdditionalInfo("cold start" + Environment.NewLine + "stall"));

            // An XML parser turns a raw line break in an attribute value into a space, so the
            // note's line break is expected as character references, and reading the note must
            // restore it.
            Assert.Contains("description=\"cold start&#xD;&#xA;stall\"", File.ReadAllText(path));
            Assert.Equal("cold start" + Environment.NewLine + "stall", file.GetAdditionalInfo());
            Assert.Equal(2010, file.GetHeaderInfo().Year);
            Assert.Equal("Ford", file.GetHeaderInfo().Make);

            // Quotes, ampersands and angle brackets are escaped, so the file stays well-formed XML.
            Assert.True(file.SetAdditionalInfo("\"R&D\" <idle>"));
            System.Xml.Linq.XDocument.Load(path);
            Assert.Equal("\"R&D\" <idle>", file.GetAdditionalInfo());
        }

        [Fact]
        public void BmpNoteIsTheTrailerOf241BytesAfterThePixels()
        {
            // 54 bytes of BMP file and info header, then 4 bytes for one 24-bit pixel row padded
            // to a multiple of four, then 241 bytes for the note.
            byte[] bmp = new byte[54 + 4 + 241];
            bmp[0] = (byte)'B'; bmp[1] = (byte)'M';
            // Header fields by offset: 2 is the file size, 10 is where the pixel data starts (54),
            // 14 is the info header size (40), 18 and 22 are a width and height of 1, 26 is the
            // planes, 28 is bits per pixel and 34 is the pixel data size.
            BitConverter.GetBytes(bmp.Length).CopyTo(bmp, 2);
            BitConverter.GetBytes(54).CopyTo(bmp, 10);
            BitConverter.GetBytes(40).CopyTo(bmp, 14);
            BitConverter.GetBytes(1).CopyTo(bmp, 18);
            BitConverter.GetBytes(1).CopyTo(bmp, 22);
            BitConverter.GetBytes((short)1).CopyTo(bmp, 26);
            BitConverter.GetBytes((short)24).CopyTo(bmp, 28);
            BitConverter.GetBytes(4).CopyTo(bmp, 34);
            // Offset 58 is 54 + 4, the first byte after the pixels; the rest of the trailer stays
            // zero, which is why the note is compared with its trailing NULs trimmed.
            Encoding.ASCII.GetBytes("2004 Ford Focus").CopyTo(bmp, 58);

            string note = new DortatroFile(Write("SHOT.BMP", bmp)).GetAdditionalInfo();

            Assert.Equal("2004 Ford Focus", note.TrimEnd('\0'));
            // The first 58 bytes hold only header and pixels, so a file without the trailer must
            // give an empty note.
            Assert.Equal(string.Empty, new DortatroFile(Write("PLAIN.BMP", bmp.Take(58).ToArray())).GetAdditionalInfo());
        }

        [Fact]
        public void NameOfAFileWithoutExtensionKeepsItsLastCharacter()
        {
            Assert.Equal("README", new DortatroFile(Write("README", new byte[1])).Name);
        }
    }
}
