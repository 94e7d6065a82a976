// Stand-in for Chilkat.Gzip (paid, not served): the member this program calls.
using System;

namespace Chilkat
{
    public class Gzip
    {
        public bool UncompressFile(string inPath, string outPath) { throw new NotImplementedException(); }
    }
}
