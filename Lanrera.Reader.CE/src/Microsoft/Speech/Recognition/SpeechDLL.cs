using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Linq;

namespace Microsoft.Speech.Recognition
{
	/// <summary>Represents data collected by the semantic interpretation engine. Provides <see cref="T:System.Collections.IDictionary" /> access to other semantic values associated with it.</summary>
	[Serializable]
	[DebuggerDisplay("'{_keyName}'= {Value}  -  Children = {_dictionary.Count}")]
	[DebuggerTypeProxy(typeof(SemanticValueDebugDisplay))]
	public sealed class SemanticValue : IDictionary<string, SemanticValue>, ICollection<KeyValuePair<string, SemanticValue>>, IEnumerable<KeyValuePair<string, SemanticValue>>, IEnumerable
	{
		public SemanticValue(string keyName, object value, float confidence)
		{
			this._keyName = keyName;
			this._value = value;
			this._confidence = confidence;
		}

		/// <summary>
		/// This leaves the key name null and the confidence zero.
		/// </summary>
		public SemanticValue(object value)
		{
			this._value = value;
		}

		public override bool Equals(object obj)
		{
			SemanticValue other = obj as SemanticValue;
			// Confidence is ignored; two values are equal when count, key name, value and every
			// child (compared recursively) match.
			if (other == null || other.Count != this.Count || !object.Equals(other._keyName, this._keyName) || !object.Equals(other._value, this._value))
			{
				return false;
			}
			// Counts are already equal here, so when this node has children the other's dictionary
			// is non-null too. An empty dictionary on one side and none on the other still compare
			// equal.
			if (this._dictionary != null)
			{
				foreach (KeyValuePair<string, SemanticValue> pair in this._dictionary)
				{
					if (!other._dictionary.ContainsKey(pair.Key) || !object.Equals(other._dictionary[pair.Key], pair.Value))
					{
						return false;
					}
				}
			}
			return true;
		}

		/// <summary>
		/// Only the child count is hashed, because equal values always have equal counts. Nodes
		/// with the same count all share one hash bucket.
		/// </summary>
		public override int GetHashCode()
		{
			return this.Count;
		}

		/// <summary>Gets the semantic value of the associated semantic key.</summary>
		public object Value
		{
			get
			{
				return this._value;
			}
			internal set
			{
				this._value = value;
			}
		}

		/// <summary>Gets the confidence associated with a semantic value.</summary>
		public float Confidence
		{
			get
			{
				return this._confidence;
			}
		}
		/// <summary>
		/// A missing key, or a node with no children yet, yields null rather than throwing.
		/// </summary>
		public SemanticValue this[string key]
		{
			get
			{
				SemanticValue result;
				if (this._dictionary == null)
				{
					result = null;
				}
				else
				{
					if (this._dictionary.ContainsKey(key))
					{
						result = this._dictionary[key];
					}
					else
					{
						result = null;
					}
				}
				return result;
			}
			set
			{
				// The first child assignment on a node without a dictionary marks _valueFieldSet,
				// and Clone copies that flag.
				if (this._dictionary == null && !this._valueFieldSet)
				{
					this._valueFieldSet = true;
				}
				if (this._dictionary == null)
				{
					// The dictionary is created lazily, so leaf nodes carry no collection until a
					// child is added.
					this._dictionary = new Dictionary<string, SemanticValue>();
				}
				// Assigning an existing key replaces its child instead of throwing.
				bool isNewKey = !this._dictionary.ContainsKey(key);
				if (isNewKey)
				{
					this._dictionary.Add(key, value);
				}
				else
				{
					this._dictionary[key] = value;
				}
			}
		}
		/// <summary>
		/// Only the key is checked; the pair's value plays no part.
		/// </summary>
		public bool Contains(KeyValuePair<string, SemanticValue> item)
		{
			return this._dictionary != null && this._dictionary.ContainsKey(item.Key);
		}

		/// <summary>Determines whether the <see cref="T:System.Collections.IDictionary" /> object contains an element that has the specified key.</summary>
		public bool ContainsKey(string key)
		{
			// The empty key is never reported as present, even if a child was stored under it.
			if (key != string.Empty)
			{
				if (this._dictionary != null)
				{
					return this._dictionary.ContainsKey(key);
				}
			}
			return false;
		}
		public int Count
		{
			get
			{
				return (this._dictionary == null) ? 0 : this._dictionary.Count;
			}
		}

