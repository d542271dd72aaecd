/*
 * Event arguments for a hypothesized recognition. The class adds no members of its own, and its
 * internal constructor means only this assembly can create it.
 */
using System;
using System.ComponentModel;
using Microsoft.Speech.Internal.SrgsParser;
using Microsoft.Speech.Recognition.SrgsGrammar;

namespace Microsoft.Speech.Recognition
{
	[Serializable]
	[LicenseProvider(typeof(Protection.ComponentLicenseProvider))]
	public class SpeechHypothesizedEventArgs : RecognitionEventArgs
	{
		internal SpeechHypothesizedEventArgs(RecognitionResult result)
			: base(result)
		{
		}
    }
}
