/*
 * Declares a COM interface that keeps an indexed list of text entries, each with a left, top,
 * right and bottom rectangle. Entries are added, read back and removed by index, and the two
 * highlight methods each take an integer delay. The object can also write itself to a buffer or
 * read itself from one.
 */
using System;
using System.Runtime.InteropServices;
namespace WordCapture
{
    [ComImport]
    [Guid("3D8A3085-A097-4312-B6A4-49FF1A4A460B")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    public interface IWHighlightInfo
    {
        [DispId(3)]
        void Add([In, MarshalAs(UnmanagedType.BStr)] string Text, [In] int left, [In] int top, [In] int right, [In] int bottom);
        [DispId(4)]
        void Remove([In] int index);
        [DispId(5)]
        void Get([In] int index, [MarshalAs(UnmanagedType.BStr)] out string Text, out int left, out int top, out int right, out int bottom);
        [DispId(6)]
        void PerformHighlight([In] int delay);
        [DispId(7)]
        void PerformHighlightFull([In] int delay);
        /// <summary>
        /// buf is passed by reference, so the native side receives the address of one int as its
        /// buffer; pnSize reports a size back.
        /// </summary>
        [DispId(8)]
        void SerializeTo([In] ref int buf, out int pnSize);
        [DispId(9)]
        void DeserializeFrom([In] ref int buf, out int pnSize); 
        [DispId(10)]
        void GetSerializedSize(out int pnSize);
    }
}
