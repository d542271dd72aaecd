/*
 * Chooses whether an edited entry is saved in place or as a new entry.
 */
namespace Lanrera.Reader.CE.Views
{
    public enum CEEntryEditType
    {
        SaveAsNewEntry,
        SaveEntry,
    }
}
