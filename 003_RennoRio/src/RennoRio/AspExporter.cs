/*
 * Loads a page's markup as XML, lists the div and asp:Panel elements a chart can go into, and
 * writes serialized chart markup into the chosen one. Calls must come in order:
 * GetInsertableElements fills the list, InsertCode puts the chart into one entry by index and
 * keeps the whole document text in code, and getXml turns that text back into page markup with the
 * chart tags prefixed DCWC:. getChartXml supplies the chart markup from a Chart control.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.IO;
using System.Xml;
using System.Xml.XPath;
using Dundas.Charting.WinControl;

namespace RennoRio
{
    class AspExporter
    {
        public enum TagType { Div, Panel };

        /// <summary>
        /// One candidate location: its tag kind, its id attribute or null when it has none, and the
        /// live node that InsertCode writes into.
        /// </summary>
        public struct InsertableElement
        {
            public TagType type;
            public string id;
            public XmlNode node;
        }

        XmlDocument aspNetDoc;
        string outputPage="";
        string code = "";

        /// <summary>
        /// Filled by search; InsertCode's elementIndex refers to positions in this list.
        /// </summary>
        List<InsertableElement> elements = new List<InsertableElement>();

        public AspExporter(String page)
        {
            // The page is parsed as element content with the asp prefix bound, so several
            // top-level nodes and asp: tags are accepted; any failure while parsing becomes
            // MalformedPageException.
            try
            {
                outputPage = page;
                StringReader sreader = new StringReader(outputPage);
                XmlTextReader reader2 = new XmlTextReader(sreader);
                XmlNamespaceManager mgr = new XmlNamespaceManager(reader2.NameTable);
                mgr.AddNamespace("asp", "http://schemas.microsoft.com/ASPNET/20");
                mgr.AddNamespace("DCWC", "");
                mgr.RemoveNamespace("xmlsn", "http://www.w3.org/1999/xhtml");


                XmlParserContext context = new XmlParserContext(reader2.NameTable, mgr, reader2.XmlLang, XmlSpace.Default);

                XmlTextReader reader3 = new XmlTextReader(outputPage, XmlNodeType.Element, context);
                // With no XmlResolver, external resources such as a DTD are not fetched.
                reader3.XmlResolver = null;

                aspNetDoc = new XmlDocument();
                aspNetDoc.Load(reader3);
            }
            catch 
            {
                throw new MalformedPageException();
            }
        }

        public List<InsertableElement> GetInsertableElements()
        {
            // Each call appends again without clearing, so a second call repeats every entry.
            search(aspNetDoc.ChildNodes);
            return elements;
        }

        public void InsertCode(string chartCode, int elementIndex)
        {
            // Every opening Chart tag gains runat="Server" and the Id Chart1.
            chartCode = chartCode.Replace("<Chart ", String.Format("<Chart runat=\"Server\" Id=\"Chart1\" "));
            code = chartCode;
            // Setting InnerText replaces the node's contents with the chart markup as escaped
            // text, which getXml later unescapes.
            elements[elementIndex].node.InnerText = code;
            code = aspNetDoc.InnerXml;
        }

        public string getXml(bool pre)
        {
            // Undoes the escaping of &lt; and &gt; across the whole page text, not only the chart,
            // and removes XHTML namespace declarations.
            code = code.Replace("&lt;", "<");
            code = code.Replace("&gt;", ">");
            code = code.Replace("xmlns=\"http://www.w3.org/1999/xhtml\"", "");
            code = convertNamespace(code);

            if (pre) 
            {
                // With pre, the precode resource text comes first, on its own line.
                string precode = Properties.Resources.precode;
                return precode + '\n' + code; 
            }
            
            return code;
        }


        public string getChartXml(Chart Chart1)
        {
            // Build number, size, hot-region and palette color properties are left out of the
            // saved markup.
            Chart1.Serializer.NonSerializableContent = Chart1.Serializer.NonSerializableContent = "*.BuildNumber,*.Size, *.AlwaysRecreateHotregions, *Series.PaletteCustomColors";

            MemoryStream memoryStream = new MemoryStream();
            Chart1.Serializer.Save(memoryStream);
            memoryStream.Position = 0;
            StreamReader reader = new StreamReader(memoryStream, Encoding.ASCII);
            return reader.ReadToEnd();
        }


        /// <summary>
        /// Depth-first walk in document order; names are lowercased, so DIV and asp:Panel match,
        /// and children are searched even inside a match, so nested divs are listed after their
        /// parent.
        /// </summary>
        private void search(XmlNodeList list)
        {

            foreach (XmlNode node in list)
            {
                InsertableElement temp = new InsertableElement();
                switch (node.Name.ToLower())
                {
                    case "div":
                        {
                            if (node.Attributes["id"] != null) { temp.id = node.Attributes["id"].Value; }
                            temp.type = TagType.Div;
                            temp.node = node;
                            elements.Add(temp);
                            break;
                        }
                    case "asp:panel":
                        {
                            if (node.Attributes["id"] != null) { temp.id = node.Attributes["id"].Value; }
                            temp.type = TagType.Panel;
                            temp.node = node;
                            elements.Add(temp);
                            break;
                        }
                }
                search(node.ChildNodes);
            }
        }




        private void namespaceUpdate(ref string code, string key)
        {
            // Each loop ends because a prefixed tag such as <DCWC:Title no longer contains "<Title
            // "; the trailing space and closing > keep Legend from matching LegendItem.
            while (code.IndexOf("<" + key + " ") != -1) { code = code.Insert(code.IndexOf("<" + key + " ") + 1, "DCWC:"); }
            while (code.IndexOf("</" + key + ">") != -1) { code = code.Insert(code.IndexOf("</" + key + ">") + 2, "DCWC:"); }
        }

        private string convertNamespace(string code)
        {
            // Only the first Chart opening and closing tags are prefixed here.
            code = code.Insert(code.IndexOf("<Chart") + 1, "DCWC:");
            code = code.Insert(code.IndexOf("</Chart>") + 2, "DCWC:");

            namespaceUpdate(ref code, "SmartLabels");
            namespaceUpdate(ref code, "LegendItem");
            namespaceUpdate(ref code, "StripLine");
            namespaceUpdate(ref code, "Title");
            namespaceUpdate(ref code, "DataPoint");
            namespaceUpdate(ref code, "Legend");
            namespaceUpdate(ref code, "ChartArea");
            namespaceUpdate(ref code, "CustomLabel");
            namespaceUpdate(ref code, "CommandUIItem");
            namespaceUpdate(ref code, "Command");
            namespaceUpdate(ref code, "MapArea");

            namespaceUpdate(ref code, "LineAnnotation");
            namespaceUpdate(ref code, "VerticalLineAnnotation");
            namespaceUpdate(ref code, "HorizontalLineAnnotation");
            namespaceUpdate(ref code, "RectangleAnnotation");
            namespaceUpdate(ref code, "TextAnnotation");
            namespaceUpdate(ref code, "EllipseAnnotation");
            namespaceUpdate(ref code, "ArrowAnnotation");
            namespaceUpdate(ref code, "Border3DAnnotation");
            namespaceUpdate(ref code, "CalloutAnnotation");
            namespaceUpdate(ref code, "PolylineAnnotation");
            namespaceUpdate(ref code, "PolygonAnnotation");
            namespaceUpdate(ref code, "ImageAnnotation");
            namespaceUpdate(ref code, "AnnotationGroup");

            namespaceUpdate(ref code, "LegendCellColumn");
            namespaceUpdate(ref code, "LegendCell");

            // Closing Series tags are prefixed until one is followed within 20 characters by text
            // containing Leg, where prefixing stops; Substring needs 20 characters from each
            // match.
            while (code.IndexOf("<Series ") != -1) { code = code.Insert(code.IndexOf("<Series ") + 1, "DCWC:"); }
            while (code.IndexOf("</Series>") != -1) { if (code.Substring(code.IndexOf("</Series>"),20).Contains("Leg")) { break; } code = code.Insert(code.IndexOf("</Series>") + 2, "DCWC:"); }


            return code;
        }
    }

    public class MalformedPageException : Exception{
        public MalformedPageException():base(){}
    }
}
