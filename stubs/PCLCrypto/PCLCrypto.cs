// Stand-in completing the part of PCLCrypto's API that Norradex.Common.CryptEx calls (PCLCrypto is
// not served): opening a symmetric algorithm, creating its key and encrypting or decrypting with an
// IV, over System.Security.Cryptography.Aes.
using System;
using System.Collections.Generic;
using System.Linq;

namespace PCLCrypto
{
    /// <summary>
    /// Only the four AES members of PCLCrypto's SymmetricAlgorithm enum are here; the library's
    /// DES, Triple DES and other cipher members are absent.
    /// </summary>
    public enum SymmetricAlgorithm
    {
        AesCbc,
        AesCbcPkcs7,
        AesEcb,
        AesEcbPkcs7,
    }

    public enum SymmetricAlgorithmName
    {
        Aes,
    }

    public enum SymmetricAlgorithmMode
    {
        None,
        Cbc,
        Ecb,
    }

    public enum SymmetricAlgorithmPadding
    {
        None,
        PKCS7,
        Zeros,
        OneSymbol,
        RFC1423Padding,
        ISO10126,
        Unknown,
    }

    public struct KeySizes
    {
        public int MinSize { get; private set; }
        public int MaxSize { get; private set; }
        public int StepSize { get; private set; }

        public static KeySizes Create(int minSize, int maxSize, int stepSize)
        {
            return new KeySizes { MinSize = minSize, MaxSize = maxSize, StepSize = stepSize };
        }
    }

    public interface ICryptographicKey : IDisposable
    {
        int KeySize { get; }
    }

    public interface ISymmetricKeyAlgorithmProvider
    {
        SymmetricAlgorithmName Name { get; }
        SymmetricAlgorithmMode Mode { get; }
        SymmetricAlgorithmPadding Padding { get; }
        int BlockLength { get; }
        IReadOnlyList<KeySizes> LegalKeySizes { get; }
        ICryptographicKey CreateSymmetricKey(byte[] keyMaterial);
    }

    public interface ISymmetricKeyAlgorithmProviderFactory
    {
        ISymmetricKeyAlgorithmProvider OpenAlgorithm(SymmetricAlgorithm algorithm);
    }

    /// <summary>
    /// PCLCrypto's engine also signs, verifies and creates transforms; this stub only encrypts and
    /// decrypts whole buffers.
    /// </summary>
    public interface ICryptographicEngine
    {
        byte[] Encrypt(ICryptographicKey key, byte[] data, byte[] iv);
        byte[] Decrypt(ICryptographicKey key, byte[] data, byte[] iv);
    }

    /// <summary>
    /// Only two of PCLCrypto's WinRTCrypto entry points are here; the library's hash, MAC, key
    /// derivation, asymmetric and CryptographicBuffer members are absent.
    /// </summary>
    public static class WinRTCrypto
    {
        public static ISymmetricKeyAlgorithmProviderFactory SymmetricKeyAlgorithmProvider { get; } = new SymmetricKeyAlgorithmProviderFactory();

        public static ICryptographicEngine CryptographicEngine { get; } = new CryptographicEngine();
    }

    internal class SymmetricKeyAlgorithmProviderFactory : ISymmetricKeyAlgorithmProviderFactory
    {
        public ISymmetricKeyAlgorithmProvider OpenAlgorithm(SymmetricAlgorithm algorithm)
        {
            var mode = algorithm == SymmetricAlgorithm.AesEcb || algorithm == SymmetricAlgorithm.AesEcbPkcs7 ? SymmetricAlgorithmMode.Ecb : SymmetricAlgorithmMode.Cbc;
            var padding = algorithm == SymmetricAlgorithm.AesCbcPkcs7 || algorithm == SymmetricAlgorithm.AesEcbPkcs7 ? SymmetricAlgorithmPadding.PKCS7 : SymmetricAlgorithmPadding.None;
            return new SymmetricKeyAlgorithmProvider(SymmetricAlgorithmName.Aes, mode, padding);
        }
    }

    internal partial class SymmetricKeyAlgorithmProvider
    {
        internal static IEnumerable<SymmetricAlgorithmMode> GetSupportedModes(SymmetricAlgorithmName name)
        {
            return new[] { SymmetricAlgorithmMode.Cbc, SymmetricAlgorithmMode.Ecb };
        }

        internal static string GetAlgorithmName(SymmetricAlgorithmName name)
        {
            return name.ToString();
        }

        internal static ICryptographicKey CreateSymmetricKey(byte[] keyMaterial, SymmetricAlgorithmPadding padding, SymmetricAlgorithmMode mode, SymmetricAlgorithmName name)
        {
            var algorithm = System.Security.Cryptography.Aes.Create();
            algorithm.Mode = GetSecurityCipherMode(mode);
            algorithm.Padding = GetSecurityPaddingMode(padding);
            algorithm.Key = keyMaterial;
            return new SymmetricCryptographicKey(algorithm);
        }
    }

    internal class SymmetricCryptographicKey : ICryptographicKey
    {
        internal SymmetricCryptographicKey(System.Security.Cryptography.SymmetricAlgorithm algorithm)
        {
            Algorithm = algorithm;
        }

        internal System.Security.Cryptography.SymmetricAlgorithm Algorithm { get; }

        public int KeySize => Algorithm.KeySize;

        public void Dispose()
        {
            Algorithm.Dispose();
        }
    }

    internal class CryptographicEngine : ICryptographicEngine
    {
        public byte[] Encrypt(ICryptographicKey key, byte[] data, byte[] iv)
        {
            var algorithm = ((SymmetricCryptographicKey)key).Algorithm;
            using (var transform = algorithm.CreateEncryptor(algorithm.Key, iv))
            {
                return transform.TransformFinalBlock(data, 0, data.Length);
            }
        }

        public byte[] Decrypt(ICryptographicKey key, byte[] data, byte[] iv)
        {
            var algorithm = ((SymmetricCryptographicKey)key).Algorithm;
            using (var transform = algorithm.CreateDecryptor(algorithm.Key, iv))
            {
                return transform.TransformFinalBlock(data, 0, data.Length);
            }
        }
    }
}
