/*
 * Reads a deployment manifest with a forward-only XmlReader and keeps three values from the first
 * publisher element: its name attribute, and the value attributes of any suiteName and
 * productTitle elements before its end tag. Element names are lowercased with the invariant
 * culture first, so matching ignores case. The constructor consumes the reader. If no publisher
 * element exists, the reader runs to the end and all three properties stay null.
 */
using System.ComponentModel;
using System.Globalization;
using System.Xml;

namespace Lanrera.Common.Windows
{
    [LicenseProvider]
    public class DeploymentDescription
    {
        private string _publisher;
        private string _suiteName;
        private string _product;

        public DeploymentDescription(XmlReader xmlDeploymentManifest)
        {
            ParsePublisher(xmlDeploymentManifest);
        }

        private void ParsePublisher(XmlReader inputStreamXmlReader)
        {
            var xmlReader = inputStreamXmlReader;
            // A do-while tests the node the reader is already on before calling Read, so a reader
            // already positioned on publisher still matches.
            do
            {
                if ((xmlReader.NodeType == XmlNodeType.Element) && (string.Equals("publisher", xmlReader.Name.ToLower(CultureInfo.InvariantCulture), System.StringComparison.Ordinal)))
                {
                    _publisher = xmlReader.GetAttribute("name");
                    while (xmlReader.Read())
                    {
                        if ((xmlReader.NodeType == XmlNodeType.Element))
                        {
                            var name = xmlReader.Name.ToLower(CultureInfo.InvariantCulture);
                            if (string.Equals("suitename", name, System.StringComparison.Ordinal))
                                _suiteName = xmlReader.GetAttribute("value");
                            else if (string.Equals("producttitle", name, System.StringComparison.Ordinal))
                                _product = xmlReader.GetAttribute("value");
                        }
                        // The scan stops at the publisher end tag, so suiteName or productTitle
                        // elements after it are ignored.
                        if ((xmlReader.NodeType == XmlNodeType.EndElement) && (string.Equals("publisher", xmlReader.Name.ToLower(CultureInfo.InvariantCulture), System.StringComparison.Ordinal)))
                            break;
                    }
                    // After the first publisher, the outer scan also stops, even if the inner loop
                    // used up the input.
                    break;
                }
            }
            while (xmlReader.Read());
        }

        public string Publisher { get { return _publisher; } }
        public string SuiteName { get { return _suiteName; } }
        public string Product { get { return _product; } }
    }
}
