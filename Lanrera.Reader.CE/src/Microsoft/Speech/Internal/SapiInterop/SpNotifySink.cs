/*
 * SAPI calls this COM-callable sink to notify. It holds its EventNotify only through a weak
 * reference, so it does not keep that object alive, and Notify does nothing.
 */
namespace Microsoft.Speech.Internal.SapiInterop {
    using System;
    using Microsoft.Speech.Internal;

    using System.ComponentModel;

    [LicenseProvider(typeof(RuntimeLicenseProvider))]
    internal class SpNotifySink : ISpNotifySink
    {
        private WeakReference _eventNotify;

        public SpNotifySink (EventNotify eventNotify)
        {
            this._eventNotify = new WeakReference (eventNotify);
        }

        void ISpNotifySink.Notify ()
        {
        }
    }
}
