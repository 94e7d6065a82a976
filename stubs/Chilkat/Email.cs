// Stand-in for Chilkat.Email (paid, not served): the members this program reads.
using System;

namespace Chilkat
{
    public class Email
    {
        public string Subject { get; set; }
        public string FromName { get; set; }
        public string FromAddress { get; set; }
        public int NumTo { get; set; }
        public DateTime EmailDate { get; set; }

        public string GetToName(int index) { throw new NotImplementedException(); }
        public string GetToAddr(int index) { throw new NotImplementedException(); }
    }
}
