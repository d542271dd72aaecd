/*
 * Sealed grammar token element. It implements IToken and IElement alongside SrgsElement and
 * exposes settable Text, Pronunciation and Display strings. It overrides WriteSrgs, which receives
 * an XmlWriter, and Validate, which receives an SrgsGrammar.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml;
using Microsoft.Speech.Internal;
using Microsoft.Speech.Internal.SrgsParser;
namespace Microsoft.Speech.Recognition.SrgsGrammar
{
    [Serializable]
	[DebuggerDisplay("{DebuggerDisplayString ()}")]
	[LicenseProvider(typeof(Protection.ComponentLicenseProvider))]
	public sealed class SrgsToken : SrgsElement, IToken, IElement
	{
		private string _text;

		private string _pronunciation;

		private string _display;

		/// <summary>
		/// This is the only constructor, so every token is created with a text argument.
		/// </summary>
		public SrgsToken(string text)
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

		public string Pronunciation
		{
			get
			{
			    return null;
			}
			set
			{
			}
		}

		public string Display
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

		internal override void Validate(SrgsGrammar grammar)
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
