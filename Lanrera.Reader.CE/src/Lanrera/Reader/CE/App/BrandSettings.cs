using System;
using System.Configuration;
using System.IO;
using System.Xml;
using System.Xml.Serialization;

namespace Lanrera.Reader.CE.Models
{
    /// <summary>
    /// A configuration section read by XmlSerializer into the type its "type" attribute names.
    /// </summary>
    public class XmlSection : IConfigurationSectionHandler
    {
        public object Config { get; private set; }

        public object Create(object parent, object configContext, XmlNode section)
        {
            Type type = Type.GetType(section.Attributes["type"].Value, true);
            var serializer = new XmlSerializer(type, new XmlRootAttribute(section.Name));
            using (var reader = new StringReader(section.OuterXml))
                return new XmlSection { Config = serializer.Deserialize(reader) };
        }
    }

    /// <summary>
    /// A brand's service: its hosts and credentials, its client and agency, and the addresses of
    /// its pictures and tables.
    /// </summary>
    public class BrandSettings
    {
        public ServerSettings Server { get; set; }
        public string ClientId { get; set; }
        public string StagingClientId { get; set; }
        public string AgencyId { get; set; }
        public string AgencyLocationId { get; set; }
        public string PictureUrl { get; set; }
        public string ViolationInfoUrl { get; set; }
        public string StateTableUrl { get; set; }
        public string ViolationTypeTableUrl { get; set; }
        public string MethodTableUrl { get; set; }

        public class ServerSettings
        {
            public string Host { get; set; }
            public string UserName { get; set; }
            public string Password { get; set; }
            public string StagingHost { get; set; }
            public string StagingCredential { get; set; }
            public string StagingPassword { get; set; }
        }
    }
}
