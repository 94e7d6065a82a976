// Stand-in for Domino (the Lotus Notes COM interop of a host program, not here): a session, a database and its documents,
// written into the .nsf path in a plain text form of the stand-in's own (a header line, then "Item: value" lines, a blank line a document).
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace Domino
{
    public class NotesSession
    {
        public void Initialize(string password)
        {
        }

        // The database file; created when it isn't there and createOnFail is set.
        public NotesDatabase GetDatabase(string server, string fileName, bool createOnFail)
        {
            if (!File.Exists(fileName))
            {
                if (!createOnFail)
                    throw new FileNotFoundException("The database does not exist.", fileName);
                File.WriteAllText(fileName, "QuadeRio NSF 1\n", Encoding.UTF8);
            }
            return new NotesDatabase(fileName);
        }
    }

    public class NotesDatabase
    {
        private readonly string fileName;

        internal NotesDatabase(string fileName)
        {
            this.fileName = fileName;
        }

        public NotesDocument CreateDocument()
        {
            return new NotesDocument(fileName);
        }
    }

    public class NotesDocument
    {
        private readonly string fileName;
        private readonly Dictionary<string, object> items = new Dictionary<string, object>();

        internal NotesDocument(string fileName)
        {
            this.fileName = fileName;
        }

        public void ReplaceItemValue(string itemName, object value)
        {
            items[itemName] = value;
        }

        public bool Save(bool force, bool createResponse)
        {
            StringBuilder text = new StringBuilder();
            foreach (KeyValuePair<string, object> item in items)
                text.Append(item.Key).Append(": ").Append(Convert.ToString(item.Value).Replace("\\", "\\\\").Replace("\r", "").Replace("\n", "\\n")).Append('\n');
            File.AppendAllText(fileName, text.Append('\n').ToString(), Encoding.UTF8);
            return true;
        }
    }
}
