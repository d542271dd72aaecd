/*
 * Extends the input interface with an OCR language string at dispatch ID 13, keeping every
 * inherited member at its original dispatch ID.
 */
using System;
using System.Runtime.InteropServices;
namespace WordCapture
{
    [ComImport]
    [Guid("C91076D6-8F23-4D34-B766-14C5CBE2F2C1")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    public interface IWInput2 : IWInput
    {
        /// <summary>
        /// Each inherited member is redeclared with new, in the base order, because COM interop
        /// builds a derived interface's vtable only from the members it declares. With the base
        /// members first, OCRLanguage takes the slot after them; reordering any of them would send
        /// calls to the wrong native entry.
        /// </summary>
        [DispId(1)]
        new int Hwnd { get; set; }
        [DispId(2)]
        new int StartX { get; set; }
        [DispId(3)]
        new int StartY { get; set; }
        [DispId(4)]
        new int EndX { get; set; }
        [DispId(5)]
        new int EndY { get; set; }
        [DispId(6)]
        new int ContextWordsLeft { get; set; }
        [DispId(7)]
        new int ContextWordsRight { get; set; }
        [DispId(8)]
        new int Options { get; set; }
        [DispId(9)]
        new string Separators { [return: MarshalAs(UnmanagedType.BStr)] get; [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(10)]
        new void SerializeTo([In] ref int buf, out int pnSize);
        [DispId(11)]
        new void DeserializeFrom([In] ref int buf, out int pnSize);
        [DispId(12)]
        new void GetSerializedSize(out int pnSize);
        /// <summary>
        /// OCRLanguage is the only member this interface adds, and it is marshaled as a BSTR.
        /// </summary>
        [DispId(13)]
        string OCRLanguage { [return: MarshalAs(UnmanagedType.BStr)] get; [param: In, MarshalAs(UnmanagedType.BStr)] set; }
    }

}
