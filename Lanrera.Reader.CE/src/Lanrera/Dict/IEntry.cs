using System.ComponentModel;

namespace Lanrera.Dict
{
    /// <summary>
    /// Dictionary entry interface.
    /// In DB is stored as a "Definition" property of the Term object which itself derives from Entry.
    /// </summary>
    public interface IEntry : INotifyPropertyChanged
    {
        bool IsLast { get; set; }
        int EntryId { get; set; }
        string Definition { get; set; }
        string TranslatedDef { get; set; }
        /// <summary>
        /// Back-reference to the dictionary this entry belongs to.
        /// </summary>
        IDict Source { get; set; }
    }
}
