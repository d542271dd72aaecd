using System;
using System.Linq;
using System.Threading;
using CSCore.DirectSound;

namespace CSCore.SoundOut
{
    /// <summary>DirectSoundOut</summary>
    public class DirectSoundOut : ISoundOut
    {
        private readonly ThreadPriority _playbackThreadPriority;
        private readonly SynchronizationContext _syncContext;

        private Guid _device;
        private DirectSound8 _directSound;
        private DirectSoundNotify _notify;

        private bool _initialized;
        private int _latency;
        private volatile PlaybackState _playbackState;
        private Thread _playbackThread;
        private DirectSoundPrimaryBuffer _primaryBuffer;
        private DirectSoundSecondaryBuffer _secondaryBuffer;
        private IWaveSource _source;
        private readonly object _lockObj;
        private bool _disposed;

        /// <summary>Initializes a new instance of the <see cref="DirectSoundOut" /> class.</summary>
        public DirectSoundOut()
            : this(100)
        {
        }

        /// <summary>Initializes a new instance of the <see cref="DirectSoundOut" /> class.</summary>
        /// <param name="latency">Desired latency in milliseconds.</param>
        /// <exception cref="System.ArgumentOutOfRangeException"><paramref name="latency"/> is smaller than <c>0</c>.</exception>
        public DirectSoundOut(int latency)
            : this(latency, ThreadPriority.Highest)
        {
        }

        /// <summary>Initializes a new instance of the <see cref="DirectSoundOut" /> class.</summary>
        /// <param name="latency">Desired latency in milliseconds.</param>
        /// <param name="playbackThreadPriority">
        /// Thread which fills the buffer with data. High priority is recommended because DirectSound has a very small
        /// buffer.
        /// </param>
        /// <exception cref="System.ArgumentOutOfRangeException"><paramref name="latency"/> is smaller than <c>0</c>.</exception>
        public DirectSoundOut(int latency, ThreadPriority playbackThreadPriority)
            : this(latency, playbackThreadPriority, SynchronizationContext.Current ?? new SynchronizationContext())
        {
        }

        /// <summary>Initializes a new instance of the <see cref="DirectSoundOut" /> class.</summary>
        /// <param name="latency">Desired latency in milliseconds.</param>
        /// <param name="playbackThreadPriority">
        /// Thread which fills the buffer with data. High priority is recommended because DirectSound has a very small
        /// buffer.
        /// </param>
        /// <param name="eventSyncContext">
        /// <see cref="System.Threading.SynchronizationContext" /> which is used to raise the <see cref="Stopped" /> event.
        /// </param>
        /// <exception cref="System.ArgumentOutOfRangeException"><paramref name="latency"/> is smaller than <c>0</c>.</exception>
        public DirectSoundOut(int latency, ThreadPriority playbackThreadPriority, SynchronizationContext eventSyncContext)
        {
            // Zero is accepted; InitializeInternal then uses a single block-group as the buffer
            // size.
            if (latency < 0)
                throw new ArgumentOutOfRangeException("latency");

            _playbackThreadPriority = playbackThreadPriority;
            _latency = latency;
            _initialized = false;
            _syncContext = eventSyncContext;

            _device = Guid.Empty;
            _lockObj = new object();
        }

        /// <summary>Gets an id of the native DirectSound instance for debugging purposes.</summary>
        public long DebuggingId
        {
            get
            {
                if (_directSound != null)
                    return _directSound.BasePtr.ToInt64();
                return 0;
            }
        }

        /// <summary>Gets or sets the desired latency in milliseconds.</summary>
        public int Latency
        {
            get { return _latency; }
            set
            {
                // Changing the latency while playing would resize live buffers, so it is only
                // allowed when stopped.
                if (_playbackState != PlaybackState.Stopped)
                    throw new InvalidOperationException("Stop playback first.");

                _latency = value;

                // Rebuilds the buffers for the new latency using the current source.
                if (_initialized)
                    Initialize(_source);
            }
        }

        /// <summary>Gets or sets the device used for playback.</summary>
        public Guid Device
        {
            get { return _device; }
            set { _device = value; }
        }

