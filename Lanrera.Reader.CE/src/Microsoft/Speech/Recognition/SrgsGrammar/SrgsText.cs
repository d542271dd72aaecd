/*
 * Sealed grammar element for a run of plain text. It implements IElementText and IElement
 * alongside SrgsElement and overrides WriteSrgs, which receives an XmlWriter. The DebuggerDisplay
 * attribute names DebuggerDisplayString for labelling instances.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml;
using Microsoft.Speech.Internal.SrgsParser;
namespace Microsoft.Speech.Recognition.SrgsGrammar
{
    [Serializable]
	[DebuggerDisplay("{DebuggerDisplayString ()}")]
	[LicenseProvider(typeof(Protection.ComponentLicenseProvider))]
	public sealed class SrgsText : SrgsElement, IElementText, IElement
	{
		private string _text;

		public SrgsText()
		{
		}

		public SrgsText(string text)
		{
		}

		public string Text
		{
			get
			{
				return null;
			}
			set
			{
			}
		}

		internal override void WriteSrgs(XmlWriter writer)
		{
		}

		/// <summary>
		/// The debugger calls this through the DebuggerDisplay attribute on the class.
		/// </summary>
		internal override string DebuggerDisplayString()
		{
			return null;
		}
	}
}
