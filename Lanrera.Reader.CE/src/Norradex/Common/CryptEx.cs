/*
 * Turns an XDocument whose text is a run of <!key!><!value!> pairs into ASCII bytes in which each
 * value is AES-CBC encrypted, and turns such bytes back into an XDocument. Each value is encrypted
 * on its own, with its key as salt: the password, and the salt with the pepper appended, go to
 * Crypto.GetArgon2, whose output is split into IV and AES key. Pepper and Iterations are static
 * state shared by every call, so decryption only matches when both hold the values used to
 * encrypt.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using System.Diagnostics;
using System.Text.RegularExpressions;

using PCLCrypto;

namespace Norradex.Common
{
    public static class CryptEx
    {
        // Password-based encryption

        private static readonly int size_byte_key = 256 / 8; // AES in units of byte
        /// <summary>
        /// 16 bytes, used as the CBC IV length; together with the 32-byte key, 48 bytes are
        /// requested from the derivation.
        /// </summary>
        private static readonly int size_byte_block = 128 / 8; // AES in units of byte
        private static string pepper = "bjk3gXbtR/ipyWdR+KJaMfv4heAeT1VmsvB5mWsT+Fg=";
        private static int iterations = 1335;

        /// <summary>
        /// Write-only from outside; setting it changes derivation for every later call in the
        /// process.
        /// </summary>
        public static int Iterations { private get { return iterations; } set { iterations = value; } }
        public static string Pepper { private get { return pepper; } set { pepper = value; } }


        // Dictionary to string serialization

        public static string Serialize(this Dictionary<string, string> dict)
        {
            // Assumption: count of >! together with <! will never equal to count of !<(e.g. '<! <blah!>' = count of <! = 2, count of !> = 1 --- but in actual string there's only one use of <!)
            return ((dict.Select((kvp) => { return "<!" + kvp.Key + "!><!" + kvp.Value.Replace("!><!", "!> <!") + "!>"; })).Aggregate((a, c) => { return a + c; }));
        }

        public static Dictionary<string, string> Deserialize(this string str)
        {
            // Splitting on both markers and dropping empties turns "<!a!><!x!>" into [a, x]; an
            // empty key or value leaves no entry, which shifts the key/value alternation.
            List<string> splits = str.Split(new string[] { "!>", "<!" }, StringSplitOptions.RemoveEmptyEntries).ToList(); // count must be even, else -- exception is thrown in function below

            // Even positions are keys, and the n-th key pairs with splits[2n+1], so an odd count
            // throws ArgumentOutOfRangeException and a repeated key makes ToDictionary throw
            // ArgumentException.
            return splits.Where((el, idx) => { return (idx % 2 == 0); }).Select((el, idx) => { return new { i = el, v = splits[2 * idx + 1] }; }).ToDictionary(kvp => kvp.i, kvp2 => kvp2.v);
        }


        // Dictionary-based encryption

        public static Dictionary<string, string> Encrypt(this Dictionary<string, string> plainDict, string password)
        {
            // Salt generation for each array item

            var cipherDict = plainDict.Select((kvp) => { return kvp.Value.Encrypt(password, kvp.Key); }).ToDictionary((cipher) => { return cipher.Item1; }, (cipher) => { return cipher.Item2; });

            // Keys come back unchanged because the private Encrypt returns the salt as Item1, so
            // Decrypt can derive the same key and IV again.
            return cipherDict;
        }

        private static Tuple<string, string> Encrypt(this string plainText, string password, string salt)
        {
            // Actual encryption using KDF output

            byte[] salted_hash = Crypto.GetArgon2(password, salt + pepper, size_byte_block + size_byte_key, iterations);

            byte[] iv = new byte[size_byte_block];
            // Bytes 0 to 15 of the 48 derived bytes become the IV.
            Array.Copy(salted_hash, 0, iv, 0, size_byte_block);

            byte[] key = new byte[size_byte_key];
            // Bytes 16 to 47 become the 256-bit AES key.
            Array.Copy(salted_hash, size_byte_block, key, 0, size_byte_key);

            // Converting string to bytes

            var plainBytes = System.Text.Encoding.ASCII.GetBytes(plainText);

            // Creating and initializing AES algorithm object

            ISymmetricKeyAlgorithmProvider aes = WinRTCrypto.SymmetricKeyAlgorithmProvider.OpenAlgorithm(SymmetricAlgorithm.AesCbcPkcs7);

            // ASCII.GetBytes has already turned characters outside ASCII into '?', so they do not
            // survive the round trip.
            ICryptographicKey algoKey = aes.CreateSymmetricKey(key);
            var cipherBytes = WinRTCrypto.CryptographicEngine.Encrypt(algoKey, plainBytes, iv);

            // Converting cipherBytes to string

            var cipherText = System.Convert.ToBase64String(cipherBytes);

            // Writes only under a debug listener, when exactly one of plaintext and ciphertext is
            // empty or the ciphertext has a character outside Base64.Alphabet; iv prints as the
            // array's type name, not its bytes.
            Debug.WriteLineIf ((plainText != "" && cipherText == "") || (plainText == "" && cipherText != "") || (plainText != "" && cipherText != "" && !cipherText.All(Base64.Alphabet.Contains)), "      " + iv + ", <" + salt + "> {" + cipherText + "}");

            return new Tuple<string, string>(salt, cipherText);
        }


        public static Dictionary<string, string> Decrypt(this Dictionary<string, string> cipherDict, string password)
        {
            // Decryption

            var decipheredOutput = cipherDict.Select((kvp) => { return kvp.Value.Decrypt(password, kvp.Key); }).ToDictionary((plain) => { return plain.Item1; }, (plain) => { return plain.Item2; });

            return decipheredOutput;
        }

        /// <summary>
        /// Mirrors the private Encrypt: the same password, salt, pepper and iteration count must be
        /// used to get back the same IV and key.
        /// </summary>
        private static Tuple<string, string> Decrypt(this string cipherText, string password, string salt)
        {
            // Actual decryption using KDF output

            byte[] salted_hash = Crypto.GetArgon2(password, salt + pepper, size_byte_block + size_byte_key, iterations);

            byte[] iv = new byte[size_byte_block];
            Array.Copy(salted_hash, 0, iv, 0, size_byte_block);

            byte[] key = new byte[size_byte_key];
            Array.Copy(salted_hash, size_byte_block, key, 0, size_byte_key);

            // Converting string to bytes

            var cipherBytes = System.Convert.FromBase64String(cipherText);

            // Creating and initializing AES algorithm object

            ISymmetricKeyAlgorithmProvider aes = WinRTCrypto.SymmetricKeyAlgorithmProvider.OpenAlgorithm(SymmetricAlgorithm.AesCbcPkcs7);

            ICryptographicKey algoKey = aes.CreateSymmetricKey(key);
            // Text that is not valid Base64 has already thrown FormatException in
            // FromBase64String.
            var plainBytes = WinRTCrypto.CryptographicEngine.Decrypt(algoKey, cipherBytes, iv);

            // Converting plainBytes to string

            string plainText = System.Text.Encoding.ASCII.GetString(plainBytes);

            Debug.WriteLineIf((plainText != "" && cipherText == "") || (plainText == "" && cipherText != "") || (plainText != "" && cipherText != "" && !cipherText.All(Base64.Alphabet.Contains)), "DECR    " + iv + ", <" + salt + ">  {  " + cipherText + "}");

            return new Tuple<string, string>(salt, plainText);
        }


        // End-to-end Encryption

        public static XDocument DecryptToXml(this byte[] cipherBytes, string password)
        {
            // Step 1: Deserialization

            var ciphered = System.Text.Encoding.ASCII.GetString(cipherBytes);

            // Step 2: Decryption

            var deciphered = Regex.Replace(ciphered.Deserialize().Decrypt(password).Serialize(), "&(?!(lt|gt|quot|apos|amp|#[0-9]+|#x[0-9a-fA-F]+);)", "&amp;");

            // Step 3: Conversion

            return XDocument.Parse(deciphered);
        }

        /// <summary>
        /// Reverses DecryptToXml: &amp;amp; is unescaped before splitting, and DecryptToXml later
        /// re-escapes each &amp; that does not begin an entity or character reference.
        /// </summary>
        public static byte[] Encrypt(this XDocument doc, string password)
        {
            // Step 1: Serialization

            var plain = doc.ToString().Replace("&amp;", "&").Deserialize();

            // Step 2: Encryption
            var Note = plain.Encrypt(password);

            // Base64 output has no '!', '<' or '>', so encrypted values need no escaping inside
            // the <! !> framing.
            var ciphered = Note.Serialize();

            // Step 3: Conversion
            return System.Text.Encoding.ASCII.GetBytes(ciphered);
        }
    }
}
