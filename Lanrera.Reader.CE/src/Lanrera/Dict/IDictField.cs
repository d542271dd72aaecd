using System.ComponentModel;

namespace Lanrera.Dict
{
    /// <summary>
    /// Details on the dictionary field. 
    /// </summary>
    public interface IDictField : INotifyPropertyChanged
    {
        string FieldId { get; set; }        // internal identifier
        string Name { get; set; }           // external name of the field
        string InternalName { get; set; }   // internal work name of the field
        DictDataType DataType { get; set; } // valid data types
        DictDisplayType DisplayType { get; set; } // type of the field
        DictIndexType IndexType { get; set; } // index type
        /// <summary>
        /// Ix is persistent and must stay stable. Reordering or hiding a field should change only
        /// Pos.
        /// </summary>
        int Ix { get; set; }                 // absolute (persistent) index
        int Pos { get; set; }                // relative index for display (see Fields enum)       

        // flags
        bool IsKey { get; set; }        // primary (DB) key
        bool IsReadOnly { get; set; }   // can edit in UI (per DisplayType)
        bool IsReadOnlyReadOnly { get; set; } // doesn't reflect back when edited
        bool IsHidden { get; set; }          // scrolled fully out (to Pos = -1)
        /// <summary>
        /// A hidden field still counts if IsSystem is set, so code that drops hidden fields must
        /// check it first.
        /// </summary>
        bool IsSystem { get; set; }          // keep it even when hidden

        void AutoAssign();                   // infer properties from InternalName and db
    }
}
