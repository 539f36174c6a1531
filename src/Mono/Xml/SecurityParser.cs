using System;
using System.Security;
using System.Text;

namespace Mono.Xml
{
	/// <summary>
	/// Reads a small XML text into a SecurityElement tree: elements, attributes in either quote,
	/// text and self-closing tags. Comments and the &lt;?xml?&gt; declaration are skipped; the
	/// entities &amp;lt; &amp;gt; &amp;amp; &amp;quot; &amp;apos; are read. Bad XML throws
	/// SmallXmlParserException with the line and column where reading stopped.
	/// </summary>
	public class SecurityParser
	{
		private string xml;
		private int pos;
		private int line;
		private int column;
		private SecurityElement root;

		public void LoadXml (string xml)
		{
			this.xml = xml;
			pos = 0;
			line = 1;
			column = 1;
			root = null;

			SkipMisc ();
			if (pos >= xml.Length)
				throw Error ("No root element");
			root = ReadElement ();
			SkipMisc ();
			if (pos < xml.Length)
				throw Error ("Unexpected content after the root element");
		}

		public SecurityElement ToXml ()
		{
			return root;
		}

		// Whitespace, comments and <?...?> between elements.
		private void SkipMisc ()
		{
			while (true) {
				SkipWhitespace ();
				if (StartsWith ("<?"))
					SkipPast ("?>");
				else if (StartsWith ("<!--"))
					SkipPast ("-->");
				else
					return;
			}
		}

		private SecurityElement ReadElement ()
		{
			Expect ('<');
			string name = ReadName ();
			SecurityElement element = new SecurityElement (name);

			while (true) {
				SkipWhitespace ();
				if (StartsWith ("/>")) {
					Advance ();
					Advance ();
					return element;
				}
				if (Peek () == '>') {
					Advance ();
					break;
				}
				string attrName = ReadName ();
				SkipWhitespace ();
				Expect ('=');
				SkipWhitespace ();
				char quote = Peek ();
				if (quote != '"' && quote != '\'')
					throw Error ("Attribute value must be quoted");
				Advance ();
				StringBuilder value = new StringBuilder ();
				while (Peek () != quote) {
					if (Peek () == '<')
						throw Error ("'<' is not allowed in an attribute value");
					value.Append (ReadChar ());
				}
				Advance ();
				// SecurityElement keeps values escaped; Attribute () gives them back as read.
				element.AddAttribute (attrName, SecurityElement.Escape (value.ToString ()));
			}

			StringBuilder text = new StringBuilder ();
			while (true) {
				if (StartsWith ("</")) {
					Advance ();
					Advance ();
					string endName = ReadName ();
					if (endName != name)
						throw Error ("End tag </" + endName + "> does not match <" + name + ">");
					SkipWhitespace ();
					Expect ('>');
					break;
				}
				if (StartsWith ("<!--"))
					SkipPast ("-->");
				else if (StartsWith ("<?"))
					SkipPast ("?>");
				else if (Peek () == '<')
					element.AddChild (ReadElement ());
				else
					text.Append (ReadChar ());
			}
			if (text.ToString ().Trim ().Length > 0)
				element.Text = SecurityElement.Escape (text.ToString ());
			return element;
		}

		private string ReadName ()
		{
			int start = pos;
			while (pos < xml.Length && IsNameChar (xml [pos]))
				Advance ();
			if (pos == start)
				throw Error (pos < xml.Length ? "Unexpected character '" + xml [pos] + "'" : "Unexpected end of file");
			return xml.Substring (start, pos - start);
		}

		private static bool IsNameChar (char c)
		{
			return char.IsLetterOrDigit (c) || c == '_' || c == '-' || c == '.' || c == ':';
		}

		// One character of text or of an attribute value, an entity read as its character.
		private char ReadChar ()
		{
			char c = Peek ();
			if (c != '&') {
				Advance ();
				return c;
			}
			int semi = xml.IndexOf (';', pos);
			string entity = semi < 0 ? string.Empty : xml.Substring (pos + 1, semi - pos - 1);
			switch (entity) {
			case "lt": c = '<'; break;
			case "gt": c = '>'; break;
			case "amp": c = '&'; break;
			case "quot": c = '"'; break;
			case "apos": c = '\''; break;
			default:
				throw Error ("Unknown entity");
			}
			while (pos <= semi)
				Advance ();
			return c;
		}

		private void SkipWhitespace ()
		{
			while (pos < xml.Length && char.IsWhiteSpace (xml [pos]))
				Advance ();
		}

		private void SkipPast (string end)
		{
			int at = xml.IndexOf (end, pos, StringComparison.Ordinal);
			if (at < 0)
				throw Error ("Missing '" + end + "'");
			while (pos < at + end.Length)
				Advance ();
		}

		private bool StartsWith (string s)
		{
			return string.CompareOrdinal (xml, pos, s, 0, s.Length) == 0;
		}

		private char Peek ()
		{
			if (pos >= xml.Length)
				throw Error ("Unexpected end of file");
			return xml [pos];
		}

		private void Expect (char c)
		{
			if (Peek () != c)
				throw Error ("Expected '" + c + "' but found '" + xml [pos] + "'");
			Advance ();
		}

		private void Advance ()
		{
			if (xml [pos] == '\n') {
				line++;
				column = 1;
			} else {
				column++;
			}
			pos++;
		}

		private SmallXmlParserException Error (string msg)
		{
			return new SmallXmlParserException (msg, line, column);
		}
	}
}