		/// <summary>Gets the semantic key of the element.</summary>
		internal string KeyName
		{
			get
			{
				return this._keyName;
			}
		}
		/// <summary>
		/// Unlike a plain dictionary, both Add overloads overwrite a duplicate key instead of
		/// throwing.
		/// </summary>
		void ICollection<KeyValuePair<string, SemanticValue>>.Add(KeyValuePair<string, SemanticValue> key)
		{
			this[key.Key] = key.Value;
		}

		/// <summary>Adds an element with the provided key and value to the <see cref="T:System.Collections.Generic.IDictionary`2" />.</summary>
		void IDictionary<string, SemanticValue>.Add(string key, SemanticValue value)
		{
			this[key] = value;
		}
		void ICollection<KeyValuePair<string, SemanticValue>>.Clear()
		{
			if (this._dictionary != null)
			{
				this._dictionary.Clear();
			}
		}
		bool ICollection<KeyValuePair<string, SemanticValue>>.Remove(KeyValuePair<string, SemanticValue> key)
		{
			return this._dictionary != null && ((ICollection<KeyValuePair<string, SemanticValue>>)this._dictionary).Remove(key);
		}
		bool IDictionary<string, SemanticValue>.Remove(string key)
		{
			return this._dictionary != null && this._dictionary.Remove(key);
		}
		void ICollection<KeyValuePair<string, SemanticValue>>.CopyTo(KeyValuePair<string, SemanticValue>[] array, int index)
		{
			// The index is checked before the array, so a null array with a negative index reports
			// the index.
			if (index < 0)
			{
				throw new ArgumentOutOfRangeException("index");
			}
			if (array == null)
			{
				throw new ArgumentNullException("array");
			}
			if (this._dictionary != null)
			{
				((ICollection<KeyValuePair<string, SemanticValue>>)this._dictionary).CopyTo(array, index);
			}
		}
		/// <summary>
		/// Enumeration follows the dictionary's own order, while Keys and Values are sorted by key.
		/// Callers should not assume the two orders match.
		/// </summary>
		IEnumerator<KeyValuePair<string, SemanticValue>> IEnumerable<KeyValuePair<string, SemanticValue>>.GetEnumerator()
		{
			if (this._dictionary != null)
			{
				return this._dictionary.GetEnumerator();
			}
			return Enumerable.Empty<KeyValuePair<string, SemanticValue>>().GetEnumerator();
		}
		bool ICollection<KeyValuePair<string, SemanticValue>>.IsReadOnly
		{
			get
			{
				return this._dictionary != null && ((ICollection<KeyValuePair<string, SemanticValue>>)this._dictionary).IsReadOnly;
			}
		}
		/// <summary>
		/// A new sorted list is returned each time, so changing it never affects this node.
		/// </summary>
		ICollection<string> IDictionary<string, SemanticValue>.Keys
		{
			get
			{
				if (this._dictionary == null)
				{
					return new List<string>();
				}
				return (from key in this._dictionary.Keys
						orderby key
						select key).ToList<string>();
			}
		}
		ICollection<SemanticValue> IDictionary<string, SemanticValue>.Values
		{
			get
			{
				if (this._dictionary == null)
				{
					return new List<SemanticValue>();
				}
				// Values are ordered by the same sorted keys, so Keys[i] and Values[i] belong
				// together.
				return (from k in ((IEnumerable<string>)((IDictionary<string, SemanticValue>)this).Keys).OrderBy((string key) => key)
						select this._dictionary[k]).ToList<SemanticValue>();
			}
		}
		IEnumerator IEnumerable.GetEnumerator()
		{
			return ((IEnumerable<KeyValuePair<string, SemanticValue>>)this).GetEnumerator();
		}
		bool IDictionary<string, SemanticValue>.TryGetValue(string key, out SemanticValue value)
		{
			// As with ContainsKey, the empty key always reports not found.
			if (key == string.Empty)
			{
				value = null;
				return false;
			}
			if (this._dictionary == null)
			{
				value = null;
				return false;
			}
			bool result;
			if (this._dictionary.ContainsKey(key))
			{
				value = this._dictionary[key];
				result = true;
			}
			else
			{
				value = null;
				result = false;
			}
			return result;
		}

