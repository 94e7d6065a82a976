// Stand-in for BrightIdeasSoftware.ObjectListView (not served): a ListView with the members this program calls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;

namespace BrightIdeasSoftware
{
    public delegate object ImageGetterDelegate(object rowObject);

    public class ObjectListView : ListView
    {
        public ObjectListView()
        {
            this.FullRowSelect = true;
            this.MultiSelect = false;
            this.HideSelection = false;
        }

        // The row objects, in row order; setting null clears the list.
        public IEnumerable Objects
        {
            get
            {
                List<object> rows = new List<object>();
                foreach (OLVListItem item in this.Items)
                {
                    rows.Add(item.RowObject);
                }
                return rows;
            }
            set
            {
                this.SetObjects(value);
            }
        }

        // The index of the one selected row, or -1; setting selects and focuses that row.
        public int SelectedIndex
        {
            get
            {
                return this.SelectedIndices.Count == 1 ? this.SelectedIndices[0] : -1;
            }
            set
            {
                this.SelectedItems.Clear();
                if (value < 0 || value >= this.Items.Count)
                {
                    return;
                }
                ListViewItem item = this.Items[value];
                item.Selected = true;
                item.Focused = true;
                item.EnsureVisible();
            }
        }

        public OLVListItem SelectedItem
        {
            get
            {
                int index = this.SelectedIndex;
                return index < 0 ? null : this.GetItem(index);
            }
        }

        // Builds one row per object, a sub-item per column from the column's aspect; the image of
        // each row comes from column 0's ImageGetter, called once per row in object order.
        public void SetObjects(IEnumerable objects)
        {
            this.BeginUpdate();
            try
            {
                this.Items.Clear();
                this.Groups.Clear();
                this.ShowGroups = false;
                if (objects == null)
                {
                    return;
                }
                OLVColumn first = this.Columns.Count > 0 ? this.Columns[0] as OLVColumn : null;
                List<ListViewItem> items = new List<ListViewItem>();
                foreach (object rowObject in objects)
                {
                    OLVListItem item = new OLVListItem(rowObject, this.GetTexts(rowObject));
                    if (first != null && first.ImageGetter != null)
                    {
                        this.SetImage(item, first.ImageGetter(rowObject));
                    }
                    items.Add(item);
                }
                this.Items.AddRange(items.ToArray());
            }
            finally
            {
                this.EndUpdate();
            }
        }

        public void ClearObjects()
        {
            this.SetObjects(null);
        }

        public OLVListItem GetItem(int index)
        {
            return (OLVListItem)this.Items[index];
        }

        public ListViewItem.ListViewSubItem GetSubItem(int index, int columnIndex)
        {
            return this.Items[index].SubItems[columnIndex];
        }

        public OLVColumn GetColumn(int index)
        {
            return (OLVColumn)this.Columns[index];
        }

        // No sort column is ever set, so the rows keep object order (row index = object index).
        public new void Sort()
        {
        }

        // Puts the rows in groups by the column's text, one group per value, headed by the value.
        public void BuildGroups(OLVColumn column, SortOrder order)
        {
            int columnIndex = this.Columns.IndexOf(column);
            this.BeginUpdate();
            this.Groups.Clear();
            SortedDictionary<string, List<ListViewItem>> values = new SortedDictionary<string, List<ListViewItem>>(StringComparer.CurrentCulture);
            foreach (ListViewItem item in this.Items)
            {
                string key = item.SubItems[columnIndex].Text;
                if (!values.ContainsKey(key))
                {
                    values[key] = new List<ListViewItem>();
                }
                values[key].Add(item);
            }
            List<string> keys = new List<string>(values.Keys);
            if (order == SortOrder.Descending)
            {
                keys.Reverse();
            }
            foreach (string key in keys)
            {
                ListViewGroup group = new ListViewGroup(key, key);
                this.Groups.Add(group);
                foreach (ListViewItem item in values[key])
                {
                    item.Group = group;
                }
            }
            this.ShowGroups = true;
            this.EndUpdate();
        }

        // Reads the object's aspects again into its row.
        public void UpdateObject(object rowObject)
        {
            foreach (OLVListItem item in this.Items)
            {
                if (Equals(item.RowObject, rowObject))
                {
                    string[] texts = this.GetTexts(rowObject);
                    for (int i = 0; i < texts.Length && i < item.SubItems.Count; i++)
                    {
                        item.SubItems[i].Text = texts[i];
                    }
                }
            }
        }

        private string[] GetTexts(object rowObject)
        {
            string[] texts = new string[Math.Max(1, this.Columns.Count)];
            for (int i = 0; i < texts.Length; i++)
            {
                OLVColumn column = i < this.Columns.Count ? this.Columns[i] as OLVColumn : null;
                texts[i] = column == null ? string.Empty : column.GetAspectText(rowObject);
            }
            return texts;
        }

        // An int is an image index, a string an image key; images missing from SmallImageList are left out.
        private void SetImage(ListViewItem item, object image)
        {
            ImageList images = this.SmallImageList;
            if (images == null)
            {
                return;
            }
            if (image is int && (int)image >= 0 && (int)image < images.Images.Count)
            {
                item.ImageIndex = (int)image;
            }
            else if (image is string && images.Images.ContainsKey((string)image))
            {
                item.ImageKey = (string)image;
            }
        }
    }

    public class OLVListItem : ListViewItem
    {
        public OLVListItem(object rowObject, string[] texts) : base(texts)
        {
            this.RowObject = rowObject;
        }

        public object RowObject { get; private set; }
    }
}
