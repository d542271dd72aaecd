/*
 * Declares the abstract base for records in a BIFF-structured spreadsheet stream. It holds a
 * nested enumeration of 16-bit record type codes, public Size and Offset fields, and a protected
 * byte buffer that derived records can reach. The constructors and Save method shown do not touch
 * their arguments or the fields. Size and Offset therefore stay zero and data stays null until a
 * derived class or a caller sets them.
 */
using System.IO;
using System.Diagnostics.CodeAnalysis;
namespace ValraDor.Xls.Biff
{
    /// <summary>
    /// The attribute ties the type to XlsLicenseProvider for System.ComponentModel licensing, which
    /// applies only where LicenseManager is asked to validate the type.
    /// </summary>
    [System.ComponentModel.LicenseProvider(typeof(ValraDor.Xls.XlsLicenseProvider))]
    abstract class Record
    {
        /// <summary>
        /// Type of the record (first 2 bytes)
        /// </summary>
        public enum RecordType : ushort
        {
            /// <summary>
            /// Because the enumeration is backed by ushort, every code must fit in 0 to 0xFFFF; the
            /// largest one here is FBI at 0x1060.
            /// </summary>
            Formula = 0x0006,
            EOF = 0xA,
            CalcCount = 0xC,
            CalcMode = 0xD,
            Precision = 0xE,
            RefMode = 0xF,
            Delta = 0x10,
            Iteration = 0x11,
            Protect = 0x12,
            Password = 0x13,
            Header = 0x14,
            Footer = 0x15,
            ExternCount = 0x16,
            ExternSheet = 0x17,
            Name = 0x18,
            WindowProtect = 0x19,
            VerticalPageBreaks = 0x1a,
            HorizontalPageBreaks = 0x1b,
            Note = 0x1C,
            Selection = 0x1D,
            Use1904 = 0x22,
            ExternName = 0x23,
            LeftMargin = 0x26,
            RightMargin = 0x27,
            TopMargin = 0x28,
            BottomMargin = 0x29,
            PrintHeaders = 0x2A,
            PrintGridLines = 0x2B,
            FilePass = 0x2F,
            Font = 0x31,
            Continue = 0x3C,
            Window1 = 0x3D,
            Backup = 0x40,          // Backup flag
            Pane = 0x41,
            CodePage = 0x42,
            PLS = 0x4D,
            DConRef = 0x51,
            DConName = 0x52,
            DefColWidth = 0x55,
            XCT = 0x59,
            CRN = 0x5A,
            FileSharing = 0x5B,
            WriteAccess = 0x5C,
            Obj = 0x5D,
            Uncalced = 0x5E,
            SaveRecalc = 0x5F,
            Template = 0x60,
            ObjProtect = 0x63,
            ColInfo = 0x7D,

            /// <summary>
            /// Blank lines split the codes into numeric neighbourhoods, but the enumeration does
            /// not rely on any grouping or gap.
            /// </summary>
            Guts = 0x80,
            WSBool = 0x81,
            GridSet = 0x82,
            HCenter = 0x83,
            VCenter = 0x84,
            BoundSheet = 0x85,
            WriteProt = 0x86,
            AddIn = 0x87,
            Edg = 0x88,
            Pub = 0x89,

            Country = 0x8C,
            HideObj = 0x8D,

            Sort = 0x90,
            Sub = 0x91,
            Palette = 0x92,
            LHRecord = 0x94,
            LHNGraph = 0x95,
            Sound = 0x96,
            LPR = 0x98,
            StandardWidth = 0x99,

            FNGroupName = 0x9A,
            FilterMode = 0x9B,
            FNGroupCount = 0x9C,
            AutoFilterInfo = 0x9D,
            AutoFilter = 0x9E,
            SCL = 0xA0,
            Setup = 0xA1,

            CoordList = 0xA9,

            GCW = 0xAB,

            ScenMan = 0xAE,
            Scenario = 0xAF,

            SXView = 0xB0,
            SXVD = 0xB1,
            SXVI = 0xB2,
            SXIVD = 0xB4,
            SXLI = 0xB5,
            SXPI = 0xB6,
            DocRoute = 0xB8,
            RecipName = 0xB9,

            MulRK = 0xBD,
            MulBlank = 0xBE,

            MMS = 0xC1,
            AddMenu = 0xC2,
            DelMenu = 0xC3,
            SXDI = 0xC5,
            SXDB = 0xC6,