        /// <summary>
        /// Gets called when PlayBack is stopped. (eg when the soundsource is exhausted or the <see cref="Stop"/> Method is called)
        /// If this event is raised eg. by calling <see cref="Stop"/>, the <see cref="PlaybackStoppedEventArgs.Exception"/> property is null.
        /// </summary>
        public event EventHandler<PlaybackStoppedEventArgs> Stopped;

        /// <summary>Initializes the <see cref="DirectSoundOut" /> instance using the specified data source.</summary>
        /// <param name="source">Source to play back. Sources which are not PCM get converted to 16 bit PCM.</param>
        /// <exception cref="InvalidOperationException">Playback is not stopped.</exception>
        public void Initialize(IWaveSource source)
        {
            if (source == null)
                throw new ArgumentNullException("source");

            lock (_lockObj)
            {
                CheckForDisposed();
                if (_playbackState != PlaybackState.Stopped)
                    throw new InvalidOperationException("Stop playback first.");

                // Releases any earlier device and buffers and clears the initialized flag. If
                // InitializeInternal throws, the instance stays uninitialized.
                CleanupResources();

                // Sources that are not PCM are converted to 16-bit PCM before the buffers are
                // created.
                if (source.WaveFormat.WaveFormatTag != AudioEncoding.Pcm)
                    source = source.ToSampleSource().ToWaveSource(16);

                _source = source;
                InitializeInternal();
                _initialized = true;
            }
        }

        /// <summary>Starts or resumes playback.</summary>
        /// <exception cref="InvalidOperationException">The instance was not initialized.</exception>
        public void Play()
        {
            lock (_lockObj)
            {
                CheckForDisposed();
                CheckForIsInitialized();

                if (_playbackState == PlaybackState.Stopped)
                {
                    // Disposed after WaitOne returns; by then the playback thread no longer uses
                    // the event.
                    using (var playbackStartedEvent = new AutoResetEvent(false))
                    {
                        _playbackThread = new Thread(PlaybackThreadProc)
                        {
                            Name = "DirectSound-PlaybackThread",
                            IsBackground = true,
                            Priority = _playbackThreadPriority
                        };

                        // Set before the thread starts so its loop condition is already true when
                        // it begins.
                        _playbackState = PlaybackState.Playing;
                        _playbackThread.Start(playbackStartedEvent);
                        playbackStartedEvent.WaitOne();
                    }
                }
                else if (_playbackState == PlaybackState.Paused)
                {
                    // Continues from the position where Pause stopped the buffer; the playback
                    // thread keeps running throughout.
                    _secondaryBuffer.Play(DSBPlayFlags.Looping);
                    _playbackState = PlaybackState.Playing;
                }
            }
        }

        /// <summary>Stops playback.</summary>
        /// <exception cref="InvalidOperationException">The instance was not initialized.</exception>
        public void Stop()
        {
            lock (_lockObj)
            {
                CheckForDisposed();
                CheckForIsInitialized();

                StopPlaybackThread();
            }
        }

        /// <summary>Starts or resumes playback.</summary>
        /// <exception cref="InvalidOperationException">The instance was not initialized.</exception>
        public void Resume()
        {
            Play();
        }

        /// <summary>Pauses playback.</summary>
        /// <exception cref="InvalidOperationException">The instance was not initialized.</exception>
        public void Pause()
        {
            lock (_lockObj)
            {
                CheckForDisposed();
                CheckForIsInitialized();

                if (_playbackState == PlaybackState.Playing)
                {
                    _secondaryBuffer.Stop();
                    _playbackState = PlaybackState.Paused;
                }
            }
        }

        /// <summary>Gets the playback state.</summary>
        /// <value>
        /// <inheritdoc />
        /// </value>
        public PlaybackState PlaybackState
        {
            get { return _playbackState; }
        }

