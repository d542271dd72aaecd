/*
 * Converts RSA keys between RSAParameters and the BCrypt RSA key blob layout, which is a
 * BCRYPT_RSAKEY_BLOB header followed by the key numbers in a fixed order. The constructor fixes
 * one magic number, and both ReadCore and WriteCore derive from it which sections are present. The
 * public part (exponent and modulus) is there for public, private and full private magic; P and Q
 * are there for both private magics; DP, DQ, InverseQ and D are there only for full private.
 * Reading walks the byte array with a running offset, and writing emits the header and then the
 * sections in the same order.
 */
using System;
using System.IO;
using PCLCrypto.Formatters;
using PInvoke;
using static PInvoke.BCrypt;

namespace PCLCrypto
{
    internal partial class BCryptRsaKeyFormatter : KeyFormatter
    {
        /// <summary>
        /// Set once by a constructor; it decides which sections are read or written and is stored
        /// in the blob header.
        /// </summary>
        private readonly BCRYPT_RSAKEY_BLOB.MagicNumber magicNumber;

        /// <summary>
        /// A private blob type has its own values, so it picks the private or full private magic
        /// number itself.
        /// </summary>
        public BCryptRsaKeyFormatter(CryptographicPrivateKeyBlobType privateKeyType)
        {
            this.magicNumber = privateKeyType == CryptographicPrivateKeyBlobType.BCryptFullPrivateKey
                ? BCRYPT_RSAKEY_BLOB.MagicNumber.RSA_FULLPRIVATE_MAGIC
                : BCRYPT_RSAKEY_BLOB.MagicNumber.RSA_PRIVATE_MAGIC;
        }

        public BCryptRsaKeyFormatter(CryptographicPublicKeyBlobType publicKeyType)
        {
            this.magicNumber = GetMagicNumber(publicKeyType);
        }

        protected bool IncludePrivateKey
        {
            get { return true; }
        }

        protected bool IncludeFullPrivateKey
        {
            get { return true; }
        }

        protected override RSAParameters ReadCore(Stream stream)
        {
            var bytes = stream.ToByteArray();
            var privateKey = this.magicNumber == BCRYPT_RSAKEY_BLOB.MagicNumber.RSA_PRIVATE_MAGIC || this.magicNumber == BCRYPT_RSAKEY_BLOB.MagicNumber.RSA_FULLPRIVATE_MAGIC;
            var includePublicComponent = privateKey || this.magicNumber == BCRYPT_RSAKEY_BLOB.MagicNumber.RSA_PUBLIC_MAGIC;
            var includeFullyPrivateComponent = this.magicNumber == BCRYPT_RSAKEY_BLOB.MagicNumber.RSA_FULLPRIVATE_MAGIC;
            int bytesRead;
            // The header is decoded from the start of the array, and bytesRead marks where it
            // ends. Each later read starts there and advances it by ref, so fields must be read in
            // exactly the order the blob stores them.
            var keyBlob = StructFromBytesPointer<BCRYPT_RSAKEY_BLOB>(bytes, out bytesRead);
            // Caps input at a 4-byte exponent and a 512-byte (4096-bit) modulus; larger headers
            // fail as an argument error naming the stream.
            Requires.Argument(keyBlob.cbPublicExp <= 4, "stream", "Public exponent too big to import.");
            Requires.Argument(keyBlob.cbModulus <= 512, "stream", "RSA modulus too big to import.");
            RSAParameters ret = default(RSAParameters);
            if (includePublicComponent)
            {
                ret.Exponent = CopyLittleEndianToBig(bytes, ref bytesRead, (int)keyBlob.cbPublicExp);
                ret.Modulus = CopyLittleEndianToBig(bytes, ref bytesRead, (int)keyBlob.cbModulus);
            }

            if (privateKey)
            {
                ret.P = CopyLittleEndianToBig(bytes, ref bytesRead, (int)keyBlob.cbPrime1);
                ret.Q = CopyLittleEndianToBig(bytes, ref bytesRead, (int)keyBlob.cbPrime2);
            }

            if (includeFullyPrivateComponent)
            {
                // These fields reuse the header sizes: DP and InverseQ take the prime 1 length, DQ
                // the prime 2 length, and D the modulus length. A 2048-bit key with 128-byte
                // primes reads 128+128+128+256 bytes here.
                ret.DP = CopyLittleEndianToBig(bytes, ref bytesRead, (int)keyBlob.cbPrime1);
                ret.DQ = CopyLittleEndianToBig(bytes, ref bytesRead, (int)keyBlob.cbPrime2);
                ret.InverseQ = CopyLittleEndianToBig(bytes, ref bytesRead, (int)keyBlob.cbPrime1);
                ret.D = CopyLittleEndianToBig(bytes, ref bytesRead, (int)keyBlob.cbModulus);
            }

            return ret;
        }

        protected override void WriteCore(Stream stream, RSAParameters parameters)
        {
            // Left-pads with zeros up to the requested length and returns equal or longer arrays
            // unchanged. Example: a 127-byte DP with cbPrime1 of 128 yields 128 bytes, a zero
            // first byte and the source copied from index 1.
            Func<byte[], int, byte[]> fixLength = (source, desiredLength) =>
            {
                if (source.Length < desiredLength)
                {
                    byte[] paddedBytes = new byte[desiredLength];
                    Array.Copy(source, 0, paddedBytes, desiredLength - source.Length, source.Length);
                    return paddedBytes;
                }
                else
                {
                    return source;
                }
            };

            int modulusLength = parameters.Modulus.Length;
            int exponentLength = parameters.Exponent.Length;

            // BitLength comes from the byte count, so a 256-byte modulus gives 2048; the prime
            // sizes are 0 when P or Q is null.
            var keyBlob = new BCRYPT_RSAKEY_BLOB()
            {
                Magic = this.magicNumber,
                BitLength = modulusLength * 8,
                cbModulus = modulusLength,
                cbPublicExp = exponentLength,
                cbPrime1 = parameters.P != null ? parameters.P.Length : 0,
                cbPrime2 = parameters.Q != null ? parameters.Q.Length : 0,
            };

            stream.WriteStruct(keyBlob);
            stream.Write(parameters.Exponent);

            var privateKey = this.magicNumber == BCRYPT_RSAKEY_BLOB.MagicNumber.RSA_PRIVATE_MAGIC || this.magicNumber == BCRYPT_RSAKEY_BLOB.MagicNumber.RSA_FULLPRIVATE_MAGIC;
            var includePublicComponent = privateKey || this.magicNumber == BCRYPT_RSAKEY_BLOB.MagicNumber.RSA_PUBLIC_MAGIC;
            var includeFullyPrivateComponent = this.magicNumber == BCRYPT_RSAKEY_BLOB.MagicNumber.RSA_FULLPRIVATE_MAGIC;

            if (includePublicComponent)
            {
                stream.Write(parameters.Modulus);
            }

            if (privateKey)
            {
                stream.Write(parameters.P);
                stream.Write(parameters.Q);
            }

            // Padding keeps each field at the size the header implies, since a reader finds fields
            // only by those sizes and a short one would shift every later field.
            if (includeFullyPrivateComponent)
            {
                stream.Write(fixLength(parameters.DP, (int)keyBlob.cbPrime1));
                stream.Write(fixLength(parameters.DQ, (int)keyBlob.cbPrime2));
                stream.Write(fixLength(parameters.InverseQ, keyBlob.cbPrime1));
                stream.Write(fixLength(parameters.D, modulusLength));
            }
        }
    }
}
