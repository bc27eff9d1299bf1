/*
 * Round-trips text through UTF-8 and GZip: Compress turns a string into gzip bytes, and Decompress
 * turns those bytes back into the string.
 */
using System.IO;
using System.Text;
using System.IO.Compression;


namespace WeldeMex.PriteRel.Lib
{
    public class CompressionHelper
    {
        public byte[] Compress(string textToCompress)
        {
            byte[] notCompressed = System.Text.Encoding.UTF8.GetBytes(textToCompress);

            using (MemoryStream compressedStream = new MemoryStream())
            {
                // leaveOpen is true, so compressedStream is still usable after the GZipStream is
                // disposed. Disposal must come before ToArray, because it writes the final block
                // and the gzip trailer.
                using (System.IO.Compression.GZipStream zip = new System.IO.Compression.GZipStream(compressedStream,
                    System.IO.Compression.CompressionMode.Compress, true))
                {
                    zip.Write(notCompressed, 0, notCompressed.Length);
                }

                return compressedStream.ToArray();
            }
        }

        public string Decompress(byte[] compressedBytes)
        {
            using (MemoryStream inStream = new MemoryStream(compressedBytes))
            using (MemoryStream outStream = new MemoryStream())
            {
                using (GZipStream decompress = new GZipStream(inStream, CompressionMode.Decompress, true))
                {
                    byte[] buffer = new byte[4096];
                    int numRead;
                    // Reads 4096-byte chunks until Read returns 0. Decoding happens only after all
                    // chunks are collected, so a character whose bytes span two chunks stays
                    // intact.
                    do
                    {
                        numRead = decompress.Read(buffer, 0, 4096);
                        if (numRead > 0)
                        {
                            outStream.Write(buffer, 0, numRead);
                        }
                    } while (numRead > 0);
                }
                return Encoding.UTF8.GetString(outStream.ToArray());
            }
        }
    }
}
