/*
 * Checks DortatroFile on binary data files with a fixed layout. Each file has a 20-byte header of
 * five 32-bit integers (a stamp, then year, make, sensor and condition codes), a 3000-byte note
 * area in UTF-16, and 16 more bytes. Each test builds such a file with MakeDataFile in a temporary
 * folder made for the test instance. It changes the file through one DortatroFile and reads it
 * back through a new one, so the values come from disk. The tests cover note and header round
 * trips, the backup a write leaves, a note too long for its area, a stamp with its top bit set,
 * and an unselected year.
 */
using System;
using System.IO;
using System.Text;
using TALTANOR.Common;
using Xunit;

namespace TALTANOR.Tests
{
    public class ModisFileTests : IDisposable
    {
        private readonly string _dir = Path.Combine(Path.GetTempPath(), "modis-" + Guid.NewGuid().ToString("N"));

        public ModisFileTests() { Directory.CreateDirectory(_dir); }

        public void Dispose() { Directory.Delete(_dir, true); }

        private string MakeDataFile(string name, int year, int make, int sensor, int condition, string note)
        {
            // 20 header bytes, 3000 bytes for the note and 16 after it; the note starts at offset
            // 20.
            byte[] data = new byte[20 + 3000 + 16];
            BitConverter.GetBytes(1397507149).CopyTo(data, 0);
            BitConverter.GetBytes(year).CopyTo(data, 4);
            BitConverter.GetBytes(make).CopyTo(data, 8);
            BitConverter.GetBytes(sensor).CopyTo(data, 12);
            BitConverter.GetBytes(condition).CopyTo(data, 16);
            // UTF-16 takes two bytes per character, and the rest of the note area stays zero.
            Encoding.Unicode.GetBytes(note).CopyTo(data, 20);
            string path = Path.Combine(_dir, name);
            File.WriteAllBytes(path, data);
            return path;
        }

        [Fact]
        public void DataFileNoteAndHeaderAreReadAndWrittenBack()
        {
            string path = MakeDataFile("RUN1.LSM", 30, 1, 2, 0, "first note");
            DortatroFile file = new DortatroFile(path);

            Assert.Equal("first note", file.GetAdditionalInfo());
            IHeaderInfo header = file.GetHeaderInfo();
            // A stored year code of 30 is expected to read as 2009.
            Assert.Equal(2009, header.Year);
            // The make code is read as an index into ListOfMakes.
            Assert.Equal(MODISFileInfo.ListOfMakes[1], header.Make);

            Assert.True(file.SetAdditionalInfo("second note"));
            Assert.True(file.SetHeaderInfo(2012, "Ford", string.Empty, "MAF Sensor", "Bad"));

            // A new instance reads the file again, so the checks see what was written and not
            // values kept in the first object.
            DortatroFile reread = new DortatroFile(path);
            Assert.Equal("second note", reread.GetAdditionalInfo());
            header = reread.GetHeaderInfo();
            Assert.Equal(2012, header.Year);
            Assert.Equal("Ford", header.Make);
            Assert.Equal("MAF Sensor", header.TestSensor);
            Assert.Equal("Bad", header.TestConditionResult);
            // The backup keeps the file as it was before the writes: "first note" has 10
            // characters, which is 20 bytes from offset 20.
            Assert.Equal("first note", Encoding.Unicode.GetString(File.ReadAllBytes(path + ".bak"), 20, 20));
        }

        [Fact]
        public void NoteOverThreeThousandBytesIsRefusedAndTheOldNoteStays()
        {
            string path = MakeDataFile("RUN2.SCM", 30, 1, 2, 0, "kept");

            // 1501 characters take 3002 bytes in UTF-16, two more than the note area holds; the
            // setter's result is not checked, only that the file keeps its old note.
            new DortatroFile(path).SetAdditionalInfo(new string('x', 1501));

            Assert.Equal("kept", new DortatroFile(path).GetAdditionalInfo());
        }

        [Fact]
        public void AStampWithItsTopBitSetIsReadAndKept()
        {
            string path = MakeDataFile("RUN4.LSM", 30, 1, 2, 0, "note");
            byte[] data = File.ReadAllBytes(path);
            // On a little-endian machine, byte 3 is the top byte of the stamp at offset 0; 0x9A
            // sets its top bit.
            data[3] = 0x9A;
            File.WriteAllBytes(path, data);

            Assert.Equal(2009, new DortatroFile(path).GetHeaderInfo().Year);
            Assert.True(new DortatroFile(path).SetHeaderInfo(2012, "Ford", string.Empty, string.Empty, string.Empty));
            Assert.Equal(2012, new DortatroFile(path).GetHeaderInfo().Year);
            // The header write must leave the stamp's top byte unchanged.
            Assert.Equal(0x9A, File.ReadAllBytes(path)[3]);
        }

        [Fact]
        public void UnselectedYearIsWrittenAsTheNoSelectionPattern()
        {
            string path = MakeDataFile("RUN3.LSS", 30, 1, 2, 0, "note");

            // The Data Manager passes -1 when no year is selected.
            Assert.True(new DortatroFile(path).SetHeaderInfo(-1, "Ford", string.Empty, string.Empty, string.Empty));

            // The year field at offset 4 must hold -999, which then reads back as year 0.
            Assert.Equal(-999, BitConverter.ToInt32(File.ReadAllBytes(path), 4));
            Assert.Equal(0, new DortatroFile(path).GetHeaderInfo().Year);
        }
    }
}
