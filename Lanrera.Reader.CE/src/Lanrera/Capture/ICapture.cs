using System;

namespace Lanrera.Capture
{
    /// <summary>
    /// A source of captured text that the reader's events pass around.
    /// </summary>
    public interface ICapture
    {
    }

    /// <summary>
    /// Base of the platform capture sources.
    /// </summary>
    public class BaseCaptureSource : ICapture
    {
    }

    /// <summary>
    /// Raised by a reader before it captures.
    /// </summary>
    public class PreCaptureEventArgs : EventArgs
    {
    }

    /// <summary>
    /// Identifies the request a status or snack message answers; null where there is none.
    /// </summary>
    public class Token
    {
    }
}
