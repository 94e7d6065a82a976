namespace QuadeRio
{
    // A row of the source and target lists: the shown name and its group (column 1).
    public class NamedValue
    {
        public NamedValue(string name, string group)
        {
            Name = name;
            Group = group;
        }

        public NamedValue(NamedValue other) : this(other.Name, other.Group)
        {
        }

        public string Name { get; set; }
        public string Group { get; set; }
    }

    // Image getters of the list columns: row k gets image k.
    public class IconResolver
    {
        public int count = -1;

        public object NextImageIndex(object row)
        {
            return ++count;
        }
    }
}
