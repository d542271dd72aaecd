/*
 * Derives from IWInput2 and redeclares only its three buffer serialization methods, keeping
 * dispatch IDs 10 through 12.
 */
using System;
using System.Runtime.InteropServices;
namespace WordCapture
{
    [ComImport]
    [Guid("25322B58-1799-4BE8-BBD1-615B1E972234")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    public interface IWInput3 : IWInput2
    {
        [DispId(10)]
        new void SerializeTo([In] ref int buf, out int pnSize);
        [DispId(11)]
        new void DeserializeFrom([In] ref int buf, out int pnSize);
        [DispId(12)]
        new void GetSerializedSize(out int pnSize);
    }

}
