/*
 * The template library: one XML file (xmlDataBase.dat beside the program) holding the category
 * names and the saved templates. A template element carries its id, its category and a PNG picture
 * of the chart (base64) as attributes, and the chart XML that the chart's serializer wrote as its
 * text. The file is read when the handler is made, and every change is written back at once.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Text;
using System.Xml;
using Dundas.Charting.WinControl;

namespace RennoRio
{
    class DatabaseHandler
    {
        private string dbFile;
        private XmlDocument db = new XmlDocument();

        public DatabaseHandler(string dbFile)
        {
            this.dbFile = dbFile;
            db.Load(dbFile);
        }

        public List<string> getChartCategories()
        {
            List<string> names = new List<string>();
            foreach (XmlElement category in db.DocumentElement.SelectNodes("category"))
            {
                names.Add(category.GetAttribute("name"));
            }
            return names;
        }

        /// <summary>
        /// One picture per template of the category, in saved order; each picture's Tag is its
        /// template id.
        /// </summary>
        public Bitmap[] getImages(string category)
        {
            List<Bitmap> images = new List<Bitmap>();
            foreach (XmlElement template in db.DocumentElement.SelectNodes("template"))
            {
                if (template.GetAttribute("category") == category)
                {
                    Bitmap image = new Bitmap(new MemoryStream(Convert.FromBase64String(template.GetAttribute("image"))));
                    image.Tag = template.GetAttribute("id");
                    images.Add(image);
                }
            }
            return images.ToArray();
        }

        /// <summary>
        /// The template's chart XML, positioned at its start for the serializer to load.
        /// </summary>
        public MemoryStream loadXmlData(string id)
        {
            return new MemoryStream(Encoding.UTF8.GetBytes(findTemplate(id).InnerText));
        }

        public void deleteTemplate(string id)
        {
            db.DocumentElement.RemoveChild(findTemplate(id));
            db.Save(dbFile);
        }

        /// <summary>
        /// Saves the whole chart under the category, which is added to the list when it is new.
        /// With resize the stored picture is scaled to the 200x200 preview size.
        /// </summary>
        public void saveXmlData(string category, Chart chart, bool resize)
        {
            MemoryStream chartXml = new MemoryStream();
            chart.Serializer.Save(chartXml);
            Bitmap image = new Bitmap(chart.Width, chart.Height);
            chart.DrawToBitmap(image, new Rectangle(0, 0, chart.Width, chart.Height));
            if (resize)
                image = new Bitmap(image, 200, 200);
            MemoryStream picture = new MemoryStream();
            image.Save(picture, System.Drawing.Imaging.ImageFormat.Png);

            if (!getChartCategories().Contains(category))
            {
                XmlElement newCategory = db.CreateElement("category");
                newCategory.SetAttribute("name", category);
                db.DocumentElement.AppendChild(newCategory);
            }
            XmlElement template = db.CreateElement("template");
            template.SetAttribute("id", Guid.NewGuid().ToString());
            template.SetAttribute("category", category);
            template.SetAttribute("image", Convert.ToBase64String(picture.ToArray()));
            template.InnerText = Encoding.UTF8.GetString(chartXml.ToArray());
            db.DocumentElement.AppendChild(template);
            db.Save(dbFile);
        }

        private XmlElement findTemplate(string id)
        {
            foreach (XmlElement template in db.DocumentElement.SelectNodes("template"))
            {
                if (template.GetAttribute("id") == id)
                    return template;
            }
            return null;
        }
    }
}
