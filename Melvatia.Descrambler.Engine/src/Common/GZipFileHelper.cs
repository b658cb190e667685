using System.IO;
using System.IO.Compression;

namespace Melvatia.Common.Data
{
    /// <summary>
    /// Reads and writes text files compressed with GZip.
    /// </summary>
    public static class GZipFileHelper
    {
        /// <summary>
        /// Reads the whole text of a GZip file.
        /// </summary>
        /// <exception cref="InvalidDataException">The file does not begin with the GZip header.</exception>
        public static string ReadToEnd(string fileName)
        {
            using (FileStream file = File.OpenRead(fileName))
            {
                // Told by the header rather than by GZipStream's error, which differs between
                // runtimes (Mono throws IOException).
                if (file.ReadByte() != 0x1f || file.ReadByte() != 0x8b)
                {
                    throw new InvalidDataException("Not a GZip file: " + fileName);
                }

                file.Position = 0;
                using (StreamReader reader = new StreamReader(new GZipStream(file, CompressionMode.Decompress)))
                {
                    return reader.ReadToEnd();
                }
            }
        }

        /// <summary>
        /// Writes the text to a GZip file, replacing it.
        /// </summary>
        public static void Write(string fileName, string text)
        {
            using (StreamWriter writer = new StreamWriter(new GZipStream(File.Create(fileName), CompressionMode.Compress)))
            {
                writer.Write(text);
            }
        }
    }
}
