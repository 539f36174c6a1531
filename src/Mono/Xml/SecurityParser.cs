using System.Collections.Generic;
using System.IO;
using System.Security;
using System.Xml;

namespace Mono.Xml
{
	/// <summary>
	/// Reads a small XML text into a SecurityElement tree (elements, attributes, text) with
	/// System.Xml's reader. Bad XML throws SmallXmlParserException with its line and column.
	/// </summary>
	public class SecurityParser
	{
		private SecurityElement root;

		public void LoadXml (string xml)
		{
			root = null;
			Stack<SecurityElement> open = new Stack<SecurityElement> ();
			try {
				using (XmlReader reader = XmlReader.Create (new StringReader (xml))) {
					while (reader.Read ()) {
						if (reader.NodeType == XmlNodeType.Element) {
							SecurityElement element = new SecurityElement (reader.Name);
							bool empty = reader.IsEmptyElement;
							// SecurityElement keeps values escaped; Attribute () gives them back as read.
							while (reader.MoveToNextAttribute ())
								element.AddAttribute (reader.Name, SecurityElement.Escape (reader.Value));
							if (open.Count > 0)
								open.Peek ().AddChild (element);
							else
								root = element;
							if (!empty)
								open.Push (element);
						} else if (reader.NodeType == XmlNodeType.Text || reader.NodeType == XmlNodeType.CDATA) {
							open.Peek ().Text = SecurityElement.Escape (reader.Value);
						} else if (reader.NodeType == XmlNodeType.EndElement) {
							open.Pop ();
						}
					}
				}
			} catch (XmlException e) {
				throw new SmallXmlParserException (e.Message, e.LineNumber, e.LinePosition);
			}
		}

		public SecurityElement ToXml ()
		{
			return root;
		}
	}
}
