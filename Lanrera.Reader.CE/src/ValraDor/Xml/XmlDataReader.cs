using System;
using System.Xml;
using System.Xml.XPath;
using System.Xml.Xsl;
using ValraDor.Common;
using System.ComponentModel;

namespace ValraDor.Xml
{
	/// <summary>
	/// An IDataReader implementation for XML data.
	/// </summary>
	[LicenseProvider(typeof(ValraDorLicenseProvider))]
	public sealed partial class XmlDataReader : DataReaderBase
	{
		/// <summary>
		/// A collection representing XML nodes.
		/// </summary>
		[LicenseProvider(typeof(ValraDorLicenseProvider))]
		public sealed class ColumnCollection : DataReaderColumnCollection
		{
			/// <summary>
			/// Holds the prefixes registered through AddNamespace. It is passed to each Column
			/// built by Add and to SelectNodes in Initialize.
			/// </summary>
			internal XmlNamespaceManager nsManager = new XmlNamespaceManager(new NameTable());

			/// <summary>
			/// Adds a new XML node.
			/// </summary>
			public void Add(String dataType, String xPath)
			{
				// Every slash in the path is rewritten to '!' before the Column is built. For
				// example, "a/b" becomes "a!b".
				xPath = xPath.Replace("/", "!");
				// The rewritten path also serves as the column name, so lookups by name must use
				// the '!' form.
				this.Add(dataType, xPath, xPath);
			}

			/// <summary>
			/// Adds a new XML node using the specified name.
			/// </summary>
			public void Add(String dataType, String xPath, String columnName)
			{
				xPath = xPath.Replace("/", "!");
				base.Add(new Column(dataType, columnName, this.nsManager, xPath));
			}

			/// <summary>
			/// Gets or sets nodes by ordinal.
			/// </summary>
			public new Column this[int columnIndex]
			{
				get
				{
					return (Column)base[columnIndex];
				}
				set
				{
					base[columnIndex] = value;
				}
			}

			/// <summary>
			/// Gets or sets nodes by name.
			/// </summary>
			public new Column this[string columnName]
			{
				get
				{
					return (Column)base[columnName];
				}
				set
				{
					base[columnName] = value;
				}
			}
		}

		/// <summary>
		/// A column represents an XML node.
		/// </summary>
		[LicenseProvider(typeof(ValraDorLicenseProvider))]
		public sealed partial class Column : DataReaderColumn
		{
			internal XPathExpression Expression;
		}

		/// <summary>
		/// A collection of user settings.
		/// </summary>
		[LicenseProvider(typeof(ValraDorLicenseProvider))]
		public class UserSettings
		{
			internal bool trimWhitespace;
			private XmlRecordReader reader;

			internal UserSettings(XmlRecordReader reader)
			{
				this.reader = reader;
			}

			/// <summary>
			/// Gets or sets a value indicating whether to trim whitespaces in the data value.
			/// </summary>
			public bool TrimWhitespace
			{
				get
				{
					return this.trimWhitespace;
				}
				set
				{
					this.trimWhitespace = value;
				}
			}
		}

		private UserSettings settings;

		/// <summary>
		/// Gets a collection of user settings.
		/// </summary>
		public UserSettings Settings
		{
			get
			{
				return this.settings;
			}
		}

		/// <summary>
		/// Gets or sets a collection of columns (XML nodes).
		/// </summary>
		public XmlDataReader.ColumnCollection Columns
		{
			get
			{
				return (XmlDataReader.ColumnCollection)base.Columns;
			}
			set
			{
				base.Columns = value;
			}
		}

		/// <summary>
		/// Adds a namespace to be used in parsing the XML data file.
		/// </summary>
		public void AddNamespace(String prefix, String uri)
		{
			// Namespaces go into the manager that the current Columns collection owns. Replacing
			// Columns afterwards drops them.
			this.Columns.nsManager.AddNamespace(prefix, uri);
		}

		/// <summary>
		/// Initializes the reader.
		/// </summary>
		protected override void Initialize(String[] names)
		{
			recordReader = new XmlRecordReader();
			// Only the first name is opened: the XML text. Initialize expects a column named
			// "Rows" to exist, or the indexer lookup throws.
			recordReader.Open(names[0]);
			String xpath = this.Columns["Rows"].Expression.Expression;

			XmlNodeList result = recordReader.SelectNodes(xpath, this.Columns.nsManager);

			// When the row path matches nothing, the document element becomes the one row and a
			// "default" prefix is registered.
			if (result.Count == 0)
			{
				this.Columns["Rows"].Expression = XPathExpression.Compile("/*[last()]");
				this.Columns.nsManager.AddNamespace("default", "file://fake.url");
			}

			// Settings is null until Initialize runs.
			this.settings = new UserSettings(recordReader);
		}

		/// <summary>
		/// Parses a string of XML data using the given row delimiter xPath.
		/// </summary>
		public static XmlDataReader Parse(String data, String xPath)
		{
			// The rows column comes first and the data is opened at once, so Settings is there; the
			// caller adds the other columns before the first Read.
			XmlDataReader reader = new XmlDataReader();
			reader.Columns.Add("string", xPath, "Rows");
			reader.AssignData(data);
			reader.CreateColumns();
			return reader;
		}

		/// <summary>
		/// Determines whether a value is equal to a DBNull value or a NULL (or empty) string.
		/// </summary>
		protected override bool IsDBNull(int i, String columnValue)
		{
			// Both null and empty strings count as DB null, and the column index is not used.
			return (String.IsNullOrEmpty(columnValue));
		}
	}
}
