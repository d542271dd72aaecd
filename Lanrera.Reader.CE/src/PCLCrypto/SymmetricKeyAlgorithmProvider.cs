using System;
using System.Collections.Generic;
using System.Linq;
using PInvoke;
using Validation;
using System.Security.Cryptography;

namespace PCLCrypto
{
    partial class SymmetricKeyAlgorithmProvider : ISymmetricKeyAlgorithmProvider
    {
        private readonly SymmetricAlgorithmName name;
        private readonly SymmetricAlgorithmMode mode;
        private readonly SymmetricAlgorithmPadding padding;
        private IReadOnlyList<KeySizes> legalKeySizes;

        public SymmetricAlgorithmName Name
        {
            get { return this.name; }
        }

        public SymmetricAlgorithmMode Mode
        {
            get { return this.mode; }
        }

        public SymmetricAlgorithmPadding Padding
        {
            get { return this.padding; }
        }

        public SymmetricKeyAlgorithmProvider(SymmetricAlgorithmName name, SymmetricAlgorithmMode mode, SymmetricAlgorithmPadding padding)
        {
            Requires.Argument(mode == SymmetricAlgorithmMode.None || GetSupportedModes(name).Contains(mode), "mode", "Mode '{0}' is not supported by algorithm '{1}'.", mode, name);

            this.name = name;
            this.mode = mode;
            this.padding = padding;
        }

        public int BlockLength
        {
            get
            {
                return 0;
            }
        }

        public IReadOnlyList<KeySizes> LegalKeySizes
        {
            get
            {
                if (this.legalKeySizes == null)
                {
                    var supportedKeySizes = this.GetSymmetricAlgorithm().LegalKeySizes;
                    this.legalKeySizes = supportedKeySizes.Select(ks => PCLCrypto.KeySizes.Create(ks.MinSize, ks.MaxSize, ks.SkipSize)).ToArray();
                }

                return this.legalKeySizes;
            }
        }

        public ICryptographicKey CreateSymmetricKey(byte[] keyMaterial)
        {
            return SymmetricKeyAlgorithmProvider.CreateSymmetricKey(keyMaterial, this.padding, this.mode, this.name);
        }

        private static System.Security.Cryptography.CipherMode GetSecurityCipherMode(SymmetricAlgorithmMode a)
        {
            switch (a)
            {
                case SymmetricAlgorithmMode.Cbc:
                    return System.Security.Cryptography.CipherMode.CBC;
                case SymmetricAlgorithmMode.Ecb:
                    return System.Security.Cryptography.CipherMode.ECB;
                default:
                    return default(System.Security.Cryptography.CipherMode);
            }
        }

        private static System.Security.Cryptography.PaddingMode GetSecurityPaddingMode(SymmetricAlgorithmPadding a)
        {
            switch (a)
            {
                case SymmetricAlgorithmPadding.None:
                    return System.Security.Cryptography.PaddingMode.None;
                case SymmetricAlgorithmPadding.OneSymbol:
                    // Doesn't appear to be supported.
                    break;
                case SymmetricAlgorithmPadding.PKCS7:
                    return System.Security.Cryptography.PaddingMode.PKCS7;
                case SymmetricAlgorithmPadding.RFC1423Padding:
                    // Doesn't appear to be supported.
                    break;
                case SymmetricAlgorithmPadding.ISO10126:
                    // Doesn't appear to be supported.
                    break;
                case SymmetricAlgorithmPadding.Unknown:
                    break;
                case SymmetricAlgorithmPadding.Zeros:
                    return System.Security.Cryptography.PaddingMode.Zeros;
                default:
                    break;
            }

            throw new NotSupportedException(String.Format("Padding mode {0} is not supported on this platform.", a));
        }

        private System.Security.Cryptography.SymmetricAlgorithm GetSymmetricAlgorithm()
        {
            System.Security.Cryptography.SymmetricAlgorithm alg = System.Security.Cryptography.SymmetricAlgorithm.Create(SymmetricKeyAlgorithmProvider.GetAlgorithmName(this.Name));
            alg.Mode = GetSecurityCipherMode(this.mode);
            alg.Padding = GetSecurityPaddingMode(this.padding);
#if SILVERLIGHT || WINDOWS_PHONE || NETFX_CORE
            if (this.Name == SymmetricAlgorithmName.Aes)
#else
            if (alg is System.Security.Cryptography.RijndaelManaged)
#endif
            {
                // We always use managed implementations just like Windows Phone does,
                // but in this case it means against .NET's default, so we must override it.
                alg = new System.Security.Cryptography.AesManaged()
                {
                    Mode = alg.Mode,
                    Padding = alg.Padding
                };
            }

            return alg;
        }
    }
}
