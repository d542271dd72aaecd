using System;
using System.ComponentModel;
using System.Globalization;
using System.Runtime.CompilerServices;
using System.Resources;
using Lanrera.Common;
using Lanrera.Speech.Logging;

namespace Lanrera.Speech
{
	/// <summary>
	/// Base class for supported synthesizers.
	/// </summary>
	[LicenseProvider(typeof(SpeechLicenseProvider))]
	public abstract class BaseSpeechSynth : INotifyPropertyChanged, IDisposable, INotify
	{
		/// <summary>
		/// One logger shared by every derived synthesizer, because a static field belongs to the
		/// base type and not to each subclass. Derived engines should log through it rather than
		/// create their own.
		/// </summary>
		protected static ILog _log;

		/// <summary>
		/// NoInlining keeps the JIT from folding this method into its callers, so it always shows
		/// as its own frame in stack traces. The same attribute is on every member of this class.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		static BaseSpeechSynth()
		{
            // The static constructor runs once, before the first instance or static member is
            // used. The log category is therefore BaseSpeechSynth for all engines, whatever their
            // concrete type.
            _log = LogProvider.For<BaseSpeechSynth>();
        }

		/// <summary>
		/// Public rather than protected, although an abstract class can only be constructed through
		/// a subclass. Engine-specific setup belongs in Init and Activate, not here.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public BaseSpeechSynth()
		{
		}

		/// <summary>
		/// Creates the speech engines and hooks up events (if any).
		/// </summary>
		/// <remarks>May be called on any thread and should not block.</remarks>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void Init()
		{
		}

        /// <summary>
        /// Performs an initialization which takes time (calling this method loads DLLs and allocates engines).
        /// </summary>
        /// <remarks>May be called on any thread and should not block.</remarks>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void Activate()
		{
		}

        /// <summary>
        /// Converts an application 'rate' value to the local engine's.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected int ConvertToSynthRate(int rate)
		{
            return 0;
        }

		/// <summary>
		/// Gets the name of the specific speech technology supported.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override string ToString()
		{
            return null;
        }

		/// <summary>
		/// Gets the complete list of cultures supported by the selected speech engine.
		/// </summary>
		public System.Collections.Generic.IEnumerable<CultureInfo> Cultures
		{
			/// <summary>
			/// Gets the complete list of cultures supported by the selected speech engine.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
                return default(System.Collections.Generic.IEnumerable<System.Globalization.CultureInfo>);
            }
            /// <summary>
            /// Gets the complete list of cultures supported by the selected speech engine.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
			protected set
			{
			}
		}

