using System.Runtime.InteropServices;

namespace WordCapture
{
    /// <summary>
    /// The coclass interfaces of the type library, as tlbimp writes them: each carries its
    /// I-interface's Guid and names the class that creates it.
    /// </summary>
    [ComImport]
    [Guid("6629A892-8148-4501-B9FA-30A1F3E6983C")]
    public interface WResult : IWResult
    {
    }

    [ComImport]
    [Guid("C8C5926E-1113-4A03-B895-820FFAE4E77A")]
    [CoClass(typeof(WCaptureXClass))]
    public interface WCaptureX : IWCaptureX
    {
    }

    [ComImport]
    [Guid("A9E4599C-B592-4635-BA63-DD9EE840FE40")]
    [CoClass(typeof(UIControlClass))]
    public interface UIControl : IUIControl
    {
    }

    [ComImport]
    [Guid("3D8A3085-A097-4312-B6A4-49FF1A4A460B")]
    [CoClass(typeof(WHighlightInfoClass))]
    public interface WHighlightInfo : IWHighlightInfo
    {
    }
}
