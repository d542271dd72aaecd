using System.Collections.ObjectModel;
using System.ComponentModel;
using Lanrera.Common;

namespace Lanrera.Dict
{
    /// <summary>
    /// The fields of a dictionary, in their order.
    /// </summary>
    public class DictFields : Collection<IDictField>
    {
    }

    /// <summary>
    /// One column of a dictionary, as the views show and edit it.
    /// </summary>
    public class DictField : IDictField
    {
        public DictField(string internalName, DictDisplayType displayType, int ix)
        {
            InternalName = internalName;
            DisplayType = displayType;
            Ix = ix;
            Pos = ix;
            AutoAssign();
        }

        public event PropertyChangedEventHandler PropertyChanged;

        public string FieldId { get; set; }
        public string Name { get; set; }
        public string InternalName { get; set; }
        public DictDataType DataType { get; set; }
        public DictDisplayType DisplayType { get; set; }
        public DictIndexType IndexType { get; set; }
        public int Ix { get; set; }
        public int Pos { get; set; }
        public bool IsKey { get; set; }
        public bool IsReadOnly { get; set; }
        public bool IsReadOnlyReadOnly { get; set; }
        public bool IsHidden { get; set; }
        public bool IsSystem { get; set; }

        /// <summary>
        /// Infers the id, name, type and flags from the internal name: the entry id is the
        /// read-only integer key, the headwords are indexed text.
        /// </summary>
        public void AutoAssign()
        {
            FieldId = FieldId ?? InternalName;
            Name = Name ?? InternalName;
            switch (InternalName)
            {
                case Constants.FieldName.ENTRYID:
                    DataType = DictDataType.Integer;
                    IndexType = DictIndexType.Unique;
                    IsKey = IsReadOnly = IsSystem = true;
                    break;
                case Constants.FieldName.TRADITIONAL:
                case Constants.FieldName.SIMPLIFIED:
                    DataType = DictDataType.Text;
                    IndexType = DictIndexType.Index;
                    break;
                default:
                    DataType = DictDataType.Text;
                    break;
            }
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(""));
        }
    }
}