            SXString = 0xCD,
            SXTbl = 0xD0,
            SXTBRGIItm = 0xD1,
            SXTBPG = 0xD2,
            ObProj = 0xD3,

            SXIDStm = 0xD5,
            RString = 0xD6,
            DBCell = 0xD7,

            BookBool = 0xDA,

            ParamQry = 0xDC,
            ScenProtect = 0xDD,
            OleSize = 0xDE,

            UDDesc = 0xDF,
            XF = 0xE0,

            InterfaceHdr = 0xE1,
            InterfaceEnd = 0xE2,
            SXVS = 0xE3,

            MergedCells = 0xE5,

            Bitmap = 0xE9,

            TabIDConf = 0xEA,
            MSODrawingGroup = 0xEB,
            MSODrawing = 0xEC,
            MSODrawingSelection = 0xED,

            Phonetic = 0xEF,

            SXRule = 0xF0,
            SXEx = 0xF1,
            SXFilt = 0xF2,

            SXName = 0xF6,
            SXSelect = 0xF7,
            SXPair = 0xF8,
            SXFmla = 0xF9,

            SXFormat = 0xFB,
            SST = 0xFC,
            LabelSST = 0xFD,
            ExtSST = 0xFF,

            SXVDex = 0x100,

            SXFormula = 0x103,

            SXDBEX = 0x122,

            TabID = 0x13D,

            LabelRanges = 0x15F,

            UseSelfs = 0x160,
            DSF = 0x161,
            XL5Modify = 0x162,

            FileSharing2 = 0x1A5,

            UserBView = 0x1A9,
            UserSViewBegin = 0x1AA,
            UserSViewEnd = 0x1AB,
            QSI = 0x1AD,
            SupBook = 0x1AE,

            Prot4Rev = 0x1AF,
            CondFmt = 0x1B0,
            CF = 0x1B1,
            DVal = 0x1B2,
            DConBin = 0x1B5,
            TXO = 0x1B6,

            RefreshAll = 0x1B7,
            HLink = 0x1B8,
            CodeName = 0x1BA,
            SXFDBType = 0x1BB,
            Prot4RevPass = 0x1BC,
            DV = 0x1BE,

            Dimensions = 0x200,
            Blank = 0x201,
            Integer = 0x202,
            Number = 0x203,
            Label = 0x204,
            BoolErr = 0x205,
            String = 0x207,

            Row = 0x208,

            Index = 0x20B,
            Array = 0x221,
            DefaultRowHeight = 0x225,

            Table = 0x236,

            Window2 = 0x23E,

            RK = 0x27E,

            Style = 0x293,

            Format = 0x41E,
            ShrFmla = 0x4BC,

            QuickTip = 0x800,
            BOF = 0x809,

            SheetLayout = 0x862,
            SheetProtection = 0x867,
            RangeProtection = 0x868,

            /// <summary>
            /// From here on the members are not in numeric order: ALRuns (0x1050) and Series
            /// (0x1003) come after FBI (0x1060). Code that needs sorted codes must sort the values
            /// itself rather than rely on declaration order.
            /// </summary>
            FontX = 0x1026,

            IFmt = 0x104E,

            FBI = 0x1060,

            ALRuns = 0x1050,

            Series = 0x1003,
            SeriesList = 0x1016,
            SBaseRef = 0x1048
        };

        /// <summary>
        /// Size is a public int with no range check of its own, so any caller may assign it,
        /// including zero or a negative value.
        /// </summary>
        public int Size;
        /// <summary>
        /// Offset has the same public, unchecked form as Size; it is set independently, and nothing
        /// here keeps the two fields consistent with data.
        /// </summary>
        public int Offset;

        /// <summary>
        /// The buffer is protected, so only Record and its derived classes can read or replace it;
        /// it is null until something assigns it.
        /// </summary>
        protected byte[] data;

        /// <summary>
        /// The constructor is protected, and the class is abstract, so an instance can only come
        /// from a derived record type.
        /// </summary>
        protected Record()
        {
        }

        /// <summary>
        /// The parameters mirror the data, Offset and Size fields, but the body stores none of
        /// them. A derived constructor that needs those values must assign them itself.
        /// </summary>
        protected Record(byte[] data, int offset, int size)
        {
        }

        /// <summary>
        /// The body writes nothing to output and leaves the writer's position unchanged, whatever
        /// type and size are passed.
        /// </summary>
        protected void Save(BinaryWriter output, RecordType type, int size)
        {
        }
    }
}
