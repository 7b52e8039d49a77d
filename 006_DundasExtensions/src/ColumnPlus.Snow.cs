/*
 * Renders one data point of a custom column series as a column body with a snow cap. Both shapes
 * are described as Bezier outlines in a fixed design space, roughly 42 units wide and 289 tall,
 * and each outline is stretched onto the point's rectangle. The body outline is filled first with
 * a vertical gradient. A second path holds the same outer outline plus an inner outline that runs
 * the other way; it is filled with the snow colour and then stroked with the border colour. The
 * look depends on painting order, since each layer covers the one before it. The method reads only
 * its arguments, and it creates and releases its brushes, pen and matrix within the one call.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.Windows.Forms;
using System.Xml.XPath;
using Dundas.Charting.WinControl;
using Dundas.Charting.WinControl.ChartTypes;

namespace Dundas.Extensions
{
    public partial class ColumnPlus : IChartType
    {
        /// <summary>
        /// Draws a data point as a snow-covered column shape scaled into the given rectangle.
        /// </summary>
        private void Snow(ChartGraphics graph, RectangleF rect, Series ser, int pointNum, Chart chartObj)
        {
            // Precondition: pointNum must index an existing point of ser, because every colour is
            // read through ser.Points[pointNum]. The column is stretched to fill rect exactly,
            // whatever its aspect ratio, in the same coordinates that graph paints in.
            GraphicsPath gpSnowMan = new System.Drawing.Drawing2D.GraphicsPath(System.Drawing.Drawing2D.FillMode.Alternate);
            // Setting FillMode here replaces the Alternate mode passed to the constructor, so the
            // body path is filled by the nonzero winding rule.
            gpSnowMan.FillMode = FillMode.Winding;
            // These working objects are declared up front and assigned as each layer is built;
            // bounds and matrix are reused for both paths.
            RectangleF bounds;
            Matrix matrix;
            LinearGradientBrush linearGradientBrush;
            Color colorA;
            SolidBrush solidBrush;
            Color colorB;
            Pen pen;
            // Each curve added after StartFigure begins where the previous one ended, so they join
            // into one continuous outline.
            gpSnowMan.StartFigure();
            // Outer silhouette in design units, with y growing downward: up the right side from
            // about y 260 to the top near y 1, left along the top, down the left side, and back
            // along the bottom near y 289. The snow path repeats this outline, so the two copies
            // must stay identical when either is edited.
            gpSnowMan.AddBezier(
            new PointF(41.596f, 260.532f),
            new PointF(39.8986f, 257.345f),
            new PointF(41.828f, 248.117f),
            new PointF(41.8227f, 244.467f));
            gpSnowMan.AddBezier(
            new PointF(41.8227f, 244.467f),
            new PointF(41.8093f, 235.607f),
            new PointF(41.9266f, 226.741f),
            new PointF(41.5653f, 217.885f));
            gpSnowMan.AddBezier(
            new PointF(41.5653f, 217.885f),
            new PointF(41.5306f, 215.975f),
            new PointF(41.128f, 197.915f),
            new PointF(41.56f, 197.723f));
            gpSnowMan.AddBezier(
            new PointF(41.56f, 197.723f),
            new PointF(43.672f, 196.784f),
            new PointF(41.236f, 171.556f),
            new PointF(41.2266f, 169.2f));
            gpSnowMan.AddBezier(
            new PointF(41.2266f, 169.2f),
            new PointF(41.1947f, 160.865f),
            new PointF(40.048f, 150.541f),
            new PointF(40.852f, 142.085f));
            gpSnowMan.AddBezier(
            new PointF(40.852f, 142.085f),
            new PointF(41.0693f, 142.304f),
            new PointF(42.2213f, 110.024f),
            new PointF(40.6813f, 93.5853f));
            gpSnowMan.AddBezier(
            new PointF(40.6813f, 93.5853f),
            new PointF(41.3053f, 87.1107f),
            new PointF(40.3907f, 80.8813f),
            new PointF(40.7893f, 74.4533f));
            gpSnowMan.AddBezier(
            new PointF(40.7893f, 74.4533f),
            new PointF(41.1667f, 68.3667f),
            new PointF(39.976f, 60.7227f),
            new PointF(41.1173f, 54.8427f));
            gpSnowMan.AddBezier(
            new PointF(41.1173f, 54.8427f),
            new PointF(40.7613f, 52.172f),
            new PointF(40.3147f, 14.9413f),
            new PointF(40.624f, 14.9773f));
            gpSnowMan.AddBezier(
            new PointF(40.624f, 14.9773f),
            new PointF(42.58f, 1.70401f),
            new PointF(39.3267f, 1.12268f),
            new PointF(34.7293f, 0.942657f));
            gpSnowMan.AddBezier(
            new PointF(34.7293f, 0.942657f),
            new PointF(30.0186f, 0.680023f),
            new PointF(14.8133f, 1.56934f),
            new PointF(13.556f, 1.57333f));
            // Two straight segments form the top edge and a small bevel at the upper-left corner:
            // from x 13.556 across to x 2 at y 1.57333, then down to (0.666667, 3.35068).
            gpSnowMan.AddLine(
            new PointF(13.556f, 1.57333f),
            new PointF(2f, 1.57333f));
            gpSnowMan.AddLine(
            new PointF(2f, 1.57333f),
            new PointF(0.666667f, 3.35068f));
            gpSnowMan.AddBezier(
            new PointF(0.666667f, 3.35068f),
            new PointF(0.666667f, 3.35068f),
            new PointF(1.14266f, 7.12668f),
            new PointF(0.975993f, 8.79333f));
            gpSnowMan.AddBezier(
            new PointF(0.975993f, 8.79333f),
            new PointF(0.809326f, 10.46f),
            new PointF(1.52799f, 11.2973f),
            new PointF(1.84399f, 14.2853f));
            gpSnowMan.AddBezier(
            new PointF(1.84399f, 14.2853f),
            new PointF(2.20801f, 17.7387f),
            new PointF(2.89201f, 29.0707f),
            new PointF(2.44531f, 34.9067f));
            gpSnowMan.AddBezier(
            new PointF(2.44531f, 34.9067f),
            new PointF(1.98531f, 40.912f),
            new PointF(0.966675f, 62.1893f),
            new PointF(0.966675f, 62.1893f));
            gpSnowMan.AddBezier(
            new PointF(0.966675f, 62.1893f),
            new PointF(1.06531f, 76.432f),
            new PointF(1.25464f, 90.6747f),
            new PointF(1.53866f, 104.913f));
            gpSnowMan.AddBezier(
            new PointF(1.53866f, 104.913f),
            new PointF(1.62797f, 109.38f),
            new PointF(0.693319f, 115.404f),
            new PointF(1.00264f, 119.205f));
            gpSnowMan.AddBezier(
            new PointF(1.00264f, 119.205f),
            new PointF(1.00533f, 119.811f),
            new PointF(1.97599f, 122.7f),
            new PointF(2.07332f, 121.201f));
            gpSnowMan.AddBezier(
            new PointF(2.07332f, 121.201f),
            new PointF(2.08f, 148.2f),
            new PointF(1.89864f, 174.323f),
            new PointF(1.9093f, 201.913f));
            gpSnowMan.AddBezier(
            new PointF(1.9093f, 201.913f),
            new PointF(1.91467f, 220.12f),
            new PointF(2.12533f, 238.315f),
            new PointF(2.36397f, 256.519f));
            gpSnowMan.AddBezier(
            new PointF(2.36397f, 256.519f),
            new PointF(2.48665f, 265.873f),
            new PointF(2.10799f, 287.747f),
            new PointF(2.44531f, 287.389f));
            // The bottom edge starts here at the lower-left corner and runs right to about x 40.6,
            // with the outline's lowest curves near y 289.
            gpSnowMan.AddBezier(
            new PointF(2.44531f, 287.389f),
            new PointF(2.64266f, 287.512f),
            new PointF(5.23466f, 289.191f),
            new PointF(5.5013f, 289.459f));
            gpSnowMan.AddBezier(
            new PointF(5.5013f, 289.459f),
            new PointF(8.80664f, 287.34f),
            new PointF(14.3147f, 289.573f),
            new PointF(18.432f, 289.467f));
            gpSnowMan.AddBezier(
            new PointF(18.432f, 289.467f),
            new PointF(23.9853f, 289.323f),
            new PointF(33.8826f, 287.633f),
            new PointF(38.6213f, 289.457f));
            gpSnowMan.AddBezier(
            new PointF(38.6213f, 289.457f),
            new PointF(39.3267f, 288.751f),
            new PointF(39.9173f, 289.339f),
            new PointF(40.6373f, 289.039f));
            // From the bottom-right corner the outline climbs back up the right side towards its
            // start point.
            gpSnowMan.AddBezier(
            new PointF(40.6373f, 289.039f),
            new PointF(42.7107f, 288.176f),
            new PointF(40.8013f, 282.324f),
            new PointF(41.192f, 280.315f));
            gpSnowMan.AddBezier(
            new PointF(41.192f, 280.315f),
            new PointF(43.0186f, 281.707f),
            new PointF(41.536f, 276.604f),
            new PointF(41.5213f, 274.212f));
            gpSnowMan.AddBezier(
            new PointF(41.5213f, 274.212f),
            new PointF(41.492f, 269.789f),
            new PointF(42.3147f, 264.911f),
            new PointF(41.596f, 260.532f));
            // The last curve already ends at the start point (41.596, 260.532), so closing the
            // figure adds a segment of zero length and marks the outline as closed.
            gpSnowMan.CloseFigure();
            // GetBounds gives the outline's box in design units, which becomes the source
            // rectangle of the mapping.
            bounds = gpSnowMan.GetBounds();
            // The three points say where the box's upper-left, upper-right and lower-left corners
            // must land, so the matrix scales and shifts the box onto rect independently on each
            // axis. Example: for rect at (100, 50) sized 21 by 145, both scale factors come out
            // near 0.5. The box's top-left corner goes to (100, 50), and a point halfway down the
            // outline lands near y 122.5. Changing the order of the points would mirror or skew
            // the column.
            matrix = new Matrix(bounds, new PointF[] { new PointF(rect.X, rect.Y), new PointF(rect.X + rect.Width, rect.Y), new PointF(rect.X, rect.Y + rect.Height) });
            // Transform rewrites the path's own coordinates, so from here on the path is in
            // graph's drawing space.
            gpSnowMan.Transform(matrix);
            // The matrix is no longer needed once its effect has been applied to the path.
            matrix.Dispose();
            // The gradient rectangle is the transformed bounds, so the colour ramp spans exactly
            // the drawn column. At 90 degrees it runs top to bottom, from the point's colour to
            // the colour Saturate returns for it with 30. A rect with zero width or height yields
            // a zero-sized rectangle here, which the LinearGradientBrush constructor rejects with
            // an exception.
            linearGradientBrush = new LinearGradientBrush(gpSnowMan.GetBounds(), ser.Points[pointNum].Color, Saturate(ser.Points[pointNum].Color, 30), 90f);
            // The body is painted first so that the snow layer painted next covers its top and
            // edges.
            graph.FillPath(linearGradientBrush, gpSnowMan);
            // A fresh path holds the snow layer, and the body outline is added to it again further
            // down instead of being reused.
            gpSnowMan.Dispose();
            gpSnowMan = new GraphicsPath();
            // Nonzero winding is what cuts the body out of the snow path. The outer outline runs
            // up the right side and down the left, while the large inner outline runs down the
            // right side and up the left. Inside the inner outline the two windings cancel to
            // zero, so that area stays unfilled. What remains is the band between them: thick at
            // the top, where the inner outline dips to about y 30 to 62, and thin along the sides
            // and bottom. Giving both outlines the same direction would fill the whole column.
            gpSnowMan.FillMode = FillMode.Winding;
            gpSnowMan.StartFigure();
            // A tiny closed figure under one unit long, in the band between the inner and outer
            // bottoms near y 287. All its points fall inside the outer outline, so it leaves the
            // path's bounds unchanged.
            gpSnowMan.AddBezier(
            new PointF(17.052f, 287.101f),
            new PointF(17.3173f, 287.129f),
            new PointF(17.5853f, 287.151f),
            new PointF(17.8493f, 287.187f));
            gpSnowMan.AddBezier(
            new PointF(17.8493f, 287.187f),
            new PointF(17.612f, 287.069f),
            new PointF(17.328f, 287.065f),
            new PointF(17.052f, 287.101f));
            gpSnowMan.CloseFigure();
            gpSnowMan.StartFigure();
            // Inner outline, the edge between body and snow. It starts on the right side near y
            // 206, runs down to the bottom near y 287, goes left to about x 5, climbs the left
            // side, and then crosses back along the top on a wavy line.
            gpSnowMan.AddBezier(
            new PointF(38.664f, 206.215f),
            new PointF(38.5946f, 207.947f),
            new PointF(38.8573f, 216.632f),
            new PointF(38.5053f, 214.484f));
            gpSnowMan.AddBezier(
            new PointF(38.5053f, 214.484f),
            new PointF(38.336f, 216.036f),
            new PointF(39.1346f, 216.939f),
            new PointF(38.784f, 218.704f));
            gpSnowMan.AddBezier(
            new PointF(38.784f, 218.704f),
            new PointF(37.7546f, 214.933f),
            new PointF(38.98f, 223.692f),
            new PointF(39.26f, 222.887f));
            gpSnowMan.AddBezier(
            new PointF(39.26f, 222.887f),
            new PointF(39.2587f, 222.853f),
            new PointF(38.904f, 226.589f),
            new PointF(39.148f, 224.74f));
            gpSnowMan.AddBezier(
            new PointF(39.148f, 224.74f),
            new PointF(40.0333f, 230.22f),
            new PointF(38.804f, 243.271f),
            new PointF(38.8573f, 242.683f));
            gpSnowMan.AddBezier(
            new PointF(38.8573f, 242.683f),
            new PointF(35.5173f, 246.193f),
            new PointF(38.9266f, 262.996f),
            new PointF(39.12f, 262.789f));
            gpSnowMan.AddBezier(
            new PointF(39.12f, 262.789f),
            new PointF(39.1773f, 262.361f),
            new PointF(39.2467f, 269.201f),
            new PointF(39.1093f, 269.007f));
            gpSnowMan.AddBezier(
            new PointF(39.1093f, 269.007f),
            new PointF(38.9453f, 268.493f),
            new PointF(39.1373f, 273.248f),
            new PointF(39.4266f, 275.591f));
            gpSnowMan.AddBezier(
            new PointF(39.4266f, 275.591f),
            new PointF(39.1866f, 276.913f),
            new PointF(38.9547f, 283.128f),
            new PointF(38.612f, 281.105f));
            gpSnowMan.AddBezier(
            new PointF(38.612f, 281.105f),
            new PointF(38.38f, 284.105f),
            new PointF(40.6773f, 287.249f),
            new PointF(36.652f, 286.809f));
            gpSnowMan.AddBezier(
            new PointF(36.652f, 286.809f),
            new PointF(34.4547f, 287.752f),
            new PointF(30.7707f, 287.083f),
            new PointF(30.008f, 287.036f));
            gpSnowMan.AddBezier(
            new PointF(30.008f, 287.036f),
            new PointF(27.8066f, 286.904f),
            new PointF(21.9293f, 287.207f),
            new PointF(21.776f, 287.187f));
            gpSnowMan.AddBezier(
            new PointF(21.776f, 287.187f),
            new PointF(19.1253f, 286.645f),
            new PointF(18.1053f, 287.547f),
            new PointF(16.0373f, 287.565f));
            gpSnowMan.AddBezier(
            new PointF(16.0373f, 287.565f),
            new PointF(16.2053f, 287.345f),
            new PointF(16.62f, 287.159f),
            new PointF(17.052f, 287.101f));
            gpSnowMan.AddBezier(
            new PointF(17.052f, 287.101f),
            new PointF(13.4506f, 286.723f),
            new PointF(9.67598f, 287.047f),
            new PointF(5.08797f, 287.187f));
            gpSnowMan.AddBezier(
            new PointF(5.08797f, 287.187f),
            new PointF(4.42399f, 286.532f),
            new PointF(5.17997f, 280.927f),
            new PointF(5.20667f, 281.203f));
            gpSnowMan.AddBezier(
            new PointF(5.20667f, 281.203f),
            new PointF(6.52132f, 274.117f),
            new PointF(6.804f, 265.179f),
            new PointF(4.76131f, 259.849f));
            gpSnowMan.AddBezier(
            new PointF(4.76131f, 259.849f),
            new PointF(4.80131f, 259.553f),
            new PointF(4.35734f, 254.885f),
            new PointF(4.56531f, 255.097f));
            gpSnowMan.AddBezier(
            new PointF(4.56531f, 255.097f),
            new PointF(7.54f, 252.827f),
            new PointF(3.54399f, 232.501f),
            new PointF(3.49467f, 232.905f));
            gpSnowMan.AddBezier(
            new PointF(3.49467f, 232.905f),
            new PointF(3.61466f, 232.387f),
            new PointF(3.73466f, 231.869f),
            new PointF(3.856f, 231.351f));
            gpSnowMan.AddBezier(
            new PointF(3.856f, 231.351f),
            new PointF(3.92131f, 234.073f),
            new PointF(4.24931f, 201.069f),
            new PointF(4.22131f, 201.38f));
            gpSnowMan.AddBezier(
            new PointF(4.22131f, 201.38f),
            new PointF(4.356f, 199.675f),
            new PointF(4.012f, 198.245f),
            new PointF(4.10933f, 198.487f));
            gpSnowMan.AddBezier(
            new PointF(4.10933f, 198.487f),
            new PointF(3.02401f, 191.125f),
            new PointF(4.32133f, 188.303f),
            new PointF(3.9613f, 180.543f));
            gpSnowMan.AddBezier(
            new PointF(3.9613f, 180.543f),
            new PointF(3.62797f, 173.395f),
            new PointF(4.34932f, 165.955f),
            new PointF(4.25997f, 158.708f));
            gpSnowMan.AddBezier(
            new PointF(4.25997f, 158.708f),
            new PointF(4.20801f, 154.392f),
            new PointF(4.63066f, 147.097f),
            new PointF(4.65466f, 147.032f));
            gpSnowMan.AddBezier(
            new PointF(4.65466f, 147.032f),
            new PointF(5.60132f, 146.893f),
            new PointF(3.75997f, 96.0053f),
            new PointF(3.82397f, 96.1373f));
            gpSnowMan.AddBezier(
            new PointF(3.82397f, 96.1373f),
            new PointF(3.69198f, 95.0733f),
            new PointF(2.804f, 77.1853f),
            new PointF(3.44267f, 77.12f));
            gpSnowMan.AddBezier(
            new PointF(3.44267f, 77.12f),
            new PointF(4f, 64.4866f),
            new PointF(2.82267f, 49.9947f),
            new PointF(3.83065f, 35.876f));
            gpSnowMan.AddBezier(
            new PointF(3.83065f, 35.876f),
            new PointF(4.18266f, 30.948f),
            new PointF(3.04134f, 20.2867f),
            new PointF(3.72534f, 15.3694f));
            // Here the inner outline turns along the top. These curves swing between about y 30
            // and y 62 and give the lower edge of the snow its uneven shape. The snow cap is the
            // filled area between this line and the outer top near y 1.
            gpSnowMan.AddBezier(
            new PointF(3.72534f, 15.3694f),
            new PointF(11.06f, 16.1947f),
            new PointF(4.92f, 44.32f),
            new PointF(7.83464f, 49.916f));
            gpSnowMan.AddBezier(
            new PointF(7.83464f, 49.916f),
            new PointF(8.86397f, 47.4454f),
            new PointF(19.1427f, 20.2907f),
            new PointF(16.5173f, 36.0467f));
            gpSnowMan.AddBezier(
            new PointF(16.5173f, 36.0467f),
            new PointF(14.652f, 47.2307f),
            new PointF(19.8947f, 30.3493f),
            new PointF(20.308f, 30.112f));
            gpSnowMan.AddBezier(
            new PointF(20.308f, 30.112f),
            new PointF(27.2627f, 26.1387f),
            new PointF(15.8706f, 50.6827f),
            new PointF(20.08f, 50.5867f));
            gpSnowMan.AddBezier(
            new PointF(20.08f, 50.5867f),
            new PointF(29.8387f, 34.1306f),
            new PointF(21.1333f, 61.9707f),
            new PointF(22.9506f, 61.9707f));
            gpSnowMan.AddBezier(
            new PointF(22.9506f, 61.9707f),
            new PointF(24.2893f, 62.0667f),
            new PointF(29.5133f, 42.8493f),
            new PointF(30.6986f, 41.0187f));
            gpSnowMan.AddBezier(
            new PointF(30.6986f, 41.0187f),
            new PointF(34.0467f, 35.8533f),
            new PointF(27.6053f, 48.648f),
            new PointF(31.56f, 49.4387f));
            gpSnowMan.AddBezier(
            new PointF(31.56f, 49.4387f),
            new PointF(32.4213f, 49.6107f),
            new PointF(35.2227f, 38.7747f),
            new PointF(38.216f, 42.832f));
            gpSnowMan.AddBezier(
            new PointF(38.216f, 42.832f),
            new PointF(38.0107f, 44.8587f),
            new PointF(38.1613f, 48.072f),
            new PointF(37.992f, 47.4813f));
            gpSnowMan.AddBezier(
            new PointF(37.992f, 47.4813f),
            new PointF(38.432f, 48.7894f),
            new PointF(38.6453f, 50.8267f),
            new PointF(38.6013f, 50.3747f));
            gpSnowMan.AddBezier(
            new PointF(38.6013f, 50.3747f),
            new PointF(39.1507f, 49.9947f),
            new PointF(39.4213f, 62.772f),
            new PointF(39.4013f, 62.836f));
            gpSnowMan.AddBezier(
            new PointF(39.4013f, 62.836f),
            new PointF(39.2213f, 61.7053f),
            new PointF(37.7693f, 78.008f),
            new PointF(38.092f, 80.0387f));
            gpSnowMan.AddBezier(
            new PointF(38.092f, 80.0387f),
            new PointF(37.9947f, 79.444f),
            new PointF(38.016f, 84.596f),
            new PointF(38.1253f, 85.0587f));
            gpSnowMan.AddBezier(
            new PointF(38.1253f, 85.0587f),
            new PointF(38.8747f, 88.2133f),
            new PointF(38.92f, 100.356f),
            new PointF(38.2853f, 100.075f));
            gpSnowMan.AddBezier(
            new PointF(38.2853f, 100.075f),
            new PointF(38.1387f, 99.6133f),
            new PointF(38.412f, 106.901f),
            new PointF(38.596f, 105.383f));
            gpSnowMan.AddBezier(
            new PointF(38.596f, 105.383f),
            new PointF(38.7453f, 106.796f),
            new PointF(38.9906f, 136.443f),
            new PointF(38.0453f, 146.555f));
            gpSnowMan.AddBezier(
            new PointF(38.0453f, 146.555f),
            new PointF(37.4253f, 152.675f),
            new PointF(38.3493f, 169.188f),
            new PointF(38.8986f, 169.016f));
            gpSnowMan.AddBezier(
            new PointF(38.8986f, 169.016f),
            new PointF(37.9733f, 168.348f),
            new PointF(40.2f, 196.415f),
            new PointF(39.292f, 197.979f));
            gpSnowMan.AddBezier(
            new PointF(39.292f, 197.979f),
            new PointF(37.9693f, 200.248f),
            new PointF(38.6147f, 204.123f),
            new PointF(38.664f, 206.215f));
            gpSnowMan.CloseFigure();
            gpSnowMan.StartFigure();
            // A second sliver near y 288, again inside the outer outline, so it does not affect
            // the bounds.
            gpSnowMan.AddBezier(
            new PointF(13.7266f, 288.1f),
            new PointF(13.9867f, 288.084f),
            new PointF(14.3013f, 288.065f),
            new PointF(14.6427f, 288.043f));
            gpSnowMan.AddBezier(
            new PointF(14.6427f, 288.043f),
            new PointF(14.2973f, 288.089f),
            new PointF(13.968f, 288.119f),
            new PointF(13.7266f, 288.1f));
            gpSnowMan.CloseFigure();
            gpSnowMan.StartFigure();
            // Exact copy of the body outline. Besides closing off the snow band, it makes this
            // path's bounds match the body path's bounds, because every other figure lies inside
            // it. Without it, the inner outline alone would be stretched to fill rect and the snow
            // would not line up with the body.
            gpSnowMan.AddBezier(
            new PointF(41.596f, 260.532f),
            new PointF(39.8986f, 257.345f),
            new PointF(41.828f, 248.117f),
            new PointF(41.8227f, 244.467f));
            gpSnowMan.AddBezier(
            new PointF(41.8227f, 244.467f),
            new PointF(41.8093f, 235.607f),
            new PointF(41.9266f, 226.741f),
            new PointF(41.5653f, 217.885f));
            gpSnowMan.AddBezier(
            new PointF(41.5653f, 217.885f),
            new PointF(41.5306f, 215.975f),
            new PointF(41.128f, 197.915f),
            new PointF(41.56f, 197.723f));
            gpSnowMan.AddBezier(
            new PointF(41.56f, 197.723f),
            new PointF(43.672f, 196.784f),
            new PointF(41.236f, 171.556f),
            new PointF(41.2266f, 169.2f));
            gpSnowMan.AddBezier(
            new PointF(41.2266f, 169.2f),
            new PointF(41.1947f, 160.865f),
            new PointF(40.048f, 150.541f),
            new PointF(40.852f, 142.085f));
            gpSnowMan.AddBezier(
            new PointF(40.852f, 142.085f),
            new PointF(41.0693f, 142.304f),
            new PointF(42.2213f, 110.024f),
            new PointF(40.6813f, 93.5853f));
            gpSnowMan.AddBezier(
            new PointF(40.6813f, 93.5853f),
            new PointF(41.3053f, 87.1107f),
            new PointF(40.3907f, 80.8813f),
            new PointF(40.7893f, 74.4533f));
            gpSnowMan.AddBezier(
            new PointF(40.7893f, 74.4533f),
            new PointF(41.1667f, 68.3667f),
            new PointF(39.976f, 60.7227f),
            new PointF(41.1173f, 54.8427f));
            gpSnowMan.AddBezier(
            new PointF(41.1173f, 54.8427f),
            new PointF(40.7613f, 52.172f),
            new PointF(40.3147f, 14.9413f),
            new PointF(40.624f, 14.9773f));
            gpSnowMan.AddBezier(
            new PointF(40.624f, 14.9773f),
            new PointF(42.58f, 1.70401f),
            new PointF(39.3267f, 1.12268f),
            new PointF(34.7293f, 0.942657f));
            gpSnowMan.AddBezier(
            new PointF(34.7293f, 0.942657f),
            new PointF(30.0186f, 0.680023f),
            new PointF(14.8133f, 1.56934f),
            new PointF(13.556f, 1.57333f));
            gpSnowMan.AddLine(
            new PointF(13.556f, 1.57333f),
            new PointF(2f, 1.57333f));
            gpSnowMan.AddLine(
            new PointF(2f, 1.57333f),
            new PointF(0.666667f, 3.35068f));
            gpSnowMan.AddBezier(
            new PointF(0.666667f, 3.35068f),
            new PointF(0.666667f, 3.35068f),
            new PointF(1.14266f, 7.12668f),
            new PointF(0.975993f, 8.79333f));
            gpSnowMan.AddBezier(
            new PointF(0.975993f, 8.79333f),
            new PointF(0.809326f, 10.46f),
            new PointF(1.52799f, 11.2973f),
            new PointF(1.84399f, 14.2853f));
            gpSnowMan.AddBezier(
            new PointF(1.84399f, 14.2853f),
            new PointF(2.20801f, 17.7387f),
            new PointF(2.89201f, 29.0707f),
            new PointF(2.44531f, 34.9067f));
            gpSnowMan.AddBezier(
            new PointF(2.44531f, 34.9067f),
            new PointF(1.98531f, 40.912f),
            new PointF(0.966675f, 62.1893f),
            new PointF(0.966675f, 62.1893f));
            gpSnowMan.AddBezier(
            new PointF(0.966675f, 62.1893f),
            new PointF(1.06531f, 76.432f),
            new PointF(1.25464f, 90.6747f),
            new PointF(1.53866f, 104.913f));
            gpSnowMan.AddBezier(
            new PointF(1.53866f, 104.913f),
            new PointF(1.62797f, 109.38f),
            new PointF(0.693319f, 115.404f),
            new PointF(1.00264f, 119.205f));
            gpSnowMan.AddBezier(
            new PointF(1.00264f, 119.205f),
            new PointF(1.00533f, 119.811f),
            new PointF(1.97599f, 122.7f),
            new PointF(2.07332f, 121.201f));
            gpSnowMan.AddBezier(
            new PointF(2.07332f, 121.201f),
            new PointF(2.08f, 148.2f),
            new PointF(1.89864f, 174.323f),
            new PointF(1.9093f, 201.913f));
            gpSnowMan.AddBezier(
            new PointF(1.9093f, 201.913f),
            new PointF(1.91467f, 220.12f),
            new PointF(2.12533f, 238.315f),
            new PointF(2.36397f, 256.519f));
            gpSnowMan.AddBezier(
            new PointF(2.36397f, 256.519f),
            new PointF(2.48665f, 265.873f),
            new PointF(2.10799f, 287.747f),
            new PointF(2.44531f, 287.389f));
            gpSnowMan.AddBezier(
            new PointF(2.44531f, 287.389f),
            new PointF(2.64266f, 287.512f),
            new PointF(5.23466f, 289.191f),
            new PointF(5.5013f, 289.459f));
            gpSnowMan.AddBezier(
            new PointF(5.5013f, 289.459f),
            new PointF(8.80664f, 287.34f),
            new PointF(14.3147f, 289.573f),
            new PointF(18.432f, 289.467f));
            gpSnowMan.AddBezier(
            new PointF(18.432f, 289.467f),
            new PointF(23.9853f, 289.323f),
            new PointF(33.8826f, 287.633f),
            new PointF(38.6213f, 289.457f));
            gpSnowMan.AddBezier(
            new PointF(38.6213f, 289.457f),
            new PointF(39.3267f, 288.751f),
            new PointF(39.9173f, 289.339f),
            new PointF(40.6373f, 289.039f));
            gpSnowMan.AddBezier(
            new PointF(40.6373f, 289.039f),
            new PointF(42.7107f, 288.176f),
            new PointF(40.8013f, 282.324f),
            new PointF(41.192f, 280.315f));
            gpSnowMan.AddBezier(
            new PointF(41.192f, 280.315f),
            new PointF(43.0186f, 281.707f),
            new PointF(41.536f, 276.604f),
            new PointF(41.5213f, 274.212f));
            gpSnowMan.AddBezier(
            new PointF(41.5213f, 274.212f),
            new PointF(41.492f, 269.789f),
            new PointF(42.3147f, 264.911f),
            new PointF(41.596f, 260.532f));
            gpSnowMan.CloseFigure();
            gpSnowMan.StartFigure();
            // A sliver on the right side near y 55, starting at a point of the outer outline; its
            // points stay within the outer outline's box.
            gpSnowMan.AddBezier(
            new PointF(41.1173f, 54.8427f),
            new PointF(41.1267f, 54.9067f),
            new PointF(41.1387f, 54.96f),
            new PointF(41.1427f, 55.036f));
            gpSnowMan.AddBezier(
            new PointF(41.1427f, 55.036f),
            new PointF(41.264f, 54.5707f),
            new PointF(41.2213f, 54.5827f),
            new PointF(41.1173f, 54.8427f));
            gpSnowMan.CloseFigure();
            // These bounds equal those of the body path, so the same mapping onto rect places the
            // snow exactly over the body drawn before.
            bounds = gpSnowMan.GetBounds();
            matrix = new Matrix(bounds, new PointF[] { new PointF(rect.X, rect.Y), new PointF(rect.X + rect.Width, rect.Y), new PointF(rect.X, rect.Y + rect.Height) });
            gpSnowMan.Transform(matrix);
            matrix.Dispose();
            // The snow colour comes from the point's gradient end colour; only an unset colour,
            // equal to Color.Empty, falls back to white. A colour that is merely fully transparent
            // is not equal to Color.Empty, so it is kept, and the snow then does not show.
            colorA = ser.Points[pointNum].BackGradientEndColor;
            if (ser.Points[pointNum].BackGradientEndColor == Color.Empty)
            {
                colorA = Color.White;
            }
            // Filling the snow path paints the cap and the thin rim along the sides and bottom
            // over the body. The body stays visible through the area cancelled by the inner
            // outline.
            solidBrush = new SolidBrush(colorA);
            graph.FillPath(solidBrush, gpSnowMan);


            // With no border colour set, Transparent is used, so the outline is still drawn but
            // leaves no visible mark.
            colorB = ser.Points[pointNum].BorderColor;
            if (ser.Points[pointNum].BorderColor == Color.Empty)
            {
                colorB = Color.Transparent;
            }
            // A pen made from a colour alone is one unit wide.
            pen = new Pen(colorB);
            // The border traces every figure of the snow path: the outer silhouette, the inner
            // snow line and the small slivers. It is drawn last, so it sits above both fills.
            graph.DrawPath(pen, gpSnowMan);

            // The brushes and pen wrap graphics handles and are released here, after the last
            // drawing call that uses them.
            linearGradientBrush.Dispose();
            solidBrush.Dispose();
            pen.Dispose();
            gpSnowMan.Dispose();
        }
    }
}
