using System;

namespace ValraDor.Xls.Biff.Records
{
	internal class BOF : Record
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="BOF"/> class.
		/// </summary>
		/// <remarks>The result BOF will be the BIFF8 workbook globals substream</remarks>
		public BOF():
			base()
		{
			// Sets what the remarks promise: a BIFF8 workbook globals header.
			_biffVersion = BiffVersion.Biff8;
			_substreamType = SubstreamType.WorkbookGlobals;
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="BOF"/> class.
		/// </summary>
		/// <param name="data">The data.</param>
		/// <param name="offset">The offset.</param>
		/// <param name="size">The size.</param>
		public BOF(byte [] data, int offset, int size)
			: base(data, offset, size, null)
		{
			// The record body begins with a 2-byte version and then a 2-byte substream kind, both
			// little-endian as BitConverter reads them on the usual platforms.
			int pos = StartOfData;
			// Unlisted values still cast without error, so Version may hold a number that matches
			// no named member.
			_biffVersion = (BiffVersion)BitConverter.ToUInt16(data, pos);
			_substreamType = (SubstreamType)BitConverter.ToUInt16(data, pos + 2);
		}

		private SubstreamType _substreamType;
		/// <summary>
		/// Gets or sets the substream type.
		/// </summary>
		/// <value>The type.</value>
		public SubstreamType Type
		{
			get
			{
				return _substreamType;
			}
			// Only the kind can be changed after construction; the version stays fixed.
			set
			{
				_substreamType = value;
			}
		}

		private BiffVersion _biffVersion;
		/// <summary>
		/// Gets the BIFF version.
		/// </summary>
		/// <value>The version.</value>
		public BiffVersion Version
		{
			get
			{
				return _biffVersion;
			}
		}

		/// <summary>
		/// Enum that describes the BIFF version
		/// </summary>
		public enum BiffVersion : ushort
		{
			/// <summary>
			/// BIFF5 or BIFF7
			/// </summary>
			Biff5OrBiff7	= 0x0500,
			/// <summary>
			/// BIFF8
			/// </summary>
			Biff8			= 0x0600
		}

		public enum SubstreamType : ushort
		{
			/// <summary>
			/// These values are also the codes read from the record body at construction.
			/// </summary>
			WorkbookGlobals		= 0x0005,
			VBModule			= 0x0006,
			Worksheet			= 0x0010,
			Chart				= 0x0020,
			MacroSheet			= 0x0040,
			WorkspaceFile		= 0x0100
		}
	}
}
