/*
 * Binds IWHighlightInfo to a creatable COM class: new activates the object whose class ID is the
 * Guid attribute, and each extern member forwards to the same-named interface method. The class
 * names a license provider type through the component licensing attribute, and
 * ClassInterfaceType.None keeps callers on the declared interfaces. Entries are managed by index
 * through Add, Get and Remove, and PerformHighlight and PerformHighlightFull each take a delay.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
namespace WordCapture
{
    [ComImport]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("BB314C86-A6C0-4B32-B715-88557445EA19")]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [LicenseProvider(typeof(Licensing.ComponentLicenseProvider))]
    public class WHighlightInfoClass : IWHighlightInfo, WHighlightInfo
    {
        [DispId(3)]
        public virtual extern void Add([In, MarshalAs(UnmanagedType.BStr)] string Text, [In] int left, [In] int top, [In] int right, [In] int bottom);
        [DispId(4)]
        public virtual extern void Remove([In] int index);
        [DispId(5)]
        public virtual extern void Get([In] int index, [MarshalAs(UnmanagedType.BStr)] out string Text, out int left, out int top, out int right, out int bottom);
        [DispId(6)]
        public virtual extern void PerformHighlight([In] int delay);
        [DispId(7)]
        public virtual extern void PerformHighlightFull([In] int delay);
        /// <summary>
        /// As in the interface, buf is passed by reference, so the native side receives the address
        /// of a single int, and pnSize reports a size back.
        /// </summary>
        [DispId(8)]
        public virtual extern void SerializeTo([In] ref int buf, out int pnSize);
        [DispId(9)]
        public virtual extern void DeserializeFrom([In] ref int buf, out int pnSize);
        [DispId(10)]
        public virtual extern void GetSerializedSize(out int pnSize);
    }
}
