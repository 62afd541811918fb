/*
 * Reads a bitmap file fully into memory, takes two 32-bit header values from fixed byte offsets,
 * and then drops the buffer, so an instance keeps only the two numbers.
 */
using System;
using System.IO;

namespace TALTANOR.Common
{
    public class BitmapHeaderInfo
    {
        public int ImageOffset { get; private set; }
        public int ImageSize { get; private set; }

        private byte[] _fileData;

        /// <summary>
        /// All work happens in the constructor, and ReadFile must run before ReadHeader, which
        /// indexes the buffer. A file shorter than 38 bytes makes ReadHeader throw
        /// IndexOutOfRangeException.
        /// </summary>
        public BitmapHeaderInfo(string bitmapFilePath)
        {
            ReadFile(bitmapFilePath);
            ReadHeader();
            _fileData = null;
        }

        private void ReadFile(string fileName)
        {
            using (FileStream fs = new FileStream(fileName, FileMode.Open, FileAccess.Read))
            {
                _fileData = new byte[fs.Length];
                fs.Read(_fileData, 0, _fileData.Length);
            }
        }

        private void ReadHeader()
        {
            // Pull the bytes out in file order (little-endian)
            byte[] imageOffsetByte = new byte[4];
            imageOffsetByte[0] = _fileData[10];
            imageOffsetByte[1] = _fileData[11];
            imageOffsetByte[2] = _fileData[12];
            imageOffsetByte[3] = _fileData[13];

            // BitConverter uses machine byte order, so on little-endian hosts this matches the
            // file's little-endian layout.
            this.ImageOffset = BitConverter.ToInt32(imageOffsetByte, 0);

            byte[] imageSizeByte = new byte[4];
            imageSizeByte[0] = _fileData[34];
            imageSizeByte[1] = _fileData[35];
            imageSizeByte[2] = _fileData[36];
            imageSizeByte[3] = _fileData[37];
            this.ImageSize = BitConverter.ToInt32(imageSizeByte, 0);
        }
    }
}
