/*
 * Adapts a forward-only XmlReader to the XPathNavigator interface, so the navigator's position is
 * always the reader's current node. Property reads pass straight through to the reader.
 * MoveToFirstChild and MoveToNext advance the reader with Read and Skip, and the attribute and
 * namespace moves put it on attributes. Clones share the one reader, so a move by any of them is
 * seen by all. Backward, parent and first-sibling moves throw, and MoveTo, MoveToId,
 * IsSamePosition and namespace enumeration report failure.
 */
using System;
using System.Xml;
using System.Xml.XPath;

namespace ValraDor.Xml.RecordReaders.Streaming
{
	/// <summary>
	/// System.Xml.XPath.XPathNavigator implementation for <c>XmlTextReader</c> (or <c>XmlValidatingReader</c>) class.
	/// The navigator follows the forward-only position of the underlying reader.
	/// </summary>
	/// <seealso cref="T:XmlReaderRecordReader"/>
	internal class XmlReaderNavigator : XPathNavigator
	{
		/// <summary>
		/// The reader gives xmlns declaration attributes this namespace URI, so the namespace
		/// lookups below search for declarations under it.
		/// </summary>
		private const string XmlnsNamespace = "http://www.w3.org/2000/xmlns/";

		/// <summary>
		/// The reader's current node is this navigator's position, and every move advances it.
		/// </summary>
		private XmlReader _xmlReader;

		/// <summary>
		/// Initializes a new instance of the <see cref="XmlReaderNavigator"/> class.
		/// </summary>
		/// <param name="xmlReader">The XML reader.</param>
		public XmlReaderNavigator(XmlReader xmlReader)
		{
			_xmlReader = xmlReader;
		}

		public override XPathNavigator Clone()
		{
			// The clone wraps the same reader, so it is not an independent position.
			return new XmlReaderNavigator(_xmlReader);
		}

		#region XmlReader properties

		public override XPathNodeType NodeType
		{
			get
			{
				// CDATA maps to Text, and None and Document both map to Root.
				switch (_xmlReader.NodeType)
				{
					case XmlNodeType.Attribute:
						return XPathNodeType.Attribute;
					case XmlNodeType.Text:
					case XmlNodeType.CDATA:
						return XPathNodeType.Text;
					case XmlNodeType.Whitespace:
						return XPathNodeType.Whitespace;
					case XmlNodeType.SignificantWhitespace:
						return XPathNodeType.SignificantWhitespace;
					case XmlNodeType.Comment:
						return XPathNodeType.Comment;
					case XmlNodeType.ProcessingInstruction:
						return XPathNodeType.ProcessingInstruction;
					case XmlNodeType.None:
					case XmlNodeType.Document:
						return XPathNodeType.Root;
					// Every other reader type, EndElement and XmlDeclaration included, reports as
					// Element.
					default:
						return XPathNodeType.Element;
				}
			}
		}

		public override string LocalName
		{
			get
			{
				return _xmlReader.LocalName;
			}
		}

		public override string Name
		{
			get
			{
				return _xmlReader.Name;
			}
		}

		public override string NamespaceURI
		{
			get
			{
				return _xmlReader.NamespaceURI;
			}
		}

		public override string Prefix
		{
			get
			{
				return _xmlReader.Prefix;
			}
		}

		public override string Value
		{
			get
			{
				return _xmlReader.Value;
			}
		}

		public override string BaseURI
		{
			get
			{
				return _xmlReader.BaseURI;
			}
		}

		// XmlReader.XmlSpace not handled
		public override string XmlLang
		{
			get
			{
				return _xmlReader.XmlLang;
			}
		}

		public override bool IsEmptyElement
		{
			get
			{
				return _xmlReader.IsEmptyElement;
			}
		}

		public override XmlNameTable NameTable
		{
			get
			{
				return _xmlReader.NameTable;
			}
		}

		public override bool HasAttributes
		{
			get
			{
				return _xmlReader.HasAttributes;
			}
		}

		#endregion

		#region XmlReader methods

		public override string GetAttribute(string localName, string namespaceURI)
		{
			return _xmlReader.GetAttribute(localName, namespaceURI);
		}

		public override bool MoveToAttribute(string localName, string namespaceURI)
		{
			return _xmlReader.MoveToAttribute(localName, namespaceURI);
		}

		public override bool MoveToFirstAttribute()
		{
			return _xmlReader.MoveToFirstAttribute();
		}

		public override bool MoveToNextAttribute()
		{
			return _xmlReader.MoveToNextAttribute();
		}

		public override string GetNamespace(string localName)
		{
			// Reads the xmlns:localName declaration attribute from the current element only.
			return _xmlReader.GetAttribute(localName, XmlnsNamespace);
		}

		public override bool MoveToNamespace(string localName)
		{
			// This leaves the reader on the declaration attribute, so NodeType then reports
			// Attribute.
			return _xmlReader.MoveToAttribute(localName, XmlnsNamespace);
		}

		public override bool MoveToFirstNamespace(XPathNamespaceScope namespaceScope)
		{
			// No namespace nodes are enumerated, so declarations are reachable only by name
			// through the two methods above.
			return false;
		}

		public override bool MoveToNextNamespace(XPathNamespaceScope namespaceScope)
		{
			return false;
		}

		// XmlReader.MoveToSimpleContent not handled

		#endregion

		#region Navigation

		public override bool HasChildren
		{
			get
			{
				// Children are assumed unless the reader is on an end tag or a self-closing
				// element.
				return _xmlReader.NodeType != XmlNodeType.EndElement && !_xmlReader.IsEmptyElement;
			}
		}

		public override bool MoveToNext()
		{
			// Skip passes the whole subtree, so landing on EndElement means there are no more
			// siblings, and EOF means the document has ended.
			_xmlReader.Skip();
			return !_xmlReader.EOF && _xmlReader.NodeType != XmlNodeType.EndElement;
		}

		public override bool MoveToPrevious()
		{
			// The reader cannot move backwards, so this throws rather than returning false.
			throw new InvalidOperationException("MoveToPrevious is not supported");
		}

		public override bool MoveToFirst()
		{
			throw new InvalidOperationException("MoveToFirst is not supported");
		}

		public override bool MoveToFirstChild()
		{
			// Checked first because Read on a self-closing element or an end tag would move past
			// it, not into a child.
			if (!HasChildren)
				return false;
			// Reading straight to EndElement means the element has no content.
			return _xmlReader.Read() && _xmlReader.NodeType != XmlNodeType.EndElement;
		}

		public override bool MoveToParent()
		{
			throw new InvalidOperationException("MoveToParent is not supported");
		}

		/// <summary>
		/// Left empty: the reader cannot rewind, so the position stays where it is.
		/// </summary>
		public override void MoveToRoot()
		{
		}

		public override bool MoveTo(XPathNavigator other)
		{
			// No position can be copied from another navigator, so this always fails, and
			// IsSamePosition never matches.
			return false;
		}

		public override bool MoveToId(string id)
		{
			return false;
		}

		public override bool IsSamePosition(XPathNavigator other)
		{
			return false;
		}

		public override object Evaluate(XPathExpression expr)
		{
			throw new InvalidOperationException("Evaluate is not supported");
		}

		#endregion
	}
}
