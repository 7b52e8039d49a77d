// Stand-in for the PowerPoint interop that the editor's export calls: presentations hold slides and
// their pictures (bytes, position, size); Open/Save/SaveAs read and write them as a plain XML file
// of this stand-in's own, so a later export into the same file appends a slide.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Xml;
using Microsoft.Office.Core;

namespace Microsoft.Office.Interop.PowerPoint
{
    /// <summary>
    /// The layout is only stored with the slide and written back, and the slide is always created
    /// empty.
    /// </summary>
    public enum PpSlideLayout { ppLayoutBlank = 12 }

    public enum PpSaveAsFileType { ppSaveAsPresentation = 1 }

    public interface Application
    {
        Presentations Presentations { get; }
        float Width { get; }
        float Height { get; }
        void Quit();
    }

    public class ApplicationClass : Application
    {
        private readonly Presentations presentations = new Presentations();

        public Presentations Presentations { get { return presentations; } }
        // The size of a standard 4:3 slide in points.
        public float Width { get { return 720; } }
        public float Height { get { return 540; } }

        public void Quit()
        {
            presentations.list.Clear();
        }
    }

    public class Presentations
    {
        internal readonly List<_Presentation> list = new List<_Presentation>();

        /// <summary>
        /// Reads only the XML this stub writes, not a .pptx file as PowerPoint does, and ignores
        /// ReadOnly, Untitled and WithWindow.
        /// </summary>
        public _Presentation Open(string FileName, MsoTriState ReadOnly, MsoTriState Untitled, MsoTriState WithWindow)
        {
            _Presentation presentation = new _Presentation(this);
            presentation.Load(FileName);
            list.Add(presentation);
            return presentation;
        }

        public _Presentation Add(MsoTriState WithWindow)
        {
            _Presentation presentation = new _Presentation(this);
            list.Add(presentation);
            return presentation;
        }

        public _Presentation Item(int index)
        {
            return list[index - 1];
        }
    }

    public class _Presentation
    {
        private readonly Presentations owner;
        private string path;
        public readonly Slides Slides = new Slides();

        internal _Presentation(Presentations owner)
        {
            this.owner = owner;
        }

        internal void Load(string fileName)
        {
            XmlDocument doc = new XmlDocument();
            doc.Load(fileName);
            foreach (XmlElement slideNode in doc.DocumentElement.SelectNodes("slide"))
            {
                _Slide slide = Slides.Add(Slides.Count + 1, (PpSlideLayout)int.Parse(slideNode.GetAttribute("layout")));
                foreach (XmlElement p in slideNode.SelectNodes("picture"))
                    slide.Shapes.Add(new Picture(Convert.FromBase64String(p.InnerText), Number(p, "left"), Number(p, "top"), Number(p, "width"), Number(p, "height")));
            }
            path = fileName;
        }

        private static float Number(XmlElement e, string name)
        {
            return float.Parse(e.GetAttribute(name), CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// FileFormat and EmbedTrueTypeFonts are ignored: the file is always this stub's XML, where
        /// PowerPoint writes the format asked for.
        /// </summary>
        public void SaveAs(string FileName, PpSaveAsFileType FileFormat, MsoTriState EmbedTrueTypeFonts)
        {
            path = FileName;
            Save();
        }

        public void Save()
        {
            XmlDocument doc = new XmlDocument();
            XmlElement root = (XmlElement)doc.AppendChild(doc.CreateElement("presentation"));
            foreach (_Slide slide in Slides.list)
            {
                XmlElement slideNode = (XmlElement)root.AppendChild(doc.CreateElement("slide"));
                slideNode.SetAttribute("layout", ((int)slide.Layout).ToString());
                foreach (Picture picture in slide.Shapes.list)
                {
                    XmlElement p = (XmlElement)slideNode.AppendChild(doc.CreateElement("picture"));
                    p.SetAttribute("left", picture.Left.ToString(CultureInfo.InvariantCulture));
                    p.SetAttribute("top", picture.Top.ToString(CultureInfo.InvariantCulture));
                    p.SetAttribute("width", picture.Width.ToString(CultureInfo.InvariantCulture));
                    p.SetAttribute("height", picture.Height.ToString(CultureInfo.InvariantCulture));
                    p.InnerText = Convert.ToBase64String(picture.Data);
                }
            }
            doc.Save(path);
        }

        public void Close()
        {
            owner.list.Remove(this);
        }
    }

    public class Slides
    {
        internal readonly List<_Slide> list = new List<_Slide>();

        public int Count { get { return list.Count; } }

        public _Slide Add(int Index, PpSlideLayout Layout)
        {
            _Slide slide = new _Slide(Layout);
            list.Insert(Index - 1, slide);
            return slide;
        }
    }

    public class _Slide
    {
        public readonly PpSlideLayout Layout;
        public readonly Shapes Shapes = new Shapes();

        internal _Slide(PpSlideLayout layout)
        {
            Layout = layout;
        }
    }

    public class Shapes
    {
        internal readonly List<Picture> list = new List<Picture>();

        internal void Add(Picture picture)
        {
            list.Add(picture);
        }

        /// <summary>
        /// LinkToFile and SaveWithDocument are ignored and the picture's bytes are always kept,
        /// where PowerPoint can link to the file instead of embedding it.
        /// </summary>
        public Picture AddPicture(string FileName, MsoTriState LinkToFile, MsoTriState SaveWithDocument, float Left, float Top, float Width, float Height)
        {
            Picture picture = new Picture(File.ReadAllBytes(FileName), Left, Top, Width, Height);
            list.Add(picture);
            return picture;
        }
    }

    public class Picture
    {
        public readonly byte[] Data;
        public readonly float Left, Top, Width, Height;

        internal Picture(byte[] data, float left, float top, float width, float height)
        {
            Data = data;
            Left = left;
            Top = top;
            Width = width;
            Height = height;
        }
    }
}
