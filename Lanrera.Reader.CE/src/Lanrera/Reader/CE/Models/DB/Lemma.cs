using System.Collections.Generic;

namespace Lanrera.Reader.CE.Models.DB
{
    /// <summary>
    /// A headword of the word lists, with its words.
    /// </summary>
    public class Lemma
    {
        public IEnumerable<Word> Words { get; set; }
    }

    public class Word
    {
        /// <summary>
        /// How often the word was seen; null while unknown.
        /// </summary>
        public int? Seen { get; set; }
    }
}
