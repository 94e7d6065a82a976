// Stand-in for BrightIdeasSoftware.OLVColumn and HeaderFormatStyle (not served): a ColumnHeader reading its aspect by reflection.
using System.Reflection;
using System.Windows.Forms;

namespace BrightIdeasSoftware
{
    public class OLVColumn : ColumnHeader
    {
        // The name of a public property or field of the row object shown in this column.
        public string AspectName { get; set; }

        public ImageGetterDelegate ImageGetter { get; set; }

        internal string GetAspectText(object rowObject)
        {
            if (rowObject == null || string.IsNullOrEmpty(this.AspectName))
            {
                return string.Empty;
            }
            object value = null;
            PropertyInfo property = rowObject.GetType().GetProperty(this.AspectName, BindingFlags.Public | BindingFlags.Instance);
            if (property != null)
            {
                value = property.GetValue(rowObject, null);
            }
            else
            {
                FieldInfo field = rowObject.GetType().GetField(this.AspectName, BindingFlags.Public | BindingFlags.Instance);
                if (field != null)
                {
                    value = field.GetValue(rowObject);
                }
            }
            return value == null ? string.Empty : value.ToString();
        }
    }

    // Only declared by the program (a header style field); it carries nothing.
    public class HeaderFormatStyle
    {
    }
}
