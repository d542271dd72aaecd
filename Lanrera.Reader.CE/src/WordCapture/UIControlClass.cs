/*
 * Binds IUIControl to a creatable COM class. Constructing it with new activates the COM object
 * whose class ID is the Guid attribute, and each extern method forwards to the matching interface
 * member under the same dispatch ID.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
namespace WordCapture
{
    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [Guid("CB8A46E2-6F08-4040-9A1A-ABA98622DFD9")]
    [ClassInterface(ClassInterfaceType.None)]
    [LicenseProvider(typeof(Licensing.ComponentLicenseProvider))]
    public class UIControlClass : IUIControl, UIControl
    {
        [DispId(6)]
        public virtual extern void GetScreenRect(out int px, out int py, out int pw, out int ph);
        [DispId(7)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetProcessName();
        [DispId(8)]
        public virtual extern void CreateFromScreenPoint([In] int x, [In] int y);
    }
}