		/// <summary>
		/// Children are cloned recursively and null children stay null, but _value is shared by
		/// reference with the clone.
		/// </summary>
		internal SemanticValue Clone()
		{
			SemanticValue clone = new SemanticValue(this._keyName, this._value, this._confidence);
			clone._valueFieldSet = this._valueFieldSet;
			if (this._dictionary != null)
			{
				clone._dictionary = new Dictionary<string, SemanticValue>();
				foreach (KeyValuePair<string, SemanticValue> pair in this._dictionary)
				{
					clone._dictionary.Add(pair.Key, (pair.Value == null) ? null : pair.Value.Clone());
				}
			}
			return clone;
		}

		private string _keyName;

		private float _confidence;

		private object _value;

		internal Dictionary<string, SemanticValue> _dictionary;

		internal bool _valueFieldSet;

		/// <summary>Provides debugging display information.</summary>
		internal class SemanticValueDebugDisplay
		{
			public SemanticValueDebugDisplay(SemanticValue value)
			{
				this._name = value.KeyName;
				this._value = value.Value;
				this._confidence = value.Confidence;
				this._dictionary = value;
			}

			/// <summary>Gets the value of a <see cref="T:Microsoft.Speech.Recognition.SemanticValue" />.</summary>
			public object Value
			{
				get
				{
					return this._value;
				}
			}

			/// <summary>Gets the number of child elements of a <see cref="T:Microsoft.Speech.Recognition.SemanticValue" />.</summary>
			public object Count
			{
				get
				{
					return this._dictionary.Count;
				}
			}

			/// <summary>Gets the semantic key of a <see cref="T:Microsoft.Speech.Recognition.SemanticValue" />.</summary>
			public object KeyName
			{
				get
				{
					return this._name;
				}
			}

			/// <summary>Gets the confidence of a <see cref="T:Microsoft.Speech.Recognition.SemanticValue" />.</summary>
			public object Confidence
			{
				get
				{
					return this._confidence;
				}
			}

			/// <summary>Gets an array of contained semantic values.</summary>
			[DebuggerBrowsable(DebuggerBrowsableState.RootHidden)]
			public SemanticValue[] AKeys
			{
				get
				{
					// Values comes through the sorted IDictionary view, so the debugger lists
					// children in key order.
					return this._dictionary.Values.ToArray<SemanticValue>();
				}
			}

			private object _name;

			private object _value;

			private float _confidence;

			private IDictionary<string, SemanticValue> _dictionary;
		}
	}
}
namespace Microsoft.Speech.Synthesis
{
	/// <summary>Provides data for the events that are related to playing prompts.</summary>
	public abstract class PromptEventArgs : AsyncCompletedEventArgs
	{
		internal PromptEventArgs(Prompt prompt) : base(null, false, prompt)
		{
			this._prompt = prompt;
		}

		/// <summary>Gets the prompt that was played.</summary>
		public Prompt Prompt
		{
			get
			{
				return this._prompt;
			}
		}

		private Prompt _prompt;
	}

	/// <summary>Provides data for the event raised when a bookmark embedded in a prompt is reached.</summary>
	public class BookmarkReachedEventArgs : PromptEventArgs
	{
		internal BookmarkReachedEventArgs(Prompt prompt, string bookmark, TimeSpan audioPosition) : base(prompt)
		{
			this._bookmark = bookmark;
			this._audioPosition = audioPosition;
		}

		/// <summary>Gets the text associated with the bookmark element in the synthesized prompt.</summary>
		public string Bookmark
		{
			get
			{
				return this._bookmark;
			}
		}

		/// <summary>Gets the audio position of the synthesizer when it reaches the bookmark.</summary>
		public TimeSpan AudioPosition
		{
			get
			{
				return this._audioPosition;
			}
		}

		internal long StreamPosition
		{
			get
			{
				return this._streamPosition;
			}
		}

		private string _bookmark;

		private TimeSpan _audioPosition;

		private long _streamPosition;
	}

	/// <summary>This class is used to specify that the source for a prompt is a file containing plain text or SSML markup.</summary>
	[DebuggerDisplay("{_text}")]
	public class FilePrompt : Prompt
	{
	}
}
