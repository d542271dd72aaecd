/*
 * Defines byte codes for BIFF formula tokens and an abstract base class for token types. PTGType
 * holds the main codes and ExtPTGType a separate, overlapping set. The base adds a public Size
 * field and two protected constructors for subclasses to chain to.
 */
namespace ValraDor.Xls.Biff
{
	internal abstract class PTG
	{
		/// <summary>
		/// The 0x40–0x5D and 0x60–0x7D entries repeat 0x20–0x3D with only bits 5 and 6 changed. For
		/// example, ptgRef is 0x24, ptgRefV 0x44 and ptgRefA 0x64, so (code &amp; ~0x60) | 0x20
		/// maps a V or A code back to its base entry.
		/// </summary>
		public enum PTGType : byte
		{
			ptgExp = 0x01,
			ptgTbl = 0x02,
			ptgAdd = 0x03,
			ptgSub = 0x04,
			ptgMul = 0x05,
			ptgDiv = 0x06,
			ptgPower = 0x07,
			ptgConcat = 0x08,
			ptgLT = 0x09,
			ptgLE = 0x0a,
			ptgEQ = 0x0b,
			ptgGE = 0x0c,
			ptgGT = 0x0d,
			ptgNE = 0x0e,
			ptgIsect = 0x0f,
			ptgUnion = 0x10,
			ptgRange = 0x11,
			ptgUplus = 0x12,
			ptgUminus = 0x13,
			ptgPercent = 0x14,
			ptgParen = 0x15,
			ptgMissArg = 0x16,
			ptgStr = 0x17,
			ptgAttr = 0x19,
			ptgSheet = 0x1a,
			ptgEndSheet = 0x1b,
			ptgErr = 0x1c,
			ptgBool = 0x1d,
			ptgInt = 0x1e,
			ptgNum = 0x1f,
			ptgArray = 0x20,
			ptgFunc = 0x21,
			ptgFuncVar = 0x22,
			ptgName = 0x23,
			ptgRef = 0x24,
			ptgArea = 0x25,
			ptgMemArea = 0x26,
			ptgMemErr = 0x27,
			ptgMemNoMem = 0x28,
			ptgMemFunc = 0x29,
			ptgRefErr = 0x2A,
			ptgAreaErr = 0x2B,
			ptgRefN = 0x2C,
			ptgAreaN = 0x2D,
			ptgMemAreaN = 0x2E,
			ptgMemNoMemN = 0x2F,

			ptgNameX = 0x39,
			ptgRef3d = 0x3A,
			ptgArea3d = 0x3B,
			ptgRefErr3d = 0x3C,
			ptgAreaErr3d = 0x3D,

			ptgArrayV = 0x40,
			ptgFuncV = 0x41,
			ptgFuncVarV = 0x42,
			ptgNameV = 0x43,
			ptgRefV = 0x44,
			ptgAreaV = 0x45,
			ptgMemAreaV = 0x46,
			ptgMemErrV = 0x47,
			ptgMemNoMemV = 0x48,
			ptgMemFuncV = 0x49,
			ptgRefErrV = 0x4A,
			ptgAreaErrV = 0x4B,
			ptgRefNV = 0x4C,
			ptgAreaNV = 0x4D,
			ptgMemAreaNV = 0x4E,
			ptgMemNoMemNV = 0x4F,

			ptgFuncCEV = 0x58,
			ptgNameXV = 0x59,
			ptgRef3dV = 0x5A,
			ptgArea3dV = 0x5B,
			ptgRefErr3dV = 0x5C,
			ptgAreaErr3dV = 0x5D,

			ptgArrayA = 0x60,
			ptgFuncA = 0x61,
			ptgFuncVarA = 0x62,
			ptgNameA = 0x63,
			ptgRefA = 0x64,
			ptgAreaA = 0x65,
			ptgMemAreaA = 0x66,
			ptgMemErrA = 0x67,
			ptgMemNoMemA = 0x68,
			ptgMemFuncA = 0x69,
			ptgRefErrA = 0x6A,
			ptgAreaErrA = 0x6B,
			ptgRefNA = 0x6C,
			ptgAreaNA = 0x6D,
			ptgMemAreaNA = 0x6E,
			ptgMemNoMemNA = 0x6F,

			ptgFuncCEA = 0x78,
			ptgNameXA = 0x79,
			ptgRef3dA = 0x7A,
			ptgArea3dA = 0x7B,
			ptgRefErr3dA = 0x7C,
			ptgAreaErr3dA = 0x7D,
		}

		/// <summary>
		/// These values overlap PTGType's: 0x01 is eptgElfLel here but ptgExp there. A byte's set
		/// must be known before it is cast.
		/// </summary>
		public enum ExtPTGType : byte
		{
			eptgElfLel = 0x01,
			eptgElfRw = 0x02,
			eptgElfCol = 0x03,
			eptgElfRwV = 0x06,
			eptgElfColV = 0x07,
			eptgElfRadical = 0x0A,
			eptgElfRadicalS = 0x0B,
			eptgElfRwS = 0x0C,
			eptgElfColS = 0x0D,
			eptgElfRwSV = 0x0E,
			eptgElfColSV = 0x0F,
			eptgElfRadicalLel = 0x10,
			eptgSxName = 0x1D
		}

		/// <summary>
		/// Neither constructor assigns this, so it stays 0 until a derived class or caller sets it.
		/// </summary>
		public int Size;

        protected PTG(){}

        /// <summary>
        /// The arguments are not read, so a derived constructor chaining here gets no parsing from
        /// the base.
        /// </summary>
        protected PTG(byte[] data, int offset, WorkbookGlobals globals)
        {
        }

	}
}
