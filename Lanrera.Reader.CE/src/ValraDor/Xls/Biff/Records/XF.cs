/*
 * Declares a Record subtype that carries a 16-bit FormatIndex and offers an instance Save and a
 * static SaveDefaults, both taking a BinaryWriter.
 */
using System.IO;
namespace ValraDor.Xls.Biff.Records
{
    [System.ComponentModel.LicenseProvider(typeof(ValraDor.Xls.XlsLicenseProvider))]
    class XF : Record
    {
        public ushort FormatIndex;

        public XF()
        {
        }

        /// <summary>
        /// With no explicit base call, the parameterless Record constructor runs, not the overload
        /// taking the same three arguments.
        /// </summary>
        public XF(byte[] data, int offset, int size)
        {
        }
        public void Save(BinaryWriter output)
        {
        }

        public static void SaveDefaults(BinaryWriter output)
        {
        }
    }
}
