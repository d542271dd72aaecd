/*
 * Links a SAPI event source to managed code by registering a notify sink on it. The constructor
 * checks the source, then stores the dispatcher and the feature flag. It keeps only a weak
 * reference to the source. It then gives the source a COM pointer to a new SpNotifySink, which
 * weakly references this object in turn.
 */
namespace Microsoft.Speech.Internal.SapiInterop {
    using System;
    using Microsoft.Speech.AudioFormat;
    using Microsoft.Speech.Internal;
    using System.Runtime.InteropServices;
    using System.ComponentModel;
    using System.Runtime.ConstrainedExecution;
    using System.Security.Permissions;

    [LicenseProvider(typeof(RuntimeLicenseProvider))]
    internal class EventNotify
    {
        private IAsyncDispatch _asyncDispatch;
        private WeakReference _eventSource;
        private bool _additionalSapiFeatures;
        private SpeechAudioFormatInfo _speechAudioFormatInfo;
        private ISpNotifySink _sourceSink;

        internal EventNotify (ISpEventSource sapiEventSource, IAsyncDispatch dispatcher, bool additionalSapiFeatures)
        {
            // The source is checked before any field is set, so a null source leaves no partly
            // built object.
            if (sapiEventSource == null)
            {
                throw new ArgumentNullException ("sapiEventSource");
            }

            _additionalSapiFeatures = additionalSapiFeatures;
            _asyncDispatch = dispatcher;
            // A weak reference lets the source be collected while this object is still alive.
            _eventSource = new WeakReference (sapiEventSource);
            _sourceSink = new SpNotifySink (this);
            // GetComInterfaceForObject returns a pointer that already holds a reference. The
            // Release in finally balances it whether or not SetNotifySink throws.
            IntPtr punkSpNotifySink = Marshal.GetComInterfaceForObject ((object) _sourceSink, typeof(ISpNotifySink));
            // Any exception from SetNotifySink is swallowed, so construction succeeds even if
            // registration fails.
            try
            {
                sapiEventSource.SetNotifySink (punkSpNotifySink);
            }
            catch {
            }
            finally
            {
                Marshal.Release (punkSpNotifySink);
            }
        }

        internal void Dispose ()
        {
        }

        internal void SendNotification (object ignored)
        {
        }

        internal SpeechAudioFormatInfo AudioFormat
        {
            set
            {
            }
        }
    }
}
