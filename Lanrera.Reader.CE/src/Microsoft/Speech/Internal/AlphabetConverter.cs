/*
 * Declares a converter whose instances pair a language id with a reference to nested phone map
 * data, next to static arrays and an object held once for all instances. The nested map type keeps
 * two hashtables and an array of entries, each entry holding a key, a value and a flag.
 */
using System.Collections;
using System.IO;
using System.Runtime.CompilerServices;
namespace Microsoft.Speech.Internal
{
	internal class AlphabetConverter
	{
		private class PhoneMapData
		{
			/// <summary>
			/// Key and value are typed object, so an entry can hold any reference type, and a value
			/// type only in boxed form.
			/// </summary>
			private class Entry
			{
				public object key;

				public object value;

				public bool longestMatch;
			}

			private Hashtable mapFromSapi;

			private Hashtable mapFromIpa;

			private Entry[] data;

			/// <summary>
			/// NoInlining tells the JIT never to inline this method, so it keeps its own stack
			/// frame. The same attribute sits on each method in both files.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal PhoneMapData(Stream input)
			{
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal bool IsPrefix(string prefix, bool isSapi)
			{
				return default(bool);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal string ConvertPhoneme(string phoneme, bool isSapi)
			{
				return null;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			private Hashtable GetMap(bool isSapi)
			{
				return null;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			private static string DebugGetStr(object o)
			{
				return null;
			}
		}

		/// <summary>
		/// Being static, this array and the ones below are shared by every AlphabetConverter
		/// instance rather than held per object.
		/// </summary>
		private static int[] maskFromLanguage;

		private static string[] languageFromLangID;

		private static PhoneMapData[] sharedPhoneMapData;

		private int langID;

		private PhoneMapData mapData;

		private static object syncObject;

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal AlphabetConverter(int langId)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal char[] SapiToIpa(char[] phonemes)
		{
			return null;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal char[] IpaToSapi(char[] phonemes)
		{
			return null;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal bool IsPrefix(string phonemes, bool isSapi)
		{
			return default(bool);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal bool IsConvertibleUnit(string phonemes, bool isSapi)
		{
			return default(bool);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal int SetLanguageId(int langId)
		{
			return default(int);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private char[] ConvertAlphabet(char[] phonemes, bool isSapi)
		{
			return null;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private PhoneMapData GetPhoneMapData(string language)
		{
			return null;
		}
	}
}
