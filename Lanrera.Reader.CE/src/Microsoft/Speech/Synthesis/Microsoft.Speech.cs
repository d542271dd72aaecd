using System;
using System.CodeDom.Compiler;
using System.ComponentModel.Design.Serialization;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Diagnostics.Tracing;

namespace Microsoft.Speech.Synthesis
{
	/// <summary>Provides data for the <see cref="E:Microsoft.Speech.Synthesis.SpeechSynthesizer.SpeakStarted" /> event.</summary>
	public class SpeakStartedEventArgs : PromptEventArgs
	{
		internal SpeakStartedEventArgs(Prompt prompt) : base(prompt) { }
	}
}

namespace Microsoft.Speech.Synthesis
{
	/// <summary>Specifies the desired volume and current rate at which synthesized speech should be spoken.</summary>
	[Serializable]
	public sealed class PromptStyle
	{
		private PromptRate rate;

		private PromptVolume volume;

		private PromptEmphasis emphasis;

		/// <summary>Initializes a new instance of the <see cref="T:Microsoft.Speech.Synthesis.PromptStyle" /> class.</summary>
		public PromptStyle() { }

		/// <summary>Initializes a new instance of the <see cref="T:Microsoft.Speech.Synthesis.PromptStyle" /> class and sets the <see cref="P:Microsoft.Speech.Synthesis.PromptStyle.Rate" /> property.</summary>
		/// <param name="rate">The rate at which to speak the prompt.</param>
		public PromptStyle(PromptRate rate) { }

		/// <summary>Initializes a new instance of the <see cref="T:Microsoft.Speech.Synthesis.PromptStyle" /> class and sets the <see cref="P:Microsoft.Speech.Synthesis.PromptStyle.Volume" /> property.</summary>
		/// <param name="volume">The volume at which to speak the prompt.</param>
		public PromptStyle(PromptVolume volume) { }

		/// <summary>Initializes a new instance of the <see cref="T:Microsoft.Speech.Synthesis.PromptStyle" /> class and sets the <see cref="P:Microsoft.Speech.Synthesis.PromptStyle.Emphasis" /> property.</summary>
		/// <param name="emphasis">The emphasis to put before the prompt.</param>
		public PromptStyle(PromptEmphasis emphasis) { }

		/// <summary>Gets or sets the rate at which the prompt is spoken.</summary>
		/// <returns>The rate at which to speak the prompt.</returns>
		public PromptRate Rate
		{
			// Always returns the default PromptRate, whatever was last assigned, so reading Rate
			// never reflects the constructor argument or an earlier set.
			get { return default(PromptRate); }
			// The assigned value is discarded; a later get still yields the default, not this
			// value.
			set { }
		}

		/// <summary>Gets or sets the volume at which the prompt is spoken.</summary>
		/// <returns>The volume at which to speak the prompt.</returns>
		public PromptVolume Volume
		{
			// Always returns the default PromptVolume, so a style built with
			// PromptStyle(PromptVolume) still reads back the default here.
			get { return default(PromptVolume); }
			// Ignores the incoming value, so setting Volume has no effect on later reads.
			set { }
		}

		/// <summary>Gets or sets the emphasis put before the prompt.</summary>
		/// <returns>The emphasis put before the prompt.</returns>
		public PromptEmphasis Emphasis
		{
			// Always returns the default PromptEmphasis regardless of the constructor used or any
			// prior set.
			get { return default(PromptEmphasis); }
			// The value is dropped, so a set followed by a get does not round-trip.
			set { }
		}
	}
}
