/*
 * Declares the COM input object passed to capture as a set of read-write properties: a window
 * handle, a start and an end point, counts of context words on the left and right, an integer
 * options value and a separator string. It can also write itself to a buffer or read itself from
 * one.
 */
using System;
using System.Runtime.InteropServices;
namespace WordCapture
{
    [ComImport]
    [Guid("9544B959-24EC-477E-816E-DD1431416962")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    public interface IWInput
    {
        [DispId(1)]
        int Hwnd { get; set; }
        [DispId(2)]
        int StartX { get; set; }
        [DispId(3)]
        int StartY { get; set; }
        [DispId(4)]
        int EndX { get; set; }
        [DispId(5)]
        int EndY { get; set; }
        [DispId(6)]
        int ContextWordsLeft { get; set; }
        [DispId(7)]
        int ContextWordsRight { get; set; }
        [DispId(8)]
        int Options { get; set; }
        /// <summary>
        /// Separators is marshaled as a BSTR in both directions.
        /// </summary>
        [DispId(9)]
        string Separators { [return: MarshalAs(UnmanagedType.BStr)] get; [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        /// <summary>
        /// IWInput2 and IWInput3 redeclare these three members under the same dispatch IDs 10 to
        /// 12.
        /// </summary>
        [DispId(10)]
        void SerializeTo([In] ref int buf, out int pnSize);
        [DispId(11)]
        void DeserializeFrom([In] ref int buf, out int pnSize);
        [DispId(12)]
        void GetSerializedSize(out int pnSize);

    }
}
