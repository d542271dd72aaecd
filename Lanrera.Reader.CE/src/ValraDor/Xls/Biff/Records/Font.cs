using System;
using System.IO;
using System.Drawing;

namespace ValraDor.Xls.Biff.Records
{
    /// <summary>
    /// Represents a font.
    /// </summary>
    internal class Font : Record
    {
        /// <summary>
        /// Enumerates charsets.
        /// </summary>
        public enum CharSet : byte
        {
            /// <summary>
            /// Latin.
            /// </summary>
            Latin = 0,

            /// <summary>
            /// The default system character set.
            /// </summary>
            SystemDefault = 1,

            /// <summary>
            /// Symbol.
            /// </summary>
            Symbol = 2,

            /// <summary>
            /// The Apple Macintosh character set.
            /// </summary>
            AppleRoman = 0x4D,

            /// <summary>
            /// Japanese.
            /// </summary>
            Japanese = 0x80,

            /// <summary>
            /// Korean.
            /// </summary>
            KoreanHangul = 0x81,

            /// <summary>
            /// Korean (Johab).
            /// </summary>
            KoreanJohab = 0x82,

            /// <summary>
            /// Chinese (Simplified).
            /// </summary>
            ChineseSimp = 0x86,

            /// <summary>
            /// Chinese (Traditional).
            /// </summary>
            ChineseTrad = 0x88,

            /// <summary>
            /// Greek.
            /// </summary>
            Greek = 0xA1,

            /// <summary>
            /// Turkish.
            /// </summary>
            Turkish = 0xA2,

            /// <summary>
            /// Vietnamese.
            /// </summary>
            Vietnamese = 0xA3,

            /// <summary>
            /// Hebrew.
            /// </summary>
            Hebrew = 0xB1,

            /// <summary>
            /// Arabic.
            /// </summary>
            Arabic = 0xB2,

            /// <summary>
            /// Baltic.
            /// </summary>
            Baltic = 0xBA,

            /// <summary>
            /// Cyrillic.
            /// </summary>
            Cyrillic = 0xCC,

            /// <summary>
            /// Thai.
            /// </summary>
            Thai = 0xDE,

            /// <summary>
            /// Latin II (Central European).
            /// </summary>
            LatinII = 0xEE,

            /// <summary>
            /// OEM Latin I.
            /// </summary>
            OEMLatin = 0xFF,
        }

        /// <summary>
        /// Enumerates font families.
        /// </summary>
        public enum Family : byte
        {
            /// <summary>
            /// Don't care or don't know.
            /// </summary>
            None = 0,

            /// <summary>
            /// Variable width and serifed.
            /// </summary>
            Roman = 1,

            /// <summary>
            /// Variable width and sans-serifed.
            /// </summary>
            Swiss = 2,

            /// <summary>
            /// Fixed width.
            /// </summary>
            Modern = 3,

            /// <summary>
            /// Cursive.
            /// </summary>
            Script = 4,

            /// <summary>
            /// Old English, etc.
            /// </summary>
            Decorative = 5,
        }

        /// <summary>
        /// Enumerates font options.
        /// </summary>
        [Flags]
        public enum Option : ushort
        {
            /// <summary>
            /// Bold.
            /// </summary>
            Bold = 1,

            /// <summary>
            /// Italic.
            /// </summary>
            Italic = 2,

            /// <summary>
            /// Underlined.
            /// </summary>
            Underline = 4,

            /// <summary>
            /// Strikethrough.
            /// </summary>
            Strikethrough = 8,
        }

        /// <summary>
        /// Enumerates font escapements.
        /// </summary>
        public enum Escapement : ushort
        {
            /// <summary>
            /// None.
            /// </summary>
            None,

            /// <summary>
            /// Superscript.
            /// </summary>
            Superscript,

            /// <summary>
            /// Subscript.
            /// </summary>
            Subscript,
        }

        /// <summary>
        /// Enumerates font underline.
        /// </summary>
        public enum Underline : byte
        {
            /// <summary>
            /// None.
            /// </summary>
            None = 0,

            /// <summary>
            /// Single.
            /// </summary>
            Single = 1,

            /// <summary>
            /// Double.
            /// </summary>
            Double = 2,

            /// <summary>
            /// Single Accounting.
            /// </summary>
            SingleAcct = 0x21,

            /// <summary>
            /// Double Accounting.
            /// </summary>
            DoubleAcct = 0x22,
        }

        /// <summary>
        /// Saves the record.
        /// </summary>
        /// <param name="output">Where to save.</param>
        public void Save(BinaryWriter output)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="Font"/> class.
        /// </summary>
        public Font()
        {
        }

        /// <summary>
        /// Saves font defaults.
        /// </summary>
        /// <param name="output">Where to save.</param>
        public static void SaveDefaults(BinaryWriter output)
        {
        }
    }
}
