/*
 * Reads a native mastering voice's channel mask by calling the COM method at vtable slot 19
 * directly through a delegate. The ChannelMask property passes the returned status to
 * XAudio2Exception.Try and then returns the mask.
 */
using System;
using System.Runtime.InteropServices;
using CSCore.XAudio2.Internals;

namespace CSCore.XAudio2
{
    public class XAudio2MasteringVoice : XAudio2Voice
    {
        private const int GetChannelMaskSlot = 19;

        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        private delegate int GetChannelMaskDelegate(IntPtr self, out ChannelMask channelMask);

        public ChannelMask ChannelMask
        {
            get
            {
                ChannelMask mask;
                int result = this.GetChannelMaskNative(out mask);
                XAudio2Exception.Try(result, null, null);
                return mask;
            }
        }

        public int GetChannelMaskNative(out ChannelMask channelMask)
        {
            IntPtr vtable = Marshal.ReadIntPtr(BasePtr);
            // The object pointer holds the vtable address, and entries are pointer-sized, so slot
            // 19 lies at 152 bytes on 64-bit and 76 bytes on 32-bit.
            IntPtr method = Marshal.ReadIntPtr(vtable, GetChannelMaskSlot * IntPtr.Size);
            var getChannelMask = (GetChannelMaskDelegate)Marshal.GetDelegateForFunctionPointer(method, typeof(GetChannelMaskDelegate));
            return getChannelMask(BasePtr, out channelMask);
        }

        public XAudio2MasteringVoice(IntPtr ptr, XAudio2Version version)
            :base(ptr, version)
        {
        }
    }
}
