using System;
using System.Globalization;
using System.Xml;
using System.Xml.XPath;
using ValraDor.Common;

namespace ValraDor.Xml
{
    /// <summary>
    /// Reads the records of an XML document: one record per row node, one field per column, each
    /// column's XPath evaluated from the row.
    /// </summary>
    public sealed class XmlRecordReader : ReaderBase
    {
        private readonly XmlDocument document = new XmlDocument();
        private XmlNodeList rows;
        private int rowIndex;
        internal XmlDataReader.ColumnCollection columns;
        internal XmlDataReader.UserSettings settings;

        /// <summary>
        /// Loads the XML text.
        /// </summary>
        public void Open(string xml)
        {
            document.LoadXml(xml);
        }

        public XmlNodeList SelectNodes(string xPath, XmlNamespaceManager nsManager)
        {
            return document.SelectNodes(xPath, nsManager);
        }

        /// <summary>
        /// Reads from the nodes the columns' "Rows" expression selects.
        /// </summary>
        internal void Start()
        {
            rows = SelectNodes(columns["Rows"].Expression.Expression, columns.nsManager);
            rowIndex = 0;
        }

        public override bool ReadRecord()
        {
            ClearRecord();
            if (rows == null || rowIndex >= rows.Count)
                return false;
            XmlNode row = rows[rowIndex++];
            XPathNavigator navigator = row.CreateNavigator();
            for (int i = 0; i < columns.Count; i++)
            {
                string value = columns[i].ColumnName == "Rows" ? row.InnerText : Evaluate(navigator, columns[i].Expression);
                if (value != null && settings != null && settings.trimWhitespace)
                    value = value.Trim();
                AddField(value);
            }
            return true;
        }

        /// <summary>
        /// The first node's value, or the expression's value; null where nothing matches.
        /// </summary>
        private static string Evaluate(XPathNavigator navigator, XPathExpression expression)
        {
            object result = navigator.Evaluate(expression);
            var nodes = result as XPathNodeIterator;
            if (nodes == null)
                return Convert.ToString(result, CultureInfo.InvariantCulture);
            return nodes.MoveNext() ? nodes.Current.Value : null;
        }

        protected override void Dispose(bool disposing)
        {
            rows = null;
        }
    }
}
