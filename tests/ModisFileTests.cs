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
            byte[] data = new byte[20 + 3000 + 16];
            BitConverter.GetBytes(1397507149).CopyTo(data, 0);
            BitConverter.GetBytes(year).CopyTo(data, 4);
            BitConverter.GetBytes(make).CopyTo(data, 8);
            BitConverter.GetBytes(sensor).CopyTo(data, 12);
            BitConverter.GetBytes(condition).CopyTo(data, 16);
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
            Assert.Equal(2009, header.Year);
            Assert.Equal(MODISFileInfo.ListOfMakes[1], header.Make);

            Assert.True(file.SetAdditionalInfo("second note"));
            Assert.Equal("second note", new DortatroFile(path).GetAdditionalInfo());
        }
    }
}
