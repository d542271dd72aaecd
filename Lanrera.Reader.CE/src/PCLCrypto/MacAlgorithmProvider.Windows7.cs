/*
 * Supplies HMAC by mapping each MacAlgorithm value to the matching System.Security.Cryptography
 * keyed hash class. GetAlgorithm builds a new instance on every call, so MacLength and each
 * CreateHash get their own object, while CreateKey passes only the enum value on to
 * MacSymmetricCryptographicKey.
 */
using System;
using System.Security.Cryptography;

namespace PCLCrypto
{
    internal class MacAlgorithmProvider : IMacAlgorithmProvider
    {
        private readonly MacAlgorithm algorithm;

        internal MacAlgorithmProvider(MacAlgorithm algorithm)
        {
            this.algorithm = algorithm;
        }

        public MacAlgorithm Algorithm
        {
            get
            {
                return this.algorithm;
            }
        }

        public int MacLength
        {
            get
            {
                // The size is read from a fresh instance; HMACSHA256 reports 256 bits, so the MAC
                // length is 32 bytes.
                return GetAlgorithm(this.algorithm).HashSize / 8;
            }
        }

        public CryptographicHash CreateHash(byte[] keyMaterial)
        {
            return new CryptographicHash(GetAlgorithm(this.algorithm), keyMaterial);
        }

        public ICryptographicKey CreateKey(byte[] keyMaterial)
        {
            return new MacSymmetricCryptographicKey(keyMaterial, this.algorithm);
        }

        internal static System.Security.Cryptography.KeyedHashAlgorithm GetAlgorithm(MacAlgorithm algorithm)
        {
            switch (algorithm)
            {
                case MacAlgorithm.HmacMd5:
                    return new System.Security.Cryptography.HMACMD5();
                case MacAlgorithm.HmacSha1:
                    return new System.Security.Cryptography.HMACSHA1();
                case MacAlgorithm.HmacSha256:
                    return new System.Security.Cryptography.HMACSHA256();
                case MacAlgorithm.HmacSha384:
                    return new System.Security.Cryptography.HMACSHA384();
                case MacAlgorithm.HmacSha512:
                    return new System.Security.Cryptography.HMACSHA512();
                default:
                    // Any value without a case fails here, so MacLength and CreateHash throw for
                    // it as well.
                    throw new System.NotSupportedException($"{algorithm} is not supported.");
            }
        }
    }
}
