/*
 * Event arguments for a rejected recognition. The class adds no members to RecognitionEventArgs,
 * and only this assembly can create it because its constructor is internal.
 */
using System;
using System.ComponentModel;
using Microsoft.Speech.Internal.SrgsParser;
using Microsoft.Speech.Recognition.SrgsGrammar;

namespace Microsoft.Speech.Recognition
{
	[Serializable]
	[LicenseProvider(typeof(Protection.ComponentLicenseProvider))]
	public class SpeechRecognitionRejectedEventArgs : RecognitionEventArgs
	{
		internal SpeechRecognitionRejectedEventArgs(RecognitionResult result)
			: base(result)
		{
		}
	}
}
