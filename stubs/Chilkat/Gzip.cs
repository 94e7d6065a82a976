// Stand-in for Chilkat.Gzip (paid, not served): the member this program calls, over GZipStream.
using System.IO;
using System.IO.Compression;

namespace Chilkat
{
    public class Gzip
    {
        // Unpacks a .gz file; false when it can't be read or written.
        public bool UncompressFile(string inPath, string outPath)
        {
            try
            {
                using (FileStream input = File.OpenRead(inPath))
                using (GZipStream gzip = new GZipStream(input, CompressionMode.Decompress))
                using (FileStream output = File.Create(outPath))
                    gzip.CopyTo(output);
                return true;
            }
            catch
            {
                return false;
            }
        }
    }
}
