/*
 * Implements an XmlReader whose members all return fixed values and never consult the reader
 * passed to the constructor. Navigation and test methods such as Read, EOF, the MoveTo methods and
 * IsStartElement return true. The string-returning methods return null. The get-only properties
 * keep their defaults, and the void methods do nothing.
 */
using System.Xml;

namespace ValraDor.Xml.RecordReaders.Streaming
{
        #region XmlNodeWrapper

        internal class XmlNodeWrapper : XmlReader
        {
            /// <summary>
            /// Only the constructor sets this. The constructor stores the argument as given,
            /// including null.
            /// </summary>
            private XmlReader wrapped;
            private int lineOrigin = 0;
            private bool needRead = false;
            private bool reading = false;
            private bool eof = false;

            public XmlNodeWrapper(XmlReader wrapped) => this.wrapped = wrapped;
            /// <summary>
            /// These get-only auto properties have no initializer or setter, so they return
            /// defaults: NodeType is XmlNodeType.None, the strings are null, Depth and
            /// AttributeCount are 0, and QuoteChar is '\0'.
            /// </summary>
            public override XmlNodeType NodeType { get; }
            public override string Name { get; }
            public override string LocalName { get; }
            public override string NamespaceURI { get; }
            public override string Prefix { get; }
            /// <summary>
            /// HasValue reports true even though Value stays null.
            /// </summary>
            public override bool HasValue => true;
            public override string Value { get; }
            public override int Depth { get; }
            public override string BaseURI { get; }
            public override bool IsEmptyElement => true;
            public override bool IsDefault => true;
            public override char QuoteChar { get; }
            public override XmlSpace XmlSpace { get; }
            public override string XmlLang { get; }
            public override int AttributeCount { get; }

            /// <summary>
            /// Every GetAttribute overload and indexer returns null for any argument.
            /// </summary>
            public override string GetAttribute(string name) => null;

            public override string GetAttribute(string name, string namespaceURI) => null;

            public override string GetAttribute(int i) => null;
            public override string this[int i] => null;
            public override string this[string name] => null;
            public override string this[string name, string namespaceURI] => null;

            /// <summary>
            /// These return true without moving to any attribute or element.
            /// </summary>
            public override bool MoveToAttribute(string name) => true;

            public override bool MoveToAttribute(string name, string ns) => true;

            public override void MoveToAttribute(int i) { }

            public override bool MoveToFirstAttribute() => true;

            public override bool MoveToNextAttribute() => true;

            public override bool MoveToElement() => true;

            /// <summary>
            /// Read and EOF both report true on every call.
            /// </summary>
            public override bool Read() => true;
            public override bool EOF => true;
            /// <summary>
            /// This defaults to ReadState.Initial.
            /// </summary>
            public override ReadState ReadState { get; }

            /// <summary>
            /// These are virtual in XmlReader, whose versions build on Read and MoveToContent.
            /// Overriding them replaces that logic with a constant null.
            /// </summary>
            public override string ReadString() => null;

            public override string ReadInnerXml() => null;

            public override string ReadOuterXml() => null;
            public override XmlNameTable NameTable { get; }

            public override string LookupNamespace(string prefix) => null;

            public override void ResolveEntity() { }

            public override bool ReadAttributeValue() => true;

            /// <summary>
            /// Skip and the ReadStartElement and ReadEndElement overloads consume nothing and throw
            /// nothing.
            /// </summary>
            public override void Skip() { }

            public override void ReadStartElement() { }

            public override void ReadStartElement(string name) { }

            public override void ReadStartElement(string localname, string ns) { }

            public override void ReadEndElement() { }

            public override string ReadElementString() => null;

            public override string ReadElementString(string name) => null;

            public override string ReadElementString(string localname, string ns) => null;

            /// <summary>
            /// default(XmlNodeType) is XmlNodeType.None.
            /// </summary>
            public override XmlNodeType MoveToContent() => default(XmlNodeType);

            public override bool IsStartElement() => true;

            public override bool IsStartElement(string name) => true;

            public override bool IsStartElement(string localname, string ns) => true;
            public override bool HasAttributes => true;
            public override bool CanResolveEntity => true;

            /// <summary>
            /// Close does nothing, so the wrapped reader stays open.
            /// </summary>
            public override void Close() { }
        }
        #endregion
}
