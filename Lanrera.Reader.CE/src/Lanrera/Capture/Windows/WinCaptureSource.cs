/*
 * Windows capture source that adds no members of its own, so all of its behavior comes from
 * BaseCaptureSource.
 */
using Lanrera.Capture;

namespace Lanrera.Capture.Windows
{
    public class WinCaptureSource : BaseCaptureSource
    {
    }
}
