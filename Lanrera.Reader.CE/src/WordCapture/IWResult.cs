/*
 * Declares the COM result interface, which exposes only buffer serialization at dispatch IDs 14 to
 * 16, each reporting a size through pnSize.
 */
using System;
using System.Runtime.InteropServices;
namespace WordCapture
{
    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    [Guid("6629A892-8148-4501-B9FA-30A1F3E6983C")]
    public interface IWResult
    {
        [DispId(14)]
        void SerializeTo([In] ref int buf, out int pnSize);
        [DispId(15)]
        void DeserializeFrom([In] ref int buf, out int pnSize);
        [DispId(16)]
        void GetSerializedSize(out int pnSize);
    }
}
