/*
 * Lets the user add, select, edit and remove the chart's annotations. Each kind button adds an
 * annotation named by Utility.getUniqueName (Arrow1, Callout1, ...) in the middle of the chart;
 * the free draw button instead lets the user drag a line on the chart and adds it as a polyline.
 * After every change updateList refills the list with the annotation names and selects the last
 * one, which points the grid at it.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Dundas.Charting.WinControl;

namespace RennoRio
{
    public partial class AnnotationControl : UserControl
    {
        private Chart chart1;
        /// <summary>
        /// The free-draw points in percent of the chart, from the press until the release.
        /// </summary>
        private List<PointF> drawn;

        public AnnotationControl(Chart chart)
        {
            InitializeComponent();
            chart1 = chart;
        }

        private void AnnotationControl_Load(object sender, EventArgs e)
        {
            grid.HiddenProperties = new string[] { "Name", "Tag", "AnchorDataPoint" };
            updateList();
        }

        private void updateList()
        {
            string[] names = new string[chart1.Annotations.Count];
            for (int i = 0; i < names.Length; i++)
            {
                names[i] = chart1.Annotations[i].Name;
            }
            selectedAnnotation.DataSource = names;
            selectedAnnotation.Enabled = names.Length > 0;
            removeButton.Enabled = names.Length > 0;
            grid.Visible = names.Length > 0;
            tipText.Visible = names.Length == 0;
            selectedAnnotation.SelectedIndex = names.Length - 1;
        }

        private void selectedAnnotation_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (selectedAnnotation.SelectedIndex >= 0)
                grid.SelectedObject = chart1.Annotations[selectedAnnotation.Text];
        }

        private void add(Annotation annotation, string kind, float x, float y, float width, float height)
        {
            annotation.Name = new Utility().getUniqueName(kind, chart1);
            annotation.X = x;
            annotation.Y = y;
            annotation.Width = width;
            annotation.Height = height;
            chart1.Annotations.Add(annotation);
            chart1.Invalidate();
            updateList();
        }

        private void arrowButton_Click(object sender, EventArgs e)
        {
            add(new ArrowAnnotation(), "Arrow", 35, 35, 30, 30);
        }

        private void calloutButton_Click(object sender, EventArgs e)
        {
            add(new CalloutAnnotation(), "Callout", 35, 35, 30, 15);
        }

        private void ellipseButton_Click(object sender, EventArgs e)
        {
            add(new EllipseAnnotation(), "Ellipse", 35, 35, 30, 30);
        }

        private void lineButton_Click(object sender, EventArgs e)
        {
            add(new LineAnnotation(), "Line", 35, 35, 30, 30);
        }

        private void freedrawButton_Click(object sender, EventArgs e)
        {
            chart1.Cursor = Cursors.Cross;
            chart1.MouseDown += new MouseEventHandler(chart1_MouseDown);
            chart1.MouseMove += new MouseEventHandler(chart1_MouseMove);
            chart1.MouseUp += new MouseEventHandler(chart1_MouseUp);
        }

        private void chart1_MouseDown(object sender, MouseEventArgs e)
        {
            drawn = new List<PointF>();
            chart1_MouseMove(sender, e);
        }

        private void chart1_MouseMove(object sender, MouseEventArgs e)
        {
            if (drawn != null)
                drawn.Add(new PointF(e.X * 100f / chart1.Width, e.Y * 100f / chart1.Height));
        }

        /// <summary>
        /// The drawn points become a polyline whose box bounds them; its points are kept as
        /// offsets from the box's top left corner, so moving the box moves the drawing.
        /// </summary>
        private void chart1_MouseUp(object sender, MouseEventArgs e)
        {
            // A release whose press was not on the chart draws nothing yet.
            if (drawn == null)
                return;
            chart1.MouseDown -= new MouseEventHandler(chart1_MouseDown);
            chart1.MouseMove -= new MouseEventHandler(chart1_MouseMove);
            chart1.MouseUp -= new MouseEventHandler(chart1_MouseUp);
            chart1.Cursor = Cursors.Default;

            // The press added the first point, so the box starts there.
            float left = drawn[0].X, top = drawn[0].Y, right = left, bottom = top;
            foreach (PointF p in drawn)
            {
                left = Math.Min(left, p.X);
                top = Math.Min(top, p.Y);
                right = Math.Max(right, p.X);
                bottom = Math.Max(bottom, p.Y);
            }
            PolylineAnnotation line = new PolylineAnnotation();
            line.Points = new PointF[drawn.Count];
            for (int i = 0; i < drawn.Count; i++)
            {
                line.Points[i] = new PointF(drawn[i].X - left, drawn[i].Y - top);
            }
            drawn = null;
            add(line, "Freedraw", left, top, right - left, bottom - top);
        }

        private void removeButton_Click(object sender, EventArgs e)
        {
            chart1.Annotations.Remove(chart1.Annotations[selectedAnnotation.Text]);
            chart1.Invalidate();
            updateList();
        }

        private void grid_PropertyValueChanged(object s, PropertyValueChangedEventArgs e)
        {
            chart1.Invalidate();
        }
    }
}
