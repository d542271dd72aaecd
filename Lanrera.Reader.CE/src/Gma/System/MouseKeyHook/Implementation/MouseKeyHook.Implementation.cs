using Gma.System.MouseKeyHook.WinApi;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Gma.System.MouseKeyHook.Implementation
{
    internal abstract class BaseListener : IDisposable
    {
        private HookResult handle;

        protected BaseListener(Subscribe subscribe)
        {
            // The hook is registered during base construction, so Callback is bound before any
            // derived constructor body runs.
            Handle = subscribe(Callback);
        }

        public void Dispose()
        {
            // Disposing releases the HookResult that subscribe returned, which the listener holds
            // for its whole lifetime.
            Handle.Dispose();
        }

        protected HookResult Handle
        {
            get
            {
                return handle;
            }

            set
            {
                handle = value;
            }
        }

        protected abstract bool Callback(CallbackData data);
    }
}
namespace Gma.System.MouseKeyHook.Implementation
{
    internal class AppKeyListener : KeyListener
    {
        protected override IEnumerable<KeyPressEventArgsExt
        > GetPressEventArgs(CallbackData data)
        {
            return null;
        }

        protected override KeyEventArgsExt GetDownUpEventArgs(CallbackData data)
        {
            return null;
        }
    }
}
