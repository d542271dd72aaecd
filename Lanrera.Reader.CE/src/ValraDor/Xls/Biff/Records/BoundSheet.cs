using System;

namespace ValraDor.Xls.Biff.Records
{
	internal class BoundSheet : Record
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="BoundSheet"/> class.
		/// </summary>
		/// <param name="data">The data.</param>
		/// <param name="offset">The offset.</param>
		/// <param name="size">The size.</param>
		/// <param name="globals">The globals.</param>
		public BoundSheet(byte [] data, int offset, int size, WorkbookGlobals globals) : base(data, offset, size, globals)
		{
			// Layout from StartOfData: 4-byte stream position, visibility byte, type byte, name
			// length byte, then an option byte whose bit 0 selects the name encoding, then the
			// name itself at offset 8.
			int pos = StartOfData;
			_streamPos = BitConverter.ToInt32(data, pos);
			_type = (SheetType)data[pos + 5];
			_visible = (VisibilitySetting)data[pos + 4];
			// The length byte caps the name at 255 characters; the last argument is true when bit
			// 0 of the option byte is clear.
			_name = ParseString(data, pos + 8, data[pos + 6], (data[pos + 7] & 0x1) == 0);
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="BoundSheet"/> class.
		/// </summary>
		/// <param name="name">The name.</param>
		public BoundSheet(string name) : base()
		{
			// Only the name is set here, so StreamPos stays 0 and Type and Visibility default to
			// Worksheet and Visible.
			_name = name;
		}

		private int _streamPos;
		public int StreamPos
		{
			get
			{
				return _streamPos;
			}
		}

		private SheetType _type;
		public SheetType Type
		{
			get
			{
				return _type;
			}
		}

		private VisibilitySetting _visible;
		public VisibilitySetting Visibility
		{
			get
			{
				return _visible;
			}
		}

		private string _name;
		public string Name
		{
			get
			{
				return _name;
			}
		}

		public enum SheetType : byte
		{
			Worksheet	= 0x00,
			Chart		= 0x02,
			VBModule	= 0x06
		}

		public enum VisibilitySetting : byte
		{
			Visible		= 0x00,
			Hidden		= 0x01,
			VeryHidden	= 0x02
		}
	}
}
