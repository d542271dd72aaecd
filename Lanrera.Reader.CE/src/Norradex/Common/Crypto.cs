using System.Text;
using Konscious.Security.Cryptography;

namespace Norradex.Common
{
    public static class Crypto
    {
        /// <summary>
        /// Derives length bytes from the password and salt with Argon2id.
        /// </summary>
        public static byte[] GetArgon2(string password, string salt, int length, int iterations)
        {
            using (var argon2 = new Argon2id(Encoding.UTF8.GetBytes(password)))
            {
                argon2.Salt = Encoding.UTF8.GetBytes(salt);
                argon2.Iterations = iterations;
                argon2.MemorySize = 64;
                argon2.DegreeOfParallelism = 1;
                return argon2.GetBytes(length);
            }
        }
    }

    public static class Base64
    {
        /// <summary>
        /// The characters of standard Base64 text, padding included.
        /// </summary>
        public const string Alphabet = "ABCDEFGHIJKLMNOPQRSTUVWXYZabcdefghijklmnopqrstuvwxyz0123456789+/=";
    }
}
