/*
 * Carries one translation: source text, language pair, translated text, an optional error message
 * and a hash keyed on languages and source text. BuildArray pairs parallel arrays of texts and
 * translations into results. The hash is only refreshed when SetHash is called, so it must be
 * called again after the languages or text change.
 */
using System.Security.Cryptography;
using System.Text;

namespace Lanrera.Translate
{
    public class TranslationResult
    {
        private string hash;
        private string text;
        private string translation;
        private string fromLanguage;
        private string toLanguage;
        private string errorMsg;

        public TranslationResult()
        {
        }

        /// <summary>
        /// Only the error is set; with text and languages still null, SetHash would hash the key
        /// "||".
        /// </summary>
        public TranslationResult(string message)
        {
            errorMsg = message;
        }

        public TranslationResult(string source, string fromLang, string toLang, string result = "")
        {
            text = source;
            fromLanguage = fromLang;
            toLanguage = toLang;
            translation = result;
        }

        /// <summary>
        /// Output length follows texts: with three texts and two translations the third result gets
        /// "", and extra translations are ignored. A null texts array gives an empty array, not
        /// null.
        /// </summary>
        public static TranslationResult[] BuildArray(string[] texts, string[] translations, string fromLang, string toLang)
        {
            if (texts == null)
            {
                return new TranslationResult[0];
            }

            var results = new TranslationResult[texts.Length];
            for (int i = 0; i < texts.Length; i++)
            {
                string result = translations != null && i < translations.Length ? translations[i] : "";
                results[i] = new TranslationResult(texts[i], fromLang, toLang, result);
            }
            return results;
        }

        public string SetHash()
        {
            // Nulls become empty strings so a missing field cannot throw; from "en", to "de" and
            // no text gives the key "en|de|".
            string key = (fromLanguage ?? "") + "|" + (toLanguage ?? "") + "|" + (text ?? "");
            using (var sha = SHA256.Create())
            {
                byte[] bytes = sha.ComputeHash(Encoding.UTF8.GetBytes(key));
                // SHA-256 yields 32 bytes, each written as two lowercase hex digits, so the hash
                // is 64 characters.
                var builder = new StringBuilder(bytes.Length * 2);
                foreach (byte b in bytes)
                {
                    builder.Append(b.ToString("x2"));
                }
                // Stored in the field as well as returned, replacing any value set through Hash.
                hash = builder.ToString();
            }
            return hash;
        }

        public string Hash
        {
            get { return hash; }
            set { hash = value; }
        }

        public string Text
        {
            get { return text; }
            set { text = value; }
        }

        public string Translation
        {
            get { return translation; }
            set { translation = value; }
        }

        public string FromLanguage
        {
            get { return fromLanguage; }
            set { fromLanguage = value; }
        }

        public string ToLanguage
        {
            get { return toLanguage; }
            set { toLanguage = value; }
        }

        public string ErrorMsg
        {
            get { return errorMsg; }
            set { errorMsg = value; }
        }

        /// <summary>
        /// Hash and error message are left out; an error-only result formats as " (-&gt;): "
        /// because null arguments print as empty.
        /// </summary>
        public override string ToString()
        {
            return string.Format("{0} ({1}->{2}): {3}", text, fromLanguage, toLanguage, translation);
        }
    }
}
