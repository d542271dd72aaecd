/*
 * Event arguments for a recognized phrase. The class adds one read-only IsExtendable flag to the
 * base class, and its internal constructor keeps creation within this assembly.
 */
using System;
using System.ComponentModel;
using Microsoft.Speech.Internal.SrgsParser;
using Microsoft.Speech.Recognition.SrgsGrammar;

namespace Microsoft.Speech.Recognition
{
	[Serializable]
	[LicenseProvider(typeof(Protection.ComponentLicenseProvider))]
	public class SpeechRecognizedEventArgs : RecognitionEventArgs
	{
	    private bool _isExtendable;

		internal SpeechRecognizedEventArgs(RecognitionResult result)
			: base(result)
		{
		}

	    public bool IsExtendable
		{
			get
			{
				return true;
			}
		}
	}
}
