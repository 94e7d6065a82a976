// Stand-in for BrightIdeasSoftware.OLVExporter (not served): the list's columns and rows as CSV text.
using System.Text;
using System.Windows.Forms;

namespace BrightIdeasSoftware
{
    public class OLVExporter
    {
        public enum ExportFormat
        {
            CSV
        }

        private readonly ObjectListView listView;

        public OLVExporter(ObjectListView listView)
        {
            this.listView = listView;
        }

        // A header line of the column texts, then one line a row.
        public string ExportTo(ExportFormat format)
        {
            StringBuilder sb = new StringBuilder();
            string[] cells = new string[this.listView.Columns.Count];
            for (int i = 0; i < cells.Length; i++)
            {
                cells[i] = Quote(this.listView.Columns[i].Text);
            }
            sb.Append(string.Join(",", cells)).Append("\r\n");
            foreach (ListViewItem item in this.listView.Items)
            {
                for (int i = 0; i < cells.Length; i++)
                {
                    cells[i] = Quote(i < item.SubItems.Count ? item.SubItems[i].Text : string.Empty);
                }
                sb.Append(string.Join(",", cells)).Append("\r\n");
            }
            return sb.ToString();
        }

        private static string Quote(string text)
        {
            if (text.IndexOfAny(new char[] { ',', '"', '\r', '\n' }) < 0)
            {
                return text;
            }
            return "\"" + text.Replace("\"", "\"\"") + "\"";
        }
    }
}