		/// <summary>
		/// Gets a wave filename based on <paramref name="text"/>.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected string getWaveFilename(string text)
		{
            return default(string);
        }
		/// <summary>
		/// Gets or sets the name of the wave file currently being played. Empty string if no wave playback
		/// currently occurring.
		/// </summary>
		public string CurrentWaveFile
		{
			/// <summary>
			/// Gets or sets the name of the wave file currently being played. Empty string if no wave playback 
			/// currently occurring.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
                return default(string);
            }
            /// <summary>
            /// Gets or sets the name of the wave file currently being played. Empty string if no wave playback 
            /// currently occurring.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
			}
		}
		/// <summary>
		/// Gets or sets the voice to be used by the synthesizer.
		/// </summary>
		/// <remarks>Synthesizer-specific.</remarks>
		public IVoice SelectedVoice
		{
			/// <summary>
			/// Gets or sets the voice to be used by the synthesizer.
			/// </summary>
			/// <remarks>Synthesizer-specific.</remarks>
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
                return default(IVoice);
            }
            /// <summary>
            /// Gets or sets the voice to be used by the synthesizer.
            /// </summary>
            /// <remarks>Synthesizer-specific.</remarks>
            [MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
			}
		}

		/// <summary>
		/// Gets the voices supported by the underlying synth.
		/// /// </summary>
		public System.Collections.Generic.IEnumerable<IVoice> Voices
		{
			/// <summary>
			/// Gets the voices supported by the underlying synth.
			/// /// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
                return default(System.Collections.Generic.IEnumerable<IVoice>);
            }
            /// <summary>
            /// Gets the voices supported by the underlying synth.
            /// /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
			protected set
			{
			}
		}

		/// <summary>
		/// Gets the speech engine name.
		/// </summary>
		/// <remarks>Used to verify synth choice ID expected. Also used in logging.</remarks>
		public string Name
		{
			/// <summary>
			/// Gets the speech engine name.
			/// </summary>
			/// <remarks>Used to verify synth choice ID expected. Also used in logging.</remarks>
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
                return default(string);
            }
            /// <summary>
            /// Gets the speech engine name.
            /// </summary>
            /// <remarks>Used to verify synth choice ID expected. Also used in logging.</remarks>
            [MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
			}
		}
		/// <summary>
		/// Gets whether the implementation is ready to play text (loaded and active).
		/// </summary>
		public bool IsReady
		{
			/// <summary>
			/// Gets whether the implementation is ready to play text (loaded and active).
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
                return default(bool);
            }
            /// <summary>
            /// Gets whether the implementation is ready to play text (loaded and active).
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
			protected set
			{
			}
		}
		/// <summary>
		/// Gets whether the implementation is a local DLL based engine(true) or one that uses an API to speak(false).
		/// </summary>
		public bool IsLocal
		{
			/// <summary>
			/// Gets whether the implementation is a local DLL based engine(true) or one that uses an API to speak(false).
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
                return default(bool);
            }
            /// <summary>
            /// Gets whether the implementation is a local DLL based engine(true) or one that uses an API to speak(false).
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
			protected set
			{
			}
		}
		/// <summary>
		/// Gets whether the synthesizer implementation is activated. If not, Activate() must be called before using.
		/// </summary>
		public bool IsActivated
		{
			/// <summary>
			/// Gets whether the synthesizer implementation is activated. If not, Activate() must be called before using.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
                return default(bool);
            }
            /// <summary>
            /// Gets whether the synthesizer implementation is activated. If not, Activate() must be called before using.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
			protected set
			{
			}
		}
		/// <summary>
		/// Gets whether the implementation has been created and initialized as of the latest window maximization state.
		/// </summary>
		public bool IsLoaded
		{
			/// <summary>
			/// Gets whether the implementation has been created and initialized as of the latest window maximization state.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
                return default(bool);
            }
            /// <summary>
            /// Gets whether the implementation has been created and initialized as of the latest window maximization state.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
			protected set
			{
			}
		}
		/// <summary>
		/// Gets/sets whether to pronounce text read.
		/// </summary>
		public bool SpeakText
		{
			/// <summary>
			/// Gets/sets whether to pronounce text read.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
                return default(bool);
            }
            /// <summary>
            /// Gets/sets whether to pronounce text read.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
			}
		}
		/// <summary>
		/// Received when a synthesize call has completed.
		/// </summary>
		public event EventHandler<NotifyEventArgs> NotifyReceived
		{
			/// <summary>
			/// Received when a synthesize call has completed.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			add
			{
			}
			/// <summary>
			/// Received when a synthesize call has completed.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			remove
			{
			}
		}
		/// <summary>
		/// Overload for reporting a failure through the notify mechanism, alongside the message and
		/// level forms below.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected void onNotify(Exception ex)
		{
		}
		/// <summary>
		/// Parameterless form, for signalling completion without extra detail.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected void onNotify()
		{
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected void onNotify(String message)
		{
		}
		/// <summary>
		/// The level lets listeners tell messages of different weight apart. Its range is not
		/// limited by this class.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected void onNotify(String message, int level)
		{
		}

		/// <summary>
		/// Virtual so engines that allocate native or remote resources in Activate can release
		/// them. Overrides should call the base implementation.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void Dispose()
		{
		}

		/// <summary>
		/// Explicit add and remove accessors mean subscriptions go through this class. Handlers are
		/// not stored in a compiler-generated field.
		/// </summary>
		public event PropertyChangedEventHandler PropertyChanged
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			add
			{
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			remove
			{
			}
		}
		/// <summary>
		/// Raise this with the exact property name so binding clients can match it. Callers pass a
		/// string, so a renamed property needs this argument updated by hand.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected void NotifyPropertyChanged(String info)
		{
		}
	}
}
