/*
 * Builds shared, read-only values for reading a worksheet once per process: a day offset between
 * two date origins, a 1904 base date, a fixed German culture, and an XML namespace manager with a
 * navigator, while Cells exposes a rectangular string grid.
 */
using System;
using System.Xml;
using System.Xml.XPath;


namespace ValraDor.Xlsx.OOXml.Read
{
    class Worksheet {

        #region ---- Static values ----
        /// <summary>
        /// Derived as 1904-01-01 minus 1899-12-30: 2 days into 1900, then 4 × 365 for 1900–1903,
        /// giving 1462.
        /// </summary>
        static readonly int EXCLE_NO_DATE_SERIAL_VALUE;
        static readonly DateTime BASE_DATE;
        static readonly System.Globalization.CultureInfo CULTURE_INFO;

        static readonly System.Xml.XPath.XPathNavigator DOCBODY_NAVIGATOR;
        static readonly System.Xml.XmlNamespaceManager DOCBODY_NS;

        /// <summary>
        /// Runs once before the type is first used, so every static readonly value is set here.
        /// </summary>
        static Worksheet()
        {
            TimeSpan dateDifference = (new DateTime(1904, 1, 1)).Subtract(new DateTime(1899, 12, 30));
            EXCLE_NO_DATE_SERIAL_VALUE = (int)dateDifference.TotalDays;
            DOCBODY_NS = new System.Xml.XmlNamespaceManager(new System.Xml.NameTable());
            // These prefixes resolve only in XPath queries given this manager.
            DOCBODY_NS.AddNamespace("pv", "urn:schemas-microsoft-com:vml");
            DOCBODY_NS.AddNamespace("m", "http://schemas.openxmlformats.org/officeDocument/2006/math");
            BASE_DATE = new DateTime(1904, 01, 01);

            // Setting COMMA as DecimalSeperator to Handle Decimal Numbers in Excel
            CULTURE_INFO = new System.Globalization.CultureInfo("de-DE", false);
            // Navigates an empty XmlDocument, so it has no content nodes.
            DOCBODY_NAVIGATOR = new System.Xml.XmlDocument().CreateNavigator();
        }
        #endregion

        public string[,] Cells;

        #region ---- Ctor ----

        public Worksheet(byte[] data, Workbook wkBook)
        {

        }
        #endregion
        /// <summary>
        /// Plain mutable pair of integer coordinates.
        /// </summary>
        private class XPointI
        {
            public int X;
            public int Y;
        }
    }
}
