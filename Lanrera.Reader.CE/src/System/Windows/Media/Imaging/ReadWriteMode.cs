/*
 * Two-value access mode; by default numbering ReadOnly is 0 and ReadWrite is 1.
 */
namespace System.Windows.Media.Imaging
{
    public enum ReadWriteMode
    {
        ReadOnly,
        ReadWrite
    }
}