        /// <summary>Gets or sets the volume.</summary>
        /// <value>
        /// <inheritdoc />
        /// </value>
        /// <exception cref="System.ArgumentOutOfRangeException">The value is out of range.</exception>
        public float Volume
        {
            get
            {
                CheckForIsInitialized();
                return (float) _secondaryBuffer.GetVolume();
            }
            set
            {
                // Only 0 to 1 is accepted, and the check runs before the initialization check.
                if (value > 1 || value < 0)
                    throw new ArgumentOutOfRangeException("value");
                CheckForIsInitialized();
                _secondaryBuffer.SetVolume(value);
            }
        }

        /// <summary>Gets the used SoundSource.</summary>
        public IWaveSource WaveSource
        {
            get { return _source; }
        }

        /// <summary>Disposes the instance and frees unmanaged resources.</summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
            _disposed = true;
        }

        private void InitializeInternal()
        {
            var waveFormat = _source.WaveFormat;

            _directSound = DirectSound8.Create8(_device);
            // The desktop window is used as the owner window for the cooperative level.
            _directSound.SetCooperativeLevel(DSUtils.GetDesktopWindow(), DSCooperativeLevelType.Normal);

            _primaryBuffer = new DirectSoundPrimaryBuffer(_directSound);
            _primaryBuffer.Play(DSBPlayFlags.Looping);

            // Four blocks, so the buffer can later be split into four segments that each hold
            // whole sample frames.
            int blockSize = waveFormat.BlockAlign * 4;
            var bufferSize = (int) waveFormat.MillisecondsToBytes(_latency);
            // Rounds the size down to a whole multiple of four blocks, but never below one. For
            // 44.1 kHz 16-bit stereo (BlockAlign 4, blockSize 16), 100 ms gives 17640 bytes, which
            // becomes 17632.
            bufferSize = Math.Max(bufferSize - bufferSize % blockSize, blockSize);

            _secondaryBuffer = new DirectSoundSecondaryBuffer(_directSound, waveFormat, bufferSize);

            _notify = new DirectSoundNotify(_secondaryBuffer);
        }

        private void PlaybackThreadProc(object playbackStartedEventWaitHandle)
        {
            var playbackStartedEvent = playbackStartedEventWaitHandle as EventWaitHandle;
            bool playbackStarted = false;
            Exception exception = null;
            // Allocated before the try block so the finally block can close whichever handles were
            // created. Entries stay null if creation failed partway.
            var waitHandles = new EventWaitHandle[4];

            try
            {
                var waveFormat = _source.WaveFormat;
                int bufferSize = _secondaryBuffer.BufferCaps.BufferBytes;
                int segmentSize = bufferSize / waitHandles.Length;
                // Keeps each segment on a frame boundary. With 17632 bytes each segment is 4408
                // bytes, already a multiple of 4.
                segmentSize -= segmentSize % waveFormat.BlockAlign;

                var notifyPositions = new DSBPositionNotify[waitHandles.Length];
                for (var i = 0; i < waitHandles.Length; i++)
                {
                    waitHandles[i] = new AutoResetEvent(false);
                    notifyPositions[i] = new DSBPositionNotify(i * segmentSize,
                        waitHandles[i].SafeWaitHandle.DangerousGetHandle());
                }
                _notify.SetNotificationPositions(notifyPositions);

                var buffer = new byte[segmentSize * waitHandles.Length];
                bool endOfStream = FillBuffer(buffer, 0, buffer.Length);
                _secondaryBuffer.Write(buffer, 0, buffer.Length);
                // Starts from offset 0 so the first notification comes after segment 0 has played.
                _secondaryBuffer.SetCurrentPosition(0);
                _secondaryBuffer.Play(DSBPlayFlags.Looping);

                // Play blocks until this event is set, so Play returns only once the buffer is
                // primed and playing.
                playbackStarted = true;
                if (playbackStartedEvent != null)
                    playbackStartedEvent.Set();

                int notificationsAfterEnd = 0;
                while (_playbackState != PlaybackState.Stopped)
                {
                    // The timeout lets the loop re-check the state after Stop. While paused the
                    // buffer is stopped and no notifications arrive.
                    int index = WaitHandle.WaitAny(waitHandles, 100, false);
                    if (index == WaitHandle.WaitTimeout)
                        continue;

                    //the whole buffer has been played once after the end of the source
                    if (endOfStream && ++notificationsAfterEnd >= waitHandles.Length)
                        break;

                    //the segment before the notified position has just been played
                    int segmentIndex = (index + waitHandles.Length - 1) % waitHandles.Length;
                    // A short read is padded with silence, so segments written after the end of
                    // the source play silence rather than old data.
                    if (FillBuffer(buffer, 0, segmentSize))
                        endOfStream = true;
                    _secondaryBuffer.Write(buffer, segmentIndex * segmentSize, segmentSize);
                }

                _secondaryBuffer.Stop();
            }
            catch (Exception e)
            {
                exception = e;
                try
                {
                    _secondaryBuffer.Stop();
                }
                catch (Exception)
                {
                }
            }
            finally
            {
                // Set in every outcome, including exceptions, so a later Play starts a new thread.
                _playbackState = PlaybackState.Stopped;

                // Releases the waiting Play call when setup failed before playback started;
                // otherwise Play would wait forever. Once playback has started, the event is never
                // touched again, because Play disposes it after its wait.
                if (!playbackStarted && playbackStartedEvent != null)
                    playbackStartedEvent.Set();

                foreach (var waitHandle in waitHandles)
                {
                    if (waitHandle != null)
                        waitHandle.Close();
                }

                // Raised on the playback thread; RaiseStopped posts it through the synchronization
                // context when one is set.
                RaiseStopped(exception);
            }
        }

