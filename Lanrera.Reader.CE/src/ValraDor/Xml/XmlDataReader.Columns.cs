using System;
using System.Xml;
using System.Xml.XPath;
using ValraDor.Common;

namespace ValraDor.Xml
{
    public sealed partial class XmlDataReader
    {
        private XmlRecordReader recordReader;

        public XmlDataReader()
        {
            base.Columns = new ColumnCollection();
        }

        /// <summary>
        /// Opens the XML data: Initialize loads it and checks the row path; the records are then
        /// read from the rows.
        /// </summary>
        protected override ReaderBase OpenReader(String data)
        {
            this.Initialize(new[] { data });
            recordReader.columns = this.Columns;
            recordReader.settings = this.settings;
            recordReader.Start();
            return recordReader;
        }

        public sealed partial class Column
        {
            /// <summary>
            /// A column read by the XPath, written with '!' for '/'.
            /// </summary>
            internal Column(String dataType, String columnName, XmlNamespaceManager nsManager, String xPath)
            {
                this.dataType = dataType;
                this.columnName = columnName;
                this.Expression = XPathExpression.Compile(xPath.Replace("!", "/"), nsManager);
            }
        }
    }
}
