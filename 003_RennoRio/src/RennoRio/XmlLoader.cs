/*
 * Reads chart XML from a file or stream into an XmlDocument, recognises web-part templates and
 * report-server exports by their root or first element, and rewrites them into a document rooted
 * at Chart, returned as a MemoryStream rewound to 0. On export, the chart is serialized through
 * its serializer and the result is grafted into a template held in the project resources. Both
 * export paths build one query with getSQLCode. Its column names follow the pattern series name
 * plus XValue, YValue, YValue2 and so on, AxisLabel and Label, and the bindings or fields written
 * afterwards must use exactly the same names. WriteRdl permanently strips spaces and percent signs
 * from series names, and it adds a helper series that it removes again before finishing.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Xml;
using RennoRio;
using Dundas.Charting.WinControl;
using System.IO;

namespace RennoRio
{
    /// <summary>
    /// Holds no state of its own; the lasting effects are on the Chart passed in, its serializer
    /// settings and the files written.
    /// </summary>
    class XmlLoader
    {
        /// <summary>
        /// Checks if the file at the path provided contains Map Areas
        /// </summary>
        /// <param name="path">The file path</param>
        /// <returns></returns>
        public bool containsMapAreas(string path)
        {
            XmlDocument doc = new XmlDocument();
            // Only direct children of the root element are examined, so a MapAreas element nested
            // deeper is not found. The reader's XmlResolver is cleared so external resources named
            // in the document are not resolved while loading.
            XmlTextReader textReader = new XmlTextReader(path);
            textReader.XmlResolver = null;
            doc.Load(textReader);
            foreach (XmlNode n in doc.DocumentElement.ChildNodes)
            {
                if (n.Name == "MapAreas")
                {
                    return true; 
                }
            }
            return false;
        }
        /// <summary>
        /// Checks if the MemoryStream contains Map Areas
        /// </summary>
        /// <param name="ms">The memory stream</param>
        /// <returns>True is map areas are found</returns>
        public bool containsMapAreas(MemoryStream ms)
        {
            XmlDocument doc = new XmlDocument();
            // The reader starts at the stream's current position, so the caller must have rewound
            // ms. After loading, the stream is no longer at its start, which is why removeMapAreas
            // resets Position before reading it again.
            XmlTextReader textReader = new XmlTextReader(ms);
            textReader.XmlResolver = null;
            doc.Load(textReader);

            foreach (XmlNode n in doc.DocumentElement.ChildNodes)
            {
                if (n.Name == "MapAreas")
                {
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// Removes the mapAreas when it is a MemoryStream
        /// </summary>
        /// <param name="ms">The MemoryStream</param>
        /// <returns></returns>
        public MemoryStream removeMapAreas(MemoryStream ms)
        {
            XmlDocument doc = new XmlDocument();
            // Rewinding here lets the same stream be passed in after containsMapAreas has already
            // read it.
            ms.Position = 0;
            XmlTextReader textReader = new XmlTextReader(ms);//we want to remove any map areas.
            textReader.XmlResolver = null;
            doc.Load(textReader);
            // Removal goes through the element named Chart, so the root must be a Chart element;
            // for any other root, root is null and removal throws once a MapAreas child is found.
            XmlElement root = doc["Chart"];
            foreach (XmlNode n in doc.DocumentElement.ChildNodes)
            {
                if (n.Name == "MapAreas")
                {
                    root.RemoveChild(n);
                }
            }
            // The edited document goes to a new stream rewound to 0 so the caller can load it
            // directly; the input stream is not written to.
            MemoryStream ms2 = new MemoryStream();
            doc.Save(ms2);
            ms2.Position = 0;
            return ms2;
        }

        /// <summary>
        /// Same as the stream overload, but reads the file at path; the file itself is left
        /// unchanged and only the returned stream holds the result.
        /// </summary>
        public MemoryStream removeMapAreas(string path)
        {
            XmlDocument doc = new XmlDocument();
            XmlTextReader textReader = new XmlTextReader(path);
            textReader.XmlResolver = null;
            doc.Load(textReader);
            XmlElement root = doc["Chart"];
            foreach (XmlNode n in doc.DocumentElement.ChildNodes)
            {
                if (n.Name == "MapAreas")
                {
                    root.RemoveChild(n);
                }
            }
            MemoryStream ms2 = new MemoryStream();
            doc.Save(ms2);
            ms2.Position = 0;
            return ms2;
        }

        /// <summary>
        /// True when the series-level AxisLabel or any point's AxisLabel is non-empty; for a series
        /// with no points only the series-level value counts. The result decides whether an
        /// AxisLabel mapping is written for the series in both export formats.
        /// </summary>
        bool containsAxisLabels(Series series)
        {
            if (!series.AxisLabel.Equals(""))
            {
                return true;
            }
            for (int i = 0; i < series.Points.Count; i++)
            {
                if (!series.Points[i].AxisLabel.Equals(""))
                {
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// Same test as containsAxisLabels, applied to the Label text; it decides whether a Label
        /// mapping is exported.
        /// </summary>
        bool containsLabels(Series series)
        {
            if (!series.Label.Equals(""))
            {
                return true;
            }
            for (int i = 0; i < series.Points.Count; i++)
            {
                if (!series.Points[i].Label.Equals(""))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Builds one SELECT per row index, joined by UNION ALL, where row i holds point i of every
        /// series side by side, so the query returns as many rows as the longest series has points.
        /// Columns come in groups: all X values, then all Y values, then all axis labels, then all
        /// labels. Example: series A with 3 points and B with 2 give three SELECTs; in the third,
        /// B's X column repeats B's last X value and its Y column is 0.
        /// </summary>
        string getSQLCode(Chart chart)
        {
            string s = "";
            bool first = true;
            // max ends as the longest series' point count; with no series, or no points in any
            // series, the loop below never runs and an empty string is returned.
            double max = 0;
            foreach (Series ser in chart.Series)
            {
                if (max < ser.Points.Count)
                {
                    max = ser.Points.Count;
                }
            }
            for (int i = 0; i < max; i++)
            {
                // first is true only for row 0: the series loop below resets it and then sets it
                // false again, so every later row is prefixed with UNION ALL.
                if (first)
                {
                    first = false;
                    s += "SELECT\n ";
                }
                else
                {
                    s += "\nUNION ALL \nSELECT\n ";
                }

                // Reused as the comma flag for the X columns, so no comma precedes the first
                // series' X column.
                first = true;
                foreach (Series ser in chart.Series)
                {
                    if (!first)
                    {
                        s += ",\n ";
                    }
                    else
                    {
                        first = false;
                    }
                    if (ser.Points.Count > i)
                    {
                        // Date and DateTime series keep X as the OLE Automation day count in XValue;
                        // SQL Server counts days from 1 January 1900, two days after the OLE day 0,
                        // so the number less 2 is wrapped in CAST as DATETIME and the column comes
                        // back typed as the same date. Numbers are written with a decimal point.
                        if ((ser.XValueType == Dundas.Charting.WinControl.ChartValueTypes.Date) || (ser.XValueType == Dundas.Charting.WinControl.ChartValueTypes.DateTime))
                        {
                            s += "CAST(" + (ser.Points[i].XValue - 2).ToString(CultureInfo.InvariantCulture) + " as DATETIME) as [" + ser.Name + "XValue] ";
                        }
                        else
                        {
                            s += ser.Points[i].XValue.ToString(CultureInfo.InvariantCulture) + " as [" + ser.Name + "XValue] ";
                        }
                    }
                    else
                    {
                        // A series with no points yields a zero X value, while a shorter series
                        // repeats its last point's X value for rows beyond its end.
                        if (ser.Points.Count == 0)
                        {
                            if ((ser.XValueType == Dundas.Charting.WinControl.ChartValueTypes.Date) || (ser.XValueType == Dundas.Charting.WinControl.ChartValueTypes.DateTime)) 
                            {
                                s += "CAST(0 as DATETIME)" + " as [" + ser.Name + "XValue] ";
                            }
                            else
                            {
                                s += "0" + " as [" + ser.Name + "XValue] ";
                            }

                        }
                        else
                        {
                            if ((ser.XValueType == Dundas.Charting.WinControl.ChartValueTypes.Date) || (ser.XValueType == Dundas.Charting.WinControl.ChartValueTypes.DateTime))
                            {
                                s += "CAST(" + (ser.Points[ser.Points.Count - 1].XValue - 2).ToString(CultureInfo.InvariantCulture) + " as DATETIME) as [" + ser.Name + "XValue] ";
                            }
                            else
                            {
                                s += ser.Points[ser.Points.Count - 1].XValue.ToString(CultureInfo.InvariantCulture) + " as [" + ser.Name + "XValue] ";
                            }
                        }
                    }
                }
                // Y columns are counted from the first point's YValues; a series with no points
                // gets YValuesPerPoint columns of 0, the ones its binding names. The grouping
                // helper series gets no Y, label or axis-label columns. Example: series S with two Y
                // values gives [SYValue] and [SYValue2], the names the bindings and fields use.
                foreach (Series ser in chart.Series)
                {
                    if (ser.Name != "RDLExportGroupingField")
                    {
                        int ycount = 0;
                        foreach (double yValue in ser.Points.Count > 0 ? ser.Points[0].YValues : new double[ser.YValuesPerPoint])
                        {
                            // Rows past the end of this series get 0 for every Y column, so each
                            // SELECT has the same columns as the first one, which UNION ALL
                            // requires.
                            if (i < ser.Points.Count)
                            {
                                if (ycount == 0)
                                {
                                    s += ",\n " + ser.Points[i].YValues[ycount].ToString(CultureInfo.InvariantCulture) + " as [" + ser.Name + "YValue] ";
                                }
                                else
                                {
                                    s += ",\n " + ser.Points[i].YValues[ycount].ToString(CultureInfo.InvariantCulture) + " as [" + ser.Name + "YValue" + (ycount + 1) + "] ";
                                }
                            }
                            else
                            {
                                if (ycount == 0)
                                {
                                    s += ",\n " + 0 + " as [" + ser.Name + "YValue] ";
                                }
                                else
                                {
                                    s += ",\n " + 0 + " as [" + ser.Name + "YValue" + (ycount + 1) + "] ";
                                }
                            }
                            ycount++;
                        }
                    }
                }
                try
                {
                    foreach (Series ser in chart.Series)
                    {
                        if (ser.Name != "RDLExportGroupingField")
                        {
                            try
                            {
                                // Doubling single quotes keeps the label inside the SQL string
                                // literal. For a series shorter than row i, Points[i] throws and
                                // the catch writes an empty string instead, keeping the column
                                // count equal across rows.
                                s += ",\n '" + ser.Points[i].AxisLabel.Replace("'", "''") + "' as [" + ser.Name + "AxisLabel] ";
                            }
                            catch
                            {
                                s += ",\n '' as [" + ser.Name + "AxisLabel] ";
                            }
                        }
                    }
                    foreach (Series ser in chart.Series)
                    {
                        if (ser.Name != "RDLExportGroupingField")
                        {
                            try
                            {
                                s += ",\n '" + ser.Points[i].Label.Replace("'", "''") + "' as [" + ser.Name + "Label] ";
                            }
                            catch
                            {
                                s += ",\n '' as [" + ser.Name + "Label] ";
                            }
                        }
                    }
                }
                catch (Exception e)
                {
                    // An exception outside the per-series catches is only written to the console;
                    // building continues and the query text gathered so far is still returned.
                    Console.Write(e.Message);
                }
            }
            return s;
        }

        /// <summary>
        /// Fixes the current colours: ApplyPaletteColors gives every series its palette colour, and
        /// those colours are copied in series order into PaletteCustomColors. Each series colour is
        /// then reset to Empty so it is taken from the custom palette by index. Example: three
        /// series coloured c0, c1 and c2 give a palette [c0, c1, c2], and all three series colours
        /// become Empty.
        /// </summary>
        public void createCustomColorPalette(Chart chart1)
        {
            chart1.ApplyPaletteColors();
            // If any series is Pie or Doughnut, the chart keeps the explicit colours set by
            // ApplyPaletteColors and no custom palette is made.
            if (!containsPieDoughnut(chart1))
            {
                Color[] colors = new Color[chart1.Series.Count];
                for (int i = 0; i < chart1.Series.Count; i++)
                {
                    colors[i] = chart1.Series[i].Color;
                    chart1.Series[i].Color = Color.Empty;
                }
                chart1.PaletteCustomColors = colors;
                return;
            }
            return;
        }

        /// <summary>
        /// Returns true as soon as one series of either type is found; an empty series list gives
        /// false.
        /// </summary>
        bool containsPieDoughnut(Chart chart1)
        {
            foreach (Series ser in chart1.Series)
            {
                if (ser.Type == SeriesChartType.Pie || ser.Type == SeriesChartType.Doughnut)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Recognised only by the root element name; the file is fully parsed, so a malformed file
        /// throws rather than returning false.
        /// </summary>
        public bool isSharePointXml(string path)
        {
            XmlDocument doc = new XmlDocument();
            XmlTextReader textReader = new XmlTextReader(path); 
            textReader.XmlResolver = null;
            doc.Load(textReader);
            if (doc.DocumentElement.Name == "ChartWebPartTemplate")
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        

        /// <summary>
        /// The chart element is taken as the first child of the first child of the root. Its
        /// attributes and deep-imported children are copied under a new Chart root, giving the
        /// shape that removeMapAreas and convertFromRS expect. A source file without that nesting
        /// makes the indexing fail.
        /// </summary>
        public MemoryStream convertFromSharePoint(string path)
        {
            XmlDocument doc = new XmlDocument();
            XmlTextReader textReader = new XmlTextReader(path);
            textReader.XmlResolver = null;
            doc.Load(textReader);
            XmlDocument newDoc = new XmlDocument();
            XmlNode created = newDoc.CreateElement("Chart");
            newDoc.AppendChild(created);
            XmlElement root = newDoc["Chart"];
            XmlElement originalroot = (XmlElement)doc.DocumentElement.ChildNodes[0].ChildNodes[0];
            foreach (XmlAttribute attrib in originalroot.Attributes)
            {
                root.SetAttribute(attrib.Name, attrib.Value);
            }
            // Iterating an XmlNode walks its child nodes only, so the element's own attributes had
            // to be copied separately above.
            foreach (XmlNode node in doc.DocumentElement.ChildNodes[0].ChildNodes[0])
            {
                created.AppendChild(newDoc.ImportNode(node, true));
            }
            MemoryStream ms = new MemoryStream();
            newDoc.Save(ms);
            ms.Position = 0;
            return ms;
        }

        /// <summary>
        /// Writes a web-part template: the chart is serialized with all content and placed into the
        /// SpcTemplate resource. A data binding is added whose SelectCommand is the generated query
        /// and whose SeriesBindings map each series to its columns. Size is kept out of the
        /// serialized chart and written instead as Height and Width attributes on the Chart
        /// element.
        /// </summary>
        public void ExportContent(Chart chart1, string path)
        {
            MemoryStream ms = new MemoryStream();
            chart1.Serializer.Content = Dundas.Charting.WinControl.SerializationContent.All;
            // Appended to the serializer's existing exclusion list; the setting stays on chart1's
            // serializer after this method returns.
            chart1.Serializer.NonSerializableContent = chart1.Serializer.NonSerializableContent + ", Chart.Size, Series.PaletteCustomColors, " +
                "Chart.AlwaysRecreateHotregions";
            chart1.Serializer.Save(ms);
            XmlDocument doc2 = new XmlDocument();
            XmlTextReader textReader = new XmlTextReader(ms);
            XmlDocument doc = new XmlDocument();
            doc.InnerXml = RennoRio.Properties.Resources.SpcTemplate;
            doc2.Load(textReader);            
            // RemoveAll clears this node's children and attributes, so the imported chart becomes
            // its only content.
            doc.ChildNodes[1].ChildNodes[0].RemoveAll();
            XmlNode node1 = doc.ChildNodes[1].ChildNodes[0];
            XmlNode node2 = doc2.ChildNodes[0];
            // ImportNode with deep set to true copies the chart into doc's ownership, since a node
            // belonging to doc2 cannot be appended to doc directly.
            XmlNode node3 = doc.ImportNode(node2, true);
            node1.AppendChild(node3);
            XmlElement root = doc.DocumentElement["ChartTemplate"];
            root.SetAttribute("DesignerChartTheme","Dundas");
            root.SetAttribute("DesignerTemplateId", "");
            root = doc.DocumentElement["ChartTemplate"]["Chart"];
            root.SetAttribute("Height", chart1.Height.ToString());
            root.SetAttribute("Width", chart1.Width.ToString());
            root = doc.DocumentElement["DataBindingTemplate"]["ArrayOfDataBinding"]["DataBinding"]["DataSource"];
            // No grouping series exists on this path, so the query has only the chart's own series
            // columns.
            root.SetAttribute("SelectCommand", getSQLCode(chart1));
            foreach (Series ser in chart1.Series)
            {
                XmlElement created = doc.CreateElement("SeriesBinding");
                XmlElement root2 = doc.DocumentElement["DataBindingTemplate"]["ArrayOfDataBinding"]["DataBinding"]["SeriesBindings"];
                created.SetAttribute("XField", ser.Name + "XValue");

                string ys = "";
                // YFields lists the Y column names in order; for example, Sales with
                // YValuesPerPoint 3 gives SalesYValue,SalesYValue2,SalesYValue3, the names
                // getSQLCode writes. getSQLCode counts Y columns from the first point's YValues,
                // so the two counts must agree for every column to be found.
                for (int i = 1; i <= ser.YValuesPerPoint; i++)
                {
                    if (i != 1)
                    {
                        ys += ",";
                        ys += ser.Name + "YValue" + i;
                    }
                    else
                    {
                        ys += ser.Name + "YValue";
                    }
                }
                created.SetAttribute("YFields", ys);

                created.SetAttribute("SeriesName", ser.Name);
                bool axisLabel = false;
                bool labels = false;
                axisLabel = containsAxisLabels(ser);
                labels = containsLabels(ser);

                // OtherFields maps point properties to query columns. A series with neither labels
                // nor axis labels gets no OtherFields attribute, though the query still returns
                // empty label columns for it.
                if (axisLabel && labels != false)
                {
                    created.SetAttribute("OtherFields", "AxisLabel=" + ser.Name + "AxisLabel,Label=" + ser.Name + "Label");
                }
                else if (axisLabel)
                {
                    created.SetAttribute("OtherFields", "AxisLabel=" + ser.Name + "AxisLabel");
                }
                else if (labels)
                {
                    created.SetAttribute("OtherFields", "Label=" + ser.Name + "Label");
                }
                root2.AppendChild(created);
            }
            
            doc.Save(path);
        }

        /// <summary>
        /// Recognised only by whether the root's first child is named NoDataMessage; a root with no
        /// children makes the check throw.
        /// </summary>
        public bool isReportingServicesXml(string path)
        {
            XmlDocument doc = new XmlDocument();
            XmlTextReader textReader = new XmlTextReader(path);
            textReader.XmlResolver = null;
            doc.Load(textReader);
            if (doc.DocumentElement.ChildNodes[0].Name == "NoDataMessage")
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Drops a leading NoDataMessage element so the rest can be loaded as an ordinary chart;
        /// when that element is present, the root must be named Chart, since removal goes through
        /// doc["Chart"].
        /// </summary>
        public MemoryStream convertFromRS(string path)
        {
            XmlDocument doc = new XmlDocument();
            XmlTextReader textReader = new XmlTextReader(path);
            textReader.XmlResolver = null;
            doc.Load(textReader);
            XmlElement root = doc["Chart"];
            XmlNode node = doc.DocumentElement.ChildNodes[0];
            if (node.Name == "NoDataMessage")
            {
                root.RemoveChild(node);
            }
            MemoryStream ms = new MemoryStream();
            doc.Save(ms);
            ms.Position = 0;
            return ms;
        }

        /// <summary>
        /// Writes a report definition: series names are normalized and the chart is serialized. A
        /// grouping series exists only while the query and dataset fields are built, and it is
        /// removed before attributes are copied. Chart-level attributes become CustomProperty
        /// entries, and each serialized Series becomes a DataGrouping plus a DataRow whose values
        /// refer to that series' query fields.
        /// </summary>
        public void WriteRdl(Chart chart1, String path)
        {
            MemoryStream ms = new MemoryStream();
            XmlDocument doc2 = new XmlDocument();
            chart1.Serializer.NonSerializableContent = chart1.Serializer.NonSerializableContent +
                ", *.AlwaysRecreateHotRegions, *.View";
            // Names must be normalized before serializing so the names inside the serialized XML
            // match chart1.Series, which getRdlAttributesSeries looks up by name.
            normalizeSeriesNames(chart1);
            chart1.Serializer.Save(ms);
            doc2.Load(ms);
            XmlDocument doc = new XmlDocument();
            String assem = this.GetType().Assembly.CodeBase;
            assem = assem.Remove(assem.LastIndexOf('/')+1);
            doc.InnerXml = RennoRio.Properties.Resources.RdlTemplate;
            XmlElement root = doc.DocumentElement["Body"]["ReportItems"]["CustomReportItem"]["CustomProperties"];
            // The grouping series is added after serialization, so it is absent from doc2 and from
            // the copied attributes. It is present for getSQLCode and injectSQL, which give it an
            // XValue column and field.
            CreateGroupingField(chart1);
            injectSQL(getSQLCode(chart1), doc, chart1);
            // Removes the grouping series again, relying on CreateGroupingField having appended it
            // last.
            chart1.Series.RemoveAt(chart1.Series.Count - 1);
            // num -1 marks the root: an Id property is emitted and the root's attributes are named
            // Chart.<attribute>.
            getRdlAttributes(doc, root, doc2["Chart"], -1);
            foreach (XmlNode node in doc2["Chart"].ChildNodes)
            {
                string name = "";
                int num = 0;
                // name and num count repeated siblings: successive elements with the same name get
                // 0, 1, 2 and so on, and num becomes the index in property names. Example: under
                // Legends the first Legend gets 0 and the second 1, so the second one's Alignment
                // becomes Chart.Legends.1.Legend.Alignment.
                foreach (XmlNode node2 in node.ChildNodes)
                {
                    if (node2.Name != name)
                    {
                        name = node2.Name;
                        num = 0;
                    }
                    else
                    {
                        num++;
                    }
                    // Elements whose names contain Annotation, ContextMenu, Toolbar or Commands
                    // are not exported.
                    if (!node2.Name.Contains("Annotation") &&
                        !node2.Name.Contains("ContextMenu") &&
                        !node2.Name.Contains("Toolbar") &&
                        !node2.Name.Contains("Commands"))
                    {
                        if (node2.Name != "Series")
                        {
                            getRdlAttributes(doc, root, (XmlElement)node2, num);

                            // Legend and Title children, and the children of their CustomItems,
                            // are exported too, all with the index of the parent Legend or Title.
                            if (node2.Name == "Legend" || node2.Name == "Title")
                            {
                                foreach (XmlNode node3 in node2.ChildNodes)
                                {
                                    getRdlAttributes(doc, root, (XmlElement)node3, num);
                                    if (node3.Name == "CustomItems")
                                    {
                                        foreach (XmlNode node4 in node3.ChildNodes)
                                        {
                                            getRdlAttributes(doc, root, (XmlElement)node4, num);
                                        }
                                    }
                                }
                            }
                        }
                        else
                        {
                            XmlElement r2 = doc.DocumentElement["Body"]["ReportItems"]["CustomReportItem"]["CustomData"]["DataRowGroupings"]["DataGroupings"];
                            getRdlAttributesSeries(doc, r2, (XmlElement)node2, num, chart1);
                        }
                    }
                    // ChartArea children and grandchildren are exported with the ChartArea's
                    // index; the ChartArea element's own attributes were already written by the
                    // branch above.
                    if (node2.Name == "ChartArea")
                    {
                        foreach (XmlNode node3 in node2.ChildNodes)
                        {
                            getRdlAttributes(doc, root, (XmlElement)node3, num);
                            foreach (XmlNode node4 in node3.ChildNodes)
                            {
                                getRdlAttributes(doc, root, (XmlElement)node4, num);
                            }

                        }
                    }
                }
                // A top-level BorderSkin element's own attributes are written as Chart.BorderSkin
                // properties, while its child elements still pass through the inner loop.
                if (node.Name == "BorderSkin")
                {
                    getBorderSkinAttributes(doc, root, node);
                }
            }
            doc.Save(path);
        }
        
        /// <summary>
        /// Adds a series with one point per row of the longest series, at X 0, 1, 2 and so on with
        /// Y 0. Example: a longest series of 4 points gives (0,0), (1,0), (2,0) and (3,0). It is
        /// appended last, which WriteRdl relies on when removing it.
        /// </summary>
        private static void CreateGroupingField(Chart chart1)
        {
            int max = 0;
            foreach (Series ser in chart1.Series)
            {
                if (max < ser.Points.Count)
                {
                    max = ser.Points.Count;
                }
            }
            Series group = new Series("RDLExportGroupingField");
            for (int i = 0; i < max; i++)
            {
                group.Points.AddXY(i, 0);
            }
            chart1.Series.Add(group);
        }

        /// <summary>
        /// Each attribute becomes a CustomProperty with Name Chart.BorderSkin.&lt;attribute&gt; and
        /// the attribute value, appended under root.
        /// </summary>
        private static void getBorderSkinAttributes(XmlDocument doc, XmlElement root, XmlNode chartNode)
        {
            foreach (XmlAttribute a in chartNode.Attributes)
            {
                doc.CreateElement("", "CustomProperty", "http://schemas.microsoft.com/sqlserver/reporting/2005/01/reportdefinition");
                XmlElement e = doc.CreateElement("", "CustomProperty", "http://schemas.microsoft.com/sqlserver/reporting/2005/01/reportdefinition");
                XmlNode nameProp = doc.CreateElement("", "Name", "http://schemas.microsoft.com/sqlserver/reporting/2005/01/reportdefinition");
                XmlNode valProp = doc.CreateElement("", "Value", "http://schemas.microsoft.com/sqlserver/reporting/2005/01/reportdefinition");
                nameProp.InnerText = "Chart.BorderSkin." + a.Name;
                valProp.InnerText = a.Value;
                e.AppendChild(nameProp);
                e.AppendChild(valProp);
                root.AppendChild(e);

            }
        }

        /// <summary>
        /// Strips spaces and percent signs from every series name on the chart itself, so the names
        /// concatenated into column names, field names and Fields! expressions contain neither.
        /// </summary>
        private static void normalizeSeriesNames(Chart chart1)
        {
            foreach (Series ser in chart1.Series)
            {
                ser.Name = ser.Name.Replace(" ", "");
                ser.Name = ser.Name.Replace("%", "");
            }
        }

        /// <summary>
        /// True when every point has XValue 0, which also holds for a series with no points.
        /// </summary>
        private bool isSeriedIndexed(Series ser)
        {
            foreach (DataPoint dp in ser.Points)
            {
                if (dp.XValue != 0)
                {
                    return false;
                }
            }
            return true;
        }
        /// <summary>
        /// Adds one DataGrouping per serialized series, copying its attributes as CustomProperty
        /// entries with Name renamed to ID and ChartType to Type. It then adds a DataRow whose
        /// DataCell holds the series ID and expressions over the query fields. The Name attribute
        /// supplies the name used for the fields and for the chart lookup, so it must match a
        /// series in chartObj.
        /// </summary>
        private void getRdlAttributesSeries(XmlDocument doc, XmlElement root, XmlElement curElement, int num, Chart chartObj)
        {

            string name = "";
            XmlElement dataGrouping = doc.CreateElement("", "DataGrouping", "http://schemas.microsoft.com/sqlserver/reporting/2005/01/reportdefinition");
            XmlElement custom = doc.CreateElement("", "CustomProperties", "http://schemas.microsoft.com/sqlserver/reporting/2005/01/reportdefinition");
            root.AppendChild(dataGrouping);
            dataGrouping.AppendChild(custom);
            foreach (XmlAttribute a in curElement.Attributes)
            {
                XmlElement custom2 = doc.CreateElement("", "CustomProperty", "http://schemas.microsoft.com/sqlserver/reporting/2005/01/reportdefinition");
                XmlNode name2 = doc.CreateElement("", "Name", "http://schemas.microsoft.com/sqlserver/reporting/2005/01/reportdefinition");
                XmlNode val = doc.CreateElement("", "Value", "http://schemas.microsoft.com/sqlserver/reporting/2005/01/reportdefinition");

                name2.InnerText = a.Name;
                // The Name attribute is remembered, since everything after this loop refers to the
                // series by it.
                if (name2.InnerText == "Name")
                {
                    name2.InnerText = "ID";
                    name = a.Value;
                }
                if (name2.InnerText == "ChartType")
                    name2.InnerText = "Type";
                val.InnerText = a.Value;



                custom2.AppendChild(name2);
                custom2.AppendChild(val);
                custom.AppendChild(custom2);
            }
            XmlNode statics = doc.CreateElement("", "Static", "http://schemas.microsoft.com/sqlserver/reporting/2005/01/reportdefinition");
            statics.InnerText = "true";
            dataGrouping.AppendChild(statics);
            root = doc.DocumentElement["Body"]["ReportItems"]["CustomReportItem"]["CustomData"]["DataRows"];
            XmlElement dataRow = doc.CreateElement("", "DataRow", "http://schemas.microsoft.com/sqlserver/reporting/2005/01/reportdefinition");
            XmlElement cell = doc.CreateElement("", "DataCell", "http://schemas.microsoft.com/sqlserver/reporting/2005/01/reportdefinition");
            XmlElement dataValueDataCell = doc.CreateElement("", "DataValue", "http://schemas.microsoft.com/sqlserver/reporting/2005/01/reportdefinition");
            root.AppendChild(dataRow);
            dataRow.AppendChild(cell);
            XmlElement dataval = doc.CreateElement("", "DataValue", "http://schemas.microsoft.com/sqlserver/reporting/2005/01/reportdefinition");
            XmlNode dataname = doc.CreateElement("", "Name", "http://schemas.microsoft.com/sqlserver/reporting/2005/01/reportdefinition");
            XmlNode dataval2 = doc.CreateElement("", "Value", "http://schemas.microsoft.com/sqlserver/reporting/2005/01/reportdefinition");
            dataname.InnerText = "ID";
            dataval2.InnerText = name;
            dataval.AppendChild(dataname);
            dataval.AppendChild(dataval2);
            cell.AppendChild(dataval);
            // Adds one DataValue per Y value, named Y0, Y1 and so on and counted from the first
            // point; a series with no points gets none, as it gets no Y fields. Example: series
            // Sales with two Y values gives Y0 =Sum(Fields!SalesYValue.Value) and Y1
            // =Sum(Fields!SalesYValue2.Value).
            for (int i = 1; chartObj.Series[name].Points.Count > 0 && i < chartObj.Series[name].Points[0].YValues.Length + 1; i++)
            {
                XmlNode name2 = doc.CreateElement("", "Name", "http://schemas.microsoft.com/sqlserver/reporting/2005/01/reportdefinition");
                XmlNode val = doc.CreateElement("", "Value", "http://schemas.microsoft.com/sqlserver/reporting/2005/01/reportdefinition");
                name2.InnerText = "Y" + (i-1);
                if (i == 1)
                {
                    val.InnerText = "=Sum(Fields!" + name + "YValue.Value)";
                }
                else
                {
                    val.InnerText = "=Sum(Fields!" + name + "YValue" + i + ".Value)";
                }
                
                XmlElement valueToAdd2 = doc.CreateElement("", "DataValue", "http://schemas.microsoft.com/sqlserver/reporting/2005/01/reportdefinition");
                valueToAdd2.AppendChild(name2);
                valueToAdd2.AppendChild(val);
                cell.AppendChild(valueToAdd2);
            }
            // XValue is summed like the Y values, over the field that injectSQL declares as
            // System.Decimal.
            XmlNode name3 = doc.CreateElement("", "Name", "http://schemas.microsoft.com/sqlserver/reporting/2005/01/reportdefinition");
            XmlNode val1 = doc.CreateElement("", "Value", "http://schemas.microsoft.com/sqlserver/reporting/2005/01/reportdefinition");
            name3.InnerText = "XValue";
            val1.InnerText = "=Sum(Fields!" + name + "XValue.Value)";
            XmlElement value = doc.CreateElement("", "DataValue", "http://schemas.microsoft.com/sqlserver/reporting/2005/01/reportdefinition");
            value.AppendChild(name3);
            value.AppendChild(val1);
            cell.AppendChild(value);

            // AxisLabel and Label values are added only when the series has such text, using the
            // same tests as the query export, and they refer to the fields directly instead of
            // summing them.
            if (containsAxisLabels(chartObj.Series[name]) && chartObj.Series[name].Name != "RDLExportGroupingField")
            {
                XmlNode name4 = doc.CreateElement("", "Name", "http://schemas.microsoft.com/sqlserver/reporting/2005/01/reportdefinition");
                XmlNode val4 = doc.CreateElement("", "Value", "http://schemas.microsoft.com/sqlserver/reporting/2005/01/reportdefinition");
                name4.InnerText = "AxisLabel";
                val4.InnerText = "=Fields!" + name + "AxisLabel.Value";
                XmlElement newVal = doc.CreateElement("", "DataValue", "http://schemas.microsoft.com/sqlserver/reporting/2005/01/reportdefinition");
                newVal.AppendChild(name4);
                newVal.AppendChild(val4);
                cell.AppendChild(newVal);
            }
            if (containsLabels(chartObj.Series[name]) && chartObj.Series[name].Name != "RDLExportGroupingField")
            {
                XmlNode name5 = doc.CreateElement("", "Name", "http://schemas.microsoft.com/sqlserver/reporting/2005/01/reportdefinition");
                XmlNode val5 = doc.CreateElement("", "Value", "http://schemas.microsoft.com/sqlserver/reporting/2005/01/reportdefinition");
                name5.InnerText = "Label";
                val5.InnerText = "=Fields!" + name + "Label.Value";
                XmlElement newVal2 = doc.CreateElement("", "DataValue", "http://schemas.microsoft.com/sqlserver/reporting/2005/01/reportdefinition");
                newVal2.AppendChild(name5);
                newVal2.AppendChild(val5);
                cell.AppendChild(newVal2);
            }
        }
        /// <summary>
        /// Writes each attribute of curElement, except Size and AlwaysRecreateHotregions, as a
        /// CustomProperty. Its name is the element's path from getName plus the attribute name,
        /// prefixed with Chart. when the path does not already start with it. With num -1, an Id
        /// property with value Chart1 is written first.
        /// </summary>
        private void getRdlAttributes(XmlDocument doc, XmlElement root, XmlElement curElement, int num)
        {
            if (num == -1)
            {
                doc.CreateElement("", "CustomProperty", "http://schemas.microsoft.com/sqlserver/reporting/2005/01/reportdefinition");
                XmlElement property = doc.CreateElement("", "CustomProperty", "http://schemas.microsoft.com/sqlserver/reporting/2005/01/reportdefinition");
                XmlNode name = doc.CreateElement("", "Name", "http://schemas.microsoft.com/sqlserver/reporting/2005/01/reportdefinition");
                XmlNode val = doc.CreateElement("", "Value", "http://schemas.microsoft.com/sqlserver/reporting/2005/01/reportdefinition");
                name.InnerText = "Id";
                val.InnerText = "Chart1";
                property.AppendChild(name);
                property.AppendChild(val);
                root.AppendChild(property);
            }
            foreach (XmlAttribute a in curElement.Attributes)
            {
                if ((a.Name != "Size") & (a.Name != "AlwaysRecreateHotregions"))
                {
                    doc.CreateElement("", "CustomProperty", "http://schemas.microsoft.com/sqlserver/reporting/2005/01/reportdefinition");
                    XmlElement property = doc.CreateElement("", "CustomProperty", "http://schemas.microsoft.com/sqlserver/reporting/2005/01/reportdefinition");
                    XmlNode name = doc.CreateElement("", "Name", "http://schemas.microsoft.com/sqlserver/reporting/2005/01/reportdefinition");
                    // Example: a BackColor attribute on the first ChartArea gives the path
                    // .ChartAreas.0.ChartArea. Substring(1) plus the attribute makes
                    // ChartAreas.0.ChartArea.BackColor, and the prefix then makes
                    // Chart.ChartAreas.0.ChartArea.BackColor.
                    string elementPath = getName(curElement, num);
                    name.InnerText = elementPath.Substring(1) + "." + a.Name;
                    if (!name.InnerText.StartsWith("Chart."))
                    {
                        name.InnerText = "Chart." + name.InnerText;
                    }
                    XmlNode val = doc.CreateElement("", "Value", "http://schemas.microsoft.com/sqlserver/reporting/2005/01/reportdefinition");
                    val.InnerText = a.Value;
                    property.AppendChild(name);
                    property.AppendChild(val);
                    root.AppendChild(property);
                }
            }
        }

        /// <summary>
        /// Builds a dotted path by walking parent nodes up to the Chart element. The Chart element
        /// contributes .Chart only when count is -1, which is how root attributes end up as
        /// Chart.&lt;attribute&gt;.
        /// </summary>
        private string getName(XmlNode node, int count)
        {
            if (node.Name == "Chart")
            {
                if (count == -1)
                {
                    return ".Chart";
                }
                else
                {
                    return "";
                }
            }
            else
            {
                string val = getName(node.ParentNode, count);
                // Inserts the index when the parent path, minus its leading dot and last
                // character, equals this node's name, which matches a collection name one letter
                // longer than its items. Example: parent path .Legends trims to Legend, so a
                // Legend child with count 1 gives .Legends.1.Legend. Deeper paths no longer trim
                // to a child name and just get .Name appended.
                if (val != "" && val.Substring(1, val.Length - 2).Equals(node.Name))
                {
                    return val + "." + count + "." + node.Name;
                    
                }
                else
                {
                    return val + "." + node.Name;
                }
            }
        }

        /// <summary>
        /// Fills the dataset query with the generated query text and the data source name master,
        /// then declares one Field per query column. Every series, the grouping series included,
        /// gets an XValue field; every other series also gets AxisLabel and Label as System.String
        /// and its Y columns as System.Decimal. These names must match the column aliases in
        /// getSQLCode exactly.
        /// </summary>
        private void injectSQL(string SQL, XmlDocument doc, Chart chart1)
        {
            XmlElement root = doc.DocumentElement["DataSets"]["DataSet"]["Query"];
            XmlNode SQLnode = doc.CreateElement("", "CommandText", "http://schemas.microsoft.com/sqlserver/reporting/2005/01/reportdefinition");
            XmlNode dataSource = doc.CreateElement("", "DataSourceName", "http://schemas.microsoft.com/sqlserver/reporting/2005/01/reportdefinition");
            SQLnode.InnerText = SQL;
            dataSource.InnerText ="master";
            root.AppendChild(SQLnode);
            root.AppendChild(dataSource);
            foreach (Series ser in chart1.Series)
            {
                root = doc.DocumentElement["DataSets"]["DataSet"]["Fields"];
                XmlElement field = doc.CreateElement("", "Field", "http://schemas.microsoft.com/sqlserver/reporting/2005/01/reportdefinition");
                field.SetAttribute("Name", ser.Name + "XValue");
                XmlNode TypeName = doc.CreateElement("rd", "TypeName", "http://schemas.microsoft.com/SQLServer/reporting/reportdesigner");
                XmlNode DataField = doc.CreateElement("", "DataField", "http://schemas.microsoft.com/sqlserver/reporting/2005/01/reportdefinition");
                TypeName.InnerText = "System.Decimal";
                DataField.InnerText = ser.Name + "XValue";
                field.AppendChild(TypeName);
                field.AppendChild(DataField);
                root.AppendChild(field);

                // The grouping series has only an X column in the query, so it gets no label
                // fields.
                if (ser.Name != "RDLExportGroupingField")
                {
                    field = doc.CreateElement("", "Field", "http://schemas.microsoft.com/sqlserver/reporting/2005/01/reportdefinition");
                    field.SetAttribute("Name", ser.Name + "AxisLabel");
                    TypeName = doc.CreateElement("rd", "TypeName", "http://schemas.microsoft.com/SQLServer/reporting/reportdesigner");
                    DataField = doc.CreateElement("", "DataField", "http://schemas.microsoft.com/sqlserver/reporting/2005/01/reportdefinition");
                    TypeName.InnerText = "System.String";
                    DataField.InnerText = ser.Name + "AxisLabel";
                    field.AppendChild(TypeName);
                    field.AppendChild(DataField);
                    root.AppendChild(field);

                    field = doc.CreateElement("", "Field", "http://schemas.microsoft.com/sqlserver/reporting/2005/01/reportdefinition");
                    field.SetAttribute("Name", ser.Name + "Label");
                    TypeName = doc.CreateElement("rd", "TypeName", "http://schemas.microsoft.com/SQLServer/reporting/reportdesigner");
                    DataField = doc.CreateElement("", "DataField", "http://schemas.microsoft.com/sqlserver/reporting/2005/01/reportdefinition");
                    TypeName.InnerText = "System.String";
                    DataField.InnerText = ser.Name + "Label";
                    field.AppendChild(TypeName);
                    field.AppendChild(DataField);
                    root.AppendChild(field);
                }
                // Y fields are counted from the first point, as in getSQLCode; a series with no
                // points gets no Y fields.
                if (ser.Points.Count > 0)
                {
                    for (int i = 1; i < ser.Points[0].YValues.Length+1; i++)
                    {
                        if (ser.Name != "RDLExportGroupingField")
                        {
                            field = doc.CreateElement("", "Field", "http://schemas.microsoft.com/sqlserver/reporting/2005/01/reportdefinition");
                            if (i == 1)
                            {
                                field.SetAttribute("Name", ser.Name + "YValue");
                            }
                            else
                            {
                                field.SetAttribute("Name", ser.Name + "YValue" + i);
                            }
                            TypeName = doc.CreateElement("rd", "TypeName", "http://schemas.microsoft.com/SQLServer/reporting/reportdesigner");
                            DataField = doc.CreateElement("", "DataField", "http://schemas.microsoft.com/sqlserver/reporting/2005/01/reportdefinition");
                            TypeName.InnerText = "System.Decimal";
                            if (i == 1)
                            {
                                DataField.InnerText = ser.Name + "YValue";
                            }
                            else
                            {
                                DataField.InnerText = ser.Name + "YValue" + i;
                            }
                            field.AppendChild(TypeName);
                            field.AppendChild(DataField);
                            root.AppendChild(field);
                        }
                    }
                }
            }
        }
    }
}