        private bool FillBuffer(byte[] buffer, int offset, int count)
        {
            int totalRead = 0;
            int read;
            while (totalRead < count &&
                   (read = _source.Read(buffer, offset + totalRead, count - totalRead)) > 0)
            {
                totalRead += read;
            }

            // True means the source ran out during this fill.
            if (totalRead < count)
            {
                //fill the rest with silence
                Array.Clear(buffer, offset + totalRead, count - totalRead);
                return true;
            }

            return false;
        }

        private void RaiseStopped(Exception exception)
        {
            // The handler is copied first so an unsubscribe on another thread cannot null it
            // between the check and the call.
            var handler = Stopped;
            if (handler == null)
                return;

            // Null only when the three-argument constructor is given null; the handler then runs
            // on the calling thread.
            if (_syncContext != null)
                _syncContext.Post(x => handler(this, new PlaybackStoppedEventArgs(exception)), null);
            else
                handler(this, new PlaybackStoppedEventArgs(exception));
        }

        private void StopPlaybackThread()
        {
            if (_playbackThread != null)
            {
                // Setting the state ends the playback loop within one wait timeout, so the Join
                // below returns.
                _playbackState = PlaybackState.Stopped;
                // A thread joining itself would never return, so the join is skipped when Stop
                // runs on the playback thread.
                if (_playbackThread != Thread.CurrentThread)
                    _playbackThread.Join();
                _playbackThread = null;
            }
        }

        private void CleanupResources()
        {
            if (_notify != null)
            {
                _notify.Dispose();
                _notify = null;
            }

            if (_secondaryBuffer != null)
            {
                _secondaryBuffer.Dispose();
                _secondaryBuffer = null;
            }

            if (_primaryBuffer != null)
            {
                _primaryBuffer.Dispose();
                _primaryBuffer = null;
            }

            if (_directSound != null)
            {
                _directSound.Dispose();
                _directSound = null;
            }

            _initialized = false;
        }

        private void CheckForIsInitialized()
        {
            if (!_initialized)
                throw new InvalidOperationException("DirectSoundOut is not initialized.");
        }

        private void CheckForDisposed()
        {
            if (_disposed)
                throw new ObjectDisposedException("DirectSoundOut");
        }

        /// <summary>
        /// Releases unmanaged resources used by the <see cref="DirectSoundOut"/> class and its children.
        /// </summary>
        /// <param name="disposing"><c>true</c> to release both managed and unmanaged resources; <c>false</c> to release only unmanaged resources.</param>
        protected virtual void Dispose(bool disposing)
        {
            lock (_lockObj)
            {
                StopPlaybackThread();
                CleanupResources();
            }
        }
    }
}
