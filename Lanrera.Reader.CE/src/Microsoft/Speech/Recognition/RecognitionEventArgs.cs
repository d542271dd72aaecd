/*
 * Abstract base for recognition event arguments. Its internal constructor limits creation to this
 * assembly, and each derived argument type passes its RecognitionResult to it.
 */
using System;
using System.ComponentModel;
using Microsoft.Speech.Internal.SrgsParser;
using Microsoft.Speech.Recognition.SrgsGrammar;

namespace Microsoft.Speech.Recognition
{
	[Serializable]
	[LicenseProvider(typeof(Protection.ComponentLicenseProvider))]
	public abstract class RecognitionEventArgs : EventArgs
	{
	    private RecognitionResult _result;
		internal RecognitionEventArgs(RecognitionResult result)
		{
		}

		public RecognitionResult Result
		{
			get
			{
				return null;
			}
		}
	}
}
