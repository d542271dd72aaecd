// Stand-in for the types of Xceed's WPF DataGrid that the program names (the package is not
// served): the group description the word lists derive from, and the grid context.
using System.Collections;
using System.ComponentModel;
using System.Globalization;

namespace Xceed.Wpf.DataGrid
{
    /// <summary>
    /// Groups items by the value of a property; derived descriptions compute their own group names.
    /// </summary>
    public class DataGridGroupDescription : GroupDescription
    {
        public DataGridGroupDescription()
        {
        }

        public DataGridGroupDescription(string propertyName)
        {
            PropertyName = propertyName;
        }

        public string PropertyName { get; set; }

        /// <summary>
        /// Orders the groups; null keeps them in the order they are met.
        /// </summary>
        public IComparer SortComparer { get; set; }

        public override object GroupNameFromItem(object item, int level, CultureInfo culture)
        {
            if (item == null || string.IsNullOrEmpty(PropertyName))
                return item;
            var property = TypeDescriptor.GetProperties(item)[PropertyName];
            return property == null ? null : property.GetValue(item);
        }
    }

    public class DataGridContext
    {
    }
}
