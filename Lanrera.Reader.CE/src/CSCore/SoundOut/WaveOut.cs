/*
 * Plays an IWaveSource through the winmm waveOut API and tracks a Stopped, Playing or Paused
 * state. Initialize stores the source, resolves the device (Device, or the default when null) and
 * hands an adjusted source to Init. Play from Stopped starts a named playback thread with that
 * source. Pause, Play from Paused and Stop call waveOutPause, waveOutRestart and waveOutReset, and
 * they change state only when the call succeeds. The device's WaveDone callback and the error path
 * of OnStopped both push codes onto a shared queue under its lock and pulse it, so a thread
 * waiting on the queue wakes for each finished buffer or for a failure.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using CSCore.SoundOut.MMInterop;
using CSCore.Streams;

namespace CSCore.SoundOut
{
    /// <summary>
    /// Output sound using the WaveOut winmm interface.
    /// </summary>
    public partial class WaveOut : ISoundOut, IDisposable
    {
        #region Constructors

        /// <summary>
        /// Uses a default latency of 50 ms.
        /// </summary>
        public WaveOut()
            : this(50)
        {
        }

        /// <summary>
        /// The latency is stored unchecked here; Initialize rejects values outside 0 to 500.
        /// </summary>
        public WaveOut(int latency)
        {
            Latency = latency;

            // Holding the callback delegate in a readonly field keeps it referenced for the
            // object's lifetime, so the delegate that native code calls is not garbage collected
            // while the device can still use it.
            _waveHeaderFreedCallback = CallbackFunction;
            _eventQueue = new Queue<int>();
            _syncObj = new object();
            // Starting in Stopped makes the first Play take the branch that starts the playback
            // thread.
            _playbackState = PlaybackState.Stopped;
        }

        #endregion Constructors

        #region Properties

        /// <summary>
        /// Null means the default device; it is resolved in Initialize and again when the handle is
        /// opened.
        /// </summary>
        public WaveOutDevice Device { get; set; }

        /// <summary>
        /// Gets or sets the latency in milliseconds.
        /// </summary>
        public int Latency { get; set; }

        public IWaveSource WaveSource
        {
            get { return _source; }
        }

        public PlaybackState PlaybackState
        {
            get { return _playbackState; }
        }

        #endregion Properties

        #region Fields

        private readonly WaveCallback _waveHeaderFreedCallback;
        /// <summary>
        /// Holds event codes for the waiting side; the queue object itself serves as the lock and
        /// the monitor, not _syncObj.
        /// </summary>
        private readonly Queue<int> _eventQueue;
        private readonly object _syncObj;

        private int _bufferCount;
        private WaveOutBuffer[] _buffers;

        private Thread _thread;
        private WaveOutDevice _currentDevice;
        private bool _init;
        private bool _isInitialized;
        /// <summary>
        /// Index of the next buffer expected to finish, advanced in the device callback and wrapped
        /// at _bufferCount.
        /// </summary>
        private int _currentBufferIndex;
        /// <summary>
        /// Volatile because the caller's thread writes it while the playback thread and the device
        /// callback read or write it.
        /// </summary>
        private volatile PlaybackState _playbackState;
        private IWaveSource _source;
        private VolumeSource _volumeStream;
        private IntPtr _waveOutHandle;
        private EventHandler<PlaybackStoppedEventArgs> _stopped;
        private bool _disposed;

        #endregion Fields

        #region Methods

        /// <summary>
        /// Does nothing when already Playing; from Stopped it starts a thread, and from Paused it
        /// restarts the device.
        /// </summary>
        public void Play()
        {
            if (_playbackState == PlaybackState.Playing)
                return;
            switch (_playbackState)
            {
                case PlaybackState.Stopped:
                    // The state is set to Playing before the thread starts, so the new thread
                    // already sees Playing.
                    _playbackState = PlaybackState.Playing;
                    _thread = new Thread(PlaybackThread) { Name = "WaveOut-Playback" };
                    _thread.Start(_source);
                    break;

                case PlaybackState.Paused:
                    // On failure the state stays Paused and no exception is raised.
                    if (MmException.TryMmResult(
                        Functions.WaveOutRestart(_waveOutHandle)))
                    {
                        _playbackState = PlaybackState.Playing;
                    }
                    break;
            }
        }

        public void Pause()
        {
            if (_playbackState == PlaybackState.Paused)
                return;

            switch (_playbackState)
            {
                case PlaybackState.Playing:
                    // A failed pause is only logged, and the state stays Playing.
                    MmResult result = Functions.WaveOutPause(_waveOutHandle);
                    if (!MmException.TryMmResult(result))
                        DebugOut.WriteLine("WaveOutPause failed! MmResult: {0}", result);
                    else
                        _playbackState = PlaybackState.Paused;
                    break;
            }
        }

        /// <summary>
        /// Acts only from Paused, by way of Play; unlike Play, calling it while Stopped does
        /// nothing.
        /// </summary>
        public void Resume()
        {
            if (_playbackState == PlaybackState.Playing)
                return;

            switch (_playbackState)
            {
                case PlaybackState.Paused:
                    Play();
                    break;
            }
        }

        public void Stop()
        {
            if (_playbackState == PlaybackState.Stopped)
                return;

            switch (_playbackState)
            {
                case PlaybackState.Playing:
                case PlaybackState.Paused:
                    // waveOutReset halts output and hands pending buffers back as done; if it
                    // fails, the failure is logged and the state stays as it was.
                    MmResult result = Functions.WaveOutReset(_waveOutHandle);
                    if (!MmException.TryMmResult(result))
                        DebugOut.WriteLine("WaveOutReset failed! MmResult: {0}", result);
                    else
                    {
                        _playbackState = PlaybackState.Stopped;
                    }
                    break;
            }
        }

        public void Initialize(IWaveSource source)
        {
            if (_disposed)
                throw new ObjectDisposedException("WaveOut");

            // For example, 600 throws, while 0 is accepted and CreateWaveOutHandle then uses a 50
            // ms interval.
            if (Latency < 0 || Latency > 500)
                throw new InvalidOperationException(
                    "Latency has to be between 0 and 500 milliseconds");

            // The Indent is paired with the Unindent in the finally block, so log nesting is
            // restored even if Init throws.
            DebugOut.Indent();

            try
            {
                // WaveSource returns this original source, while Init receives the adjusted one.
                _source = source;
                _currentDevice = Device ?? WaveOutDevice.DefaultDevice;

                Init(AdjustSource(source));
            }
            finally
            {
                DebugOut.Unindent();
            }
        }

        public float Volume
        {
            get
            {
                // Reads 0 until a volume stream exists, and the setter silently ignores values
                // until then.
                return _volumeStream != null ? _volumeStream.Volume : 0.0f;
            }
            set
            {
                if (_volumeStream != null)
                    _volumeStream.Volume = value;
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        #endregion Methods

        #region Events

        /// <summary>
        /// Occurs after a <see cref="IWaveSource"/> completed playback.
        /// </summary>
        public event EventHandler<PlaybackStoppedEventArgs> Stopped
        {
            add { _stopped += value; }
            remove { _stopped -= value; }
        }

        /// <summary>
        /// Is called when the playback of the current <see cref="IWaveSource"/> stopped.
        /// </summary>
        /// <param name="exception">Exception (might be null).</param>
        private void OnStopped(Exception exception)
        {
            if (exception != null)
            {
                // On the error path the Stopped event is not raised here; instead the state drops
                // to Stopped and code 0 is queued for the waiting side.
                _playbackState = PlaybackState.Stopped;
                DebugOut.WriteLine("OnStopped: suppressed by queuing");
                lock (_eventQueue)
                {
                    _eventQueue.Enqueue(0); //0 = Stopped
                    Monitor.PulseAll(_eventQueue);
                }
            }
            else
            {
                DebugOut.WriteLine("OnStopped: raising event");
                if (_stopped != null)
                    _stopped(this, new PlaybackStoppedEventArgs(null));
            }
        }

        private void CallbackFunction(IntPtr waveInHandle, WaveMsg message, IntPtr dwInstance, WaveHeader wavhdr, IntPtr dwParam2)
        {
            switch (message)
            {
                // This runs on the device's callback thread. The lock keeps the index update and
                // the enqueue together as seen by anyone waiting on the queue.
                case WaveMsg.WaveDone:
                    lock (_eventQueue)
                    {
                        _currentBufferIndex++;
                        // For example, with 3 buffers an index of 2 becomes 3 and then wraps to 0.
                        _currentBufferIndex %= _bufferCount;

                        _eventQueue.Enqueue(1); //1 = WaveDone
                        Monitor.PulseAll(_eventQueue);
                    }
                    break;
            }
        }

        #endregion Events

        private void HandleException(Exception ex)
        {
            DebugOut.WriteLine("Stopping due to exception");
            OnStopped(ex);
        }

        private void AfterExecutingQueue()
        {
            OnStopped(null);
        }

        private void RaiseStoppedIfRequired()
        {
            // Raises Stopped only when suppression is off; the event then goes out through
            // OnStopped(null).
            if (!_suppressStoppedEvent)
            {
                AfterExecutingQueue();
            }
        }

        private void WaitForHandleQueued()
        {
            DebugOut.Indent();
            // Passes IsQueued as the condition, and for a buffer that is not queued the action
            // only logs.
            WaitForHandle(
                waveOutBuffer => waveOutBuffer.IsQueued,
                waveOutBuffer => DebugOut.WriteLine("Buffer not Queued -> do nothing"));
            DebugOut.WriteLine("Waved exited");
            DebugOut.Unindent();
        }

        public bool UseChannelMixingMatrices
        {
            // Always true, and the setter is ignored, so GetChannelCount always uses the format's
            // own channel count.
            get { return true; }
            set { }
        }

        #region Init

        #region Exception handling

        private void HandleFatalException(Exception ex)
        {
            DebugOut.WriteLine("Stopping due to exception");
            OnStopped(ex);
        }

        #endregion Exception handling

        #region Helpers

        private bool FillBuffer(WaveOutBuffer buffer)
        {
            DebugOut.WriteLine("Filling Buffer");
            return buffer.Refill(_source);
        }

        protected virtual IntPtr CreateWaveOutHandle(WaveFormat waveFormat)
        {
            // Integer division halves the latency; for example, 75 ms gives 37 ms. The interval is
            // only logged here.
            var interval = Latency == 0 ?
                TimeSpan.FromMilliseconds(50) :
                TimeSpan.FromMilliseconds(Latency / 2);

            // Devices are enumerated before the device is resolved, so DefaultDevice is read after
            // an enumeration.
            WaveOutDevice.EnumerateDevices();
            _currentDevice = Device ?? WaveOutDevice.DefaultDevice;

            IntPtr intPtr;
            // The function-callback flag routes device messages to CallbackFunction, and the
            // result is checked under the call site name.
            MmException.Try(
                Functions.WaveOutOpen(
                    out intPtr,
                    _currentDevice.DeviceId,
                    waveFormat,
                    _waveHeaderFreedCallback,
                    IntPtr.Zero,
                    CallbackFlags.CallbackFunction),
                "WaveOut.CreateWaveOutHandle");

            _currentDevice = Device ?? WaveOutDevice.DefaultDevice;
            DebugOut.WriteLine("Latency: {0}", Latency);
            DebugOut.WriteLine("Interval: {0}", interval);
            DebugOut.WriteLine("Device: {0} {1} {2}", _currentDevice.DeviceId, _currentDevice.Name, _currentDevice.Description);
            return intPtr;
        }

        #endregion Helpers

        #region IDisposable Members

        /// <summary>
        /// Repeated calls return early. A non-stopped output is stopped first, and afterwards
        /// Initialize throws ObjectDisposedException.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if(_disposed)
                return;

            if (_playbackState != PlaybackState.Stopped)
                Stop();

            _disposed = true;
       }
        #endregion IDisposable Members
        #endregion Init

        #region private sampleAggregator

        private class WaveAggregator2 : WaveAggregatorBase
        {
            public WaveAggregator2(IWaveSource s)
                : base(s)
            {
            }
        }

        private int GetChannelCount(WaveFormat waveFormat)
        {
            return UseChannelMixingMatrices ? waveFormat.Channels : 1;
        }

        private int GetBlockAlign(WaveFormat waveFormat)
        {
            // For example, with 2 channels and a component size of 2 the block align is 4, and at
            // 44100 Hz GetBytesPerSecond gives 176400.
            return GetChannelCount(waveFormat) * GetComponentSize(waveFormat);
        }

        private int GetBytesPerSecond(WaveFormat waveFormat)
        {
            return GetBlockAlign(waveFormat) * waveFormat.SampleRate;
        }

        #endregion private sampleAggregator
    }
}
