/*
 * Holds a named block of custom text (header, body, divider with a repeat count, footer) and
 * converts it to and from one CustomCode XML element. GetXML writes each text as a child element,
 * with Name and Repeat as attributes; SetXML reads that same layout back, so the two must change
 * together.
 */
using System.Xml;


namespace TalsaDex
{
    class clsCustomCode
    {
        public string Name { get; set; }
        public string Header { get; set; }
        public string Body { get; set; }
        public string Divider { get; set; }
        public int RepeatDivider { get; set; }
        public string Footer { get; set; }

        public string GetXML()
        {
            //create output xml
            XmlDocument xdoc = new XmlDocument();
            xdoc.LoadXml("<CustomCode />");
            XmlNode xcc = xdoc.SelectSingleNode("CustomCode");
            XmlAttribute xatt = xdoc.CreateAttribute("Name");
            xatt.Value = Name;
            xcc.Attributes.SetNamedItem(xatt);
            XmlNode x = xdoc.CreateNode(XmlNodeType.Element, "Header", "");
            x.InnerText = Header;
            xcc.AppendChild(x);
            x = xdoc.CreateNode(XmlNodeType.Element, "Body", "");
            x.InnerText = Body;
            xcc.AppendChild(x);
            x = xdoc.CreateNode(XmlNodeType.Element, "Divider", "");
            x.InnerText = Divider;
            // Repeat is stored as an attribute on Divider, as its decimal string, which SetXML
            // turns back into a number with int.Parse.
            xatt = xdoc.CreateAttribute("Repeat");
            xatt.Value = RepeatDivider.ToString();
            x.Attributes.SetNamedItem(xatt);
            xcc.AppendChild(x);
            x = xdoc.CreateNode(XmlNodeType.Element, "Footer", "");
            x.InnerText = Footer;
            xcc.AppendChild(x);

            //return
            return xdoc.OuterXml;
        }

        public void SetXML(string XML)
        {
            //load input xml
            XmlDocument xdoc = new XmlDocument();
            // With no resolver, external resources referenced by the input are not fetched.
            xdoc.XmlResolver = null;
            // A Header, Divider or Footer made only of whitespace is kept, not dropped.
            xdoc.PreserveWhitespace = true;
            xdoc.LoadXml(XML);
            XmlNode xcc = xdoc.SelectSingleNode("CustomCode");
            // A missing element or attribute gives a null node here, so these reads throw rather
            // than leave defaults; a non-numeric Repeat also throws.
            Name = xcc.Attributes.GetNamedItem("Name").Value;
            Header = xcc.SelectSingleNode("Header").InnerText;
            Body = xcc.SelectSingleNode("Body").InnerText;
            XmlNode xdiv = xcc.SelectSingleNode("Divider");
            Divider = xdiv.InnerText;
            RepeatDivider = int.Parse(xdiv.Attributes.GetNamedItem("Repeat").Value);
            Footer = xcc.SelectSingleNode("Footer").InnerText;
        }
    }
}
