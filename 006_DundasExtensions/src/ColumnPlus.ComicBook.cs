/*
 * Paints one data point as a sketched column by building two fixed shapes in their own drawing
 * space, stretching each onto rect, and filling them in turn: a shaded backing shape first, then
 * the sketched outline over it. The outline is one long closed chain of Bezier curves filled with
 * the nonzero winding rule. The backing shape is a simple open polyline that the fill closes. Each
 * shape is mapped from its own bounding box to rect by a separate affine matrix, so both always
 * cover the whole bar area whatever their raw offsets and sizes. Colours come only from
 * ser.Points[pointNum], and every path, matrix and brush is created and disposed within the call,
 * so nothing is kept between calls.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using Dundas.Charting.WinControl;
using Dundas.Charting.WinControl.ChartTypes;
 
namespace Dundas.Extensions
{
    public partial class ColumnPlus : IChartType
    {
 
        /// <summary>
        /// The first sketch style: a hand-drawn frame (outer and inner wobbly outlines running in
        /// opposite directions, so the Winding fill leaves the middle open) over a backing shape.
        /// Both shapes are stretched to fill rect and coloured from ser.Points[pointNum], as in
        /// ComicBookStyle2.
        /// </summary>
        private void ComicBookStyle1(ChartGraphics graph, RectangleF rect, Dundas.Charting.WinControl.Series ser, int pointNum, Chart chartObj)
        {
			GraphicsPath p = new GraphicsPath(FillMode.Winding);
			// Outer outline, clockwise, in a private 40 by 300 drawing space.
			p.StartFigure();
			p.AddBezier(new PointF(0.5f, 0f), new PointF(14f, 1.5f), new PointF(27f, -1f), new PointF(40f, 0.5f));
			p.AddBezier(new PointF(40f, 0.5f), new PointF(38.5f, 100f), new PointF(41f, 200f), new PointF(39.5f, 300f));
			p.AddBezier(new PointF(39.5f, 300f), new PointF(26f, 298.5f), new PointF(13f, 301f), new PointF(0f, 299.5f));
			p.AddBezier(new PointF(0f, 299.5f), new PointF(1.5f, 200f), new PointF(-1f, 100f), new PointF(0.5f, 0f));
			p.CloseFigure();
			// Inner outline, counter-clockwise, so the inside of the frame stays unfilled.
			p.StartFigure();
			p.AddBezier(new PointF(3.5f, 4f), new PointF(4.5f, 100f), new PointF(2.5f, 200f), new PointF(3.5f, 295.5f));
			p.AddBezier(new PointF(3.5f, 295.5f), new PointF(14f, 296.5f), new PointF(26f, 294.5f), new PointF(36.5f, 296f));
			p.AddBezier(new PointF(36.5f, 296f), new PointF(35.5f, 200f), new PointF(37.5f, 100f), new PointF(36f, 3.5f));
			p.AddBezier(new PointF(36f, 3.5f), new PointF(25f, 4.5f), new PointF(14f, 2.5f), new PointF(3.5f, 4f));
			p.CloseFigure();

			// Backing shape: a plain polyline that the fill closes.
			GraphicsPath path2 = new GraphicsPath();
			path2.AddLine(new PointF(1f, 1f), new PointF(39f, 2f));
			path2.AddLine(new PointF(39f, 2f), new PointF(38f, 299f));
			path2.AddLine(new PointF(38f, 299f), new PointF(2f, 298f));

			// Each shape is mapped from its own bounds onto rect.
			foreach (GraphicsPath path in new GraphicsPath[] { p, path2 })
			{
				Matrix m = new Matrix(path.GetBounds(), new PointF[] {
					new PointF( rect.X, rect.Y ),
					new PointF( rect.X + rect.Width, rect.Y ),
					new PointF( rect.X, rect.Y + rect.Height )
				});
				path.Transform(m);
				m.Dispose();
			}

			// Fill second path
			if (ser.Points[pointNum].Color != Color.Transparent)
			{
				LinearGradientBrush secondShadowBrush = new LinearGradientBrush(
					path2.GetBounds(), 
					ser.Points[pointNum].Color, 
					Saturate(ser.Points[pointNum].Color, 100), 
					90f);
				graph.FillPath(secondShadowBrush, path2);
				secondShadowBrush.Dispose();
			}

			// Fill main path
			SolidBrush backBrush;
			if (ser.Points[pointNum].BackGradientEndColor != Color.Empty)
			{
				backBrush = new SolidBrush(ser.Points[pointNum].BackGradientEndColor);
			}
			else
			{
				backBrush = new SolidBrush(Color.Black);
			}
			graph.FillPath(backBrush, p);
			backBrush.Dispose();

			p.Dispose();
			path2.Dispose();
        }

        /// <summary>
        /// Reads only the point at ser.Points[pointNum] for colours, so pointNum must be a valid
        /// index into that collection. Both shapes are stretched to fill rect, and graph receives
        /// the two FillPath calls. The shape coordinates never change, so every call draws the same
        /// sketch, only resized and recoloured.
        /// </summary>
        private void ComicBookStyle2(ChartGraphics graph, RectangleF rect, Dundas.Charting.WinControl.Series ser, int pointNum, Chart chartObj)
        {
			// The fill mode passed here is replaced on the next line, so the outline is filled
			// with Winding, not Alternate.
			GraphicsPath p = new GraphicsPath(FillMode.Alternate);
			// Winding fills every area the contour encircles a nonzero net number of times, so a
			// spot circled twice in the same direction stays filled instead of becoming a hole, as
			// it would under Alternate. The result depends on which way each run of curves
			// travels, so reversing the point order of a run changes which areas are painted.
			p.FillMode = FillMode.Winding;
			// Opens the single figure that every curve and the one straight line below join;
			// CloseFigure after the last curve ends it.
			p.StartFigure();
			// Each AddBezier takes a start point, two control points and an end point, and every
			// segment here starts exactly where the previous one ended. GraphicsPath links
			// segments in one figure with a straight line when those points differ, so editing an
			// end point means editing the next segment's start as well. This first start point
			// equals the last segment's end point, so closing the figure adds no visible edge.
			p.AddBezier(new PointF(428.152f, 537.047f), new PointF(428.644f, 535.375f), new PointF(428.682f, 531.586f), new PointF(428.534f, 529.372f));
			// The raw numbers are in a private drawing space, and only their position relative to
			// the whole outline's bounds matters, because the Transform call later rescales them
			// onto rect. The outline's end points span roughly 388 to 429 in x and 382 to 674 in
			// y, about 41 by 292 units.
			p.AddBezier(new PointF(428.534f, 529.372f), new PointF(428.631f, 513.839f), new PointF(429.535f, 498.315f), new PointF(429.36f, 482.784f));
			p.AddBezier(new PointF(429.36f, 482.784f), new PointF(429.223f, 470.511f), new PointF(429.747f, 457.944f), new PointF(429.3f, 445.726f));
			// These first segments climb the right side, with y falling from about 537 to 382.
			// They continue the right-side climb that the last segments of the chain begin.
			p.AddBezier(new PointF(429.3f, 445.726f), new PointF(428.518f, 424.286f), new PointF(428.02f, 403.87f), new PointF(428.606f, 382.391f));
			// Here the contour turns back: x drops from about 428.6 to 421, then the next segment
			// heads right again to about 426.3. That starts a long run that swings back and forth
			// in x while working downwards.
			p.AddBezier(new PointF(428.606f, 382.391f), new PointF(427.814f, 382.836f), new PointF(423.8f, 381.934f), new PointF(420.96f, 384.131f));
			p.AddBezier(new PointF(420.96f, 384.131f), new PointF(427.25f, 384.348f), new PointF(426.42f, 387.663f), new PointF(426.288f, 389.28f));
			p.AddBezier(new PointF(426.288f, 389.28f), new PointF(425.515f, 398.651f), new PointF(426.371f, 413.123f), new PointF(426.375f, 417.704f));
			// Some segments, like this one, move less than a unit but still keep the chain
			// unbroken. Scaling for a 200-pixel-tall bar multiplies y by about 200/292 ≈ 0.68, so
			// this 0.9-unit step becomes about 0.6 pixels.
			p.AddBezier(new PointF(426.375f, 417.704f), new PointF(426.29f, 417.532f), new PointF(425.791f, 417.252f), new PointF(425.682f, 417.16f));
			p.AddBezier(new PointF(425.682f, 417.16f), new PointF(425.931f, 417.658f), new PointF(426.379f, 417.927f), new PointF(426.382f, 419.203f));
			p.AddBezier(new PointF(426.382f, 419.203f), new PointF(425.044f, 417.056f), new PointF(425.896f, 418.566f), new PointF(426.296f, 421.072f));
			p.AddBezier(new PointF(426.296f, 421.072f), new PointF(426.8f, 424.214f), new PointF(426.488f, 428.715f), new PointF(426.447f, 431.991f));
			p.AddBezier(new PointF(426.447f, 431.991f), new PointF(426.362f, 438.456f), new PointF(426.346f, 443.807f), new PointF(426.231f, 450.507f));
			p.AddBezier(new PointF(426.231f, 450.507f), new PointF(425.926f, 449.799f), new PointF(423.655f, 439.444f), new PointF(422.454f, 439.751f));
			p.AddBezier(new PointF(422.454f, 439.751f), new PointF(422.76f, 440.412f), new PointF(423.252f, 440.987f), new PointF(423.51f, 442.638f));
			p.AddBezier(new PointF(423.51f, 442.638f), new PointF(423.478f, 442.544f), new PointF(422.706f, 440.832f), new PointF(422.571f, 440.278f));
			p.AddBezier(new PointF(422.571f, 440.278f), new PointF(423.324f, 445.794f), new PointF(426.058f, 451.934f), new PointF(425.958f, 456.843f));
			p.AddBezier(new PointF(425.958f, 456.843f), new PointF(425.948f, 457.407f), new PointF(424.752f, 452.284f), new PointF(424.76f, 452.32f));
			p.AddBezier(new PointF(424.76f, 452.32f), new PointF(426.131f, 460.386f), new PointF(426.402f, 467.531f), new PointF(426.872f, 476.155f));
			// Here y goes back up, from about 476 to 463, while x moves left by about 6 units, so
			// the downward run overlaps itself. How such overlaps fill follows the Winding rule
			// set on the path.
			p.AddBezier(new PointF(426.872f, 476.155f), new PointF(425.104f, 475.914f), new PointF(422.151f, 462.778f), new PointF(420.955f, 463.095f));
			p.AddBezier(new PointF(420.955f, 463.095f), new PointF(421.262f, 463.758f), new PointF(423.252f, 475.623f), new PointF(423.262f, 475.66f));
			p.AddBezier(new PointF(423.262f, 475.66f), new PointF(423.946f, 479.69f), new PointF(427.774f, 487.402f), new PointF(426.72f, 491.32f));
			p.AddBezier(new PointF(426.72f, 491.32f), new PointF(427.386f, 495.763f), new PointF(426.767f, 502.807f), new PointF(426.559f, 508.006f));
			p.AddBezier(new PointF(426.559f, 508.006f), new PointF(424.782f, 502.284f), new PointF(419.372f, 483.219f), new PointF(418.171f, 483.523f));
			p.AddBezier(new PointF(418.171f, 483.523f), new PointF(418.478f, 484.186f), new PointF(418.968f, 484.763f), new PointF(419.226f, 486.411f));
			p.AddBezier(new PointF(419.226f, 486.411f), new PointF(419.194f, 486.315f), new PointF(417.071f, 485.539f), new PointF(416.935f, 484.974f));
			p.AddBezier(new PointF(416.935f, 484.974f), new PointF(417.687f, 490.49f), new PointF(423.187f, 508.11f), new PointF(424.712f, 513.454f));
			p.AddBezier(new PointF(424.712f, 513.454f), new PointF(426.8f, 520.766f), new PointF(426.175f, 527.81f), new PointF(426.027f, 535.956f));
			p.AddBezier(new PointF(426.027f, 535.956f), new PointF(424, 529.466f), new PointF(421.76f, 523.192f), new PointF(419.794f, 516.872f));
			// A segment under one unit long. The same pattern repeats several times further down
			// the chain: a tiny step, a short back-and-forth, then a longer swing.
			p.AddBezier(new PointF(419.794f, 516.872f), new PointF(419.812f, 517.135f), new PointF(419.851f, 517.388f), new PointF(419.914f, 517.63f));
			p.AddBezier(new PointF(419.914f, 517.63f), new PointF(419.503f, 516.031f), new PointF(418.087f, 508.755f), new PointF(416.886f, 509.06f));
			p.AddBezier(new PointF(416.886f, 509.06f), new PointF(417.192f, 509.722f), new PointF(417.684f, 510.296f), new PointF(417.942f, 511.948f));
			p.AddBezier(new PointF(417.942f, 511.948f), new PointF(417.91f, 511.854f), new PointF(417.138f, 510.143f), new PointF(417.004f, 509.588f));
			p.AddBezier(new PointF(417.004f, 509.588f), new PointF(417.756f, 515.104f), new PointF(420.49f, 521.242f), new PointF(420.391f, 526.154f));
			p.AddBezier(new PointF(420.391f, 526.154f), new PointF(420.38f, 526.716f), new PointF(419.184f, 521.594f), new PointF(419.192f, 521.63f));
			p.AddBezier(new PointF(419.192f, 521.63f), new PointF(420.864f, 531.463f), new PointF(425.784f, 542.112f), new PointF(425.863f, 551.479f));
			p.AddBezier(new PointF(425.863f, 551.479f), new PointF(424.803f, 556.344f), new PointF(425.97f, 563.87f), new PointF(425.89f, 568.907f));
			p.AddBezier(new PointF(425.89f, 568.907f), new PointF(422.882f, 560.263f), new PointF(419.943f, 551.146f), new PointF(417.226f, 542.408f));
			p.AddBezier(new PointF(417.226f, 542.408f), new PointF(417.242f, 542.672f), new PointF(417.283f, 542.924f), new PointF(417.344f, 543.167f));
			p.AddBezier(new PointF(417.344f, 543.167f), new PointF(416.936f, 541.575f), new PointF(415.514f, 534.279f), new PointF(414.316f, 534.596f));
			p.AddBezier(new PointF(414.316f, 534.596f), new PointF(414.624f, 535.255f), new PointF(415.116f, 535.831f), new PointF(415.371f, 537.482f));
			p.AddBezier(new PointF(415.371f, 537.482f), new PointF(415.338f, 537.383f), new PointF(414.571f, 535.692f), new PointF(414.435f, 535.126f));
			p.AddBezier(new PointF(414.435f, 535.126f), new PointF(415.187f, 540.638f), new PointF(417.919f, 546.779f), new PointF(417.822f, 551.687f));
			p.AddBezier(new PointF(417.822f, 551.687f), new PointF(417.81f, 552.252f), new PointF(416.615f, 547.128f), new PointF(416.624f, 547.164f));
			p.AddBezier(new PointF(416.624f, 547.164f), new PointF(418.008f, 555.318f), new PointF(420.552f, 563.224f), new PointF(422.595f, 570.916f));
			p.AddBezier(new PointF(422.595f, 570.916f), new PointF(423.92f, 575.907f), new PointF(426.107f, 580.544f), new PointF(426.036f, 586.075f));
			p.AddBezier(new PointF(426.036f, 586.075f), new PointF(425.974f, 590.9f), new PointF(425.959f, 595.728f), new PointF(425.96f, 600.555f));
			p.AddBezier(new PointF(425.96f, 600.555f), new PointF(425.612f, 596f), new PointF(423.598f, 592.342f), new PointF(422.327f, 588.55f));
			p.AddBezier(new PointF(422.327f, 588.55f), new PointF(420.404f, 582.727f), new PointF(418.643f, 576.735f), new PointF(416.682f, 570.951f));
			p.AddBezier(new PointF(416.682f, 570.951f), new PointF(415.891f, 568.62f), new PointF(415.18f, 566.675f), new PointF(414.442f, 564.292f));
			p.AddBezier(new PointF(414.442f, 564.292f), new PointF(414.458f, 564.555f), new PointF(414.498f, 564.81f), new PointF(414.56f, 565.052f));
			p.AddBezier(new PointF(414.56f, 565.052f), new PointF(414.151f, 563.454f), new PointF(412.734f, 556.178f), new PointF(411.532f, 556.479f));
			p.AddBezier(new PointF(411.532f, 556.479f), new PointF(411.84f, 557.14f), new PointF(412.332f, 557.716f), new PointF(412.587f, 559.367f));
			p.AddBezier(new PointF(412.587f, 559.367f), new PointF(412.555f, 559.268f), new PointF(411.787f, 557.575f), new PointF(411.651f, 557.008f));
			p.AddBezier(new PointF(411.651f, 557.008f), new PointF(412.403f, 562.528f), new PointF(415.135f, 568.659f), new PointF(415.038f, 573.574f));
			p.AddBezier(new PointF(415.038f, 573.574f), new PointF(415.026f, 574.143f), new PointF(413.831f, 569.008f), new PointF(413.84f, 569.05f));
			p.AddBezier(new PointF(413.84f, 569.05f), new PointF(415.828f, 580.771f), new PointF(419.467f, 594.542f), new PointF(423.374f, 604.539f));
			p.AddBezier(new PointF(423.374f, 604.539f), new PointF(424.558f, 608.242f), new PointF(427.119f, 613.59f), new PointF(426.068f, 618.115f));
			p.AddBezier(new PointF(426.068f, 618.115f), new PointF(426.039f, 619.266f), new PointF(426.555f, 619.802f), new PointF(426.306f, 621.339f));
			p.AddBezier(new PointF(426.306f, 621.339f), new PointF(425.81f, 624.402f), new PointF(426.475f, 623.511f), new PointF(426.516f, 623.586f));
			p.AddBezier(new PointF(426.516f, 623.586f), new PointF(426.072f, 625.946f), new PointF(426.176f, 628.562f), new PointF(426.055f, 631.006f));
			p.AddBezier(new PointF(426.055f, 631.006f), new PointF(420.422f, 616.423f), new PointF(415.36f, 600.071f), new PointF(410.587f, 584.724f));
			p.AddBezier(new PointF(410.587f, 584.724f), new PointF(410.604f, 584.987f), new PointF(410.644f, 585.238f), new PointF(410.706f, 585.482f));
			p.AddBezier(new PointF(410.706f, 585.482f), new PointF(410.298f, 583.891f), new PointF(408.875f, 576.594f), new PointF(407.679f, 576.911f));
			p.AddBezier(new PointF(407.679f, 576.911f), new PointF(407.986f, 577.574f), new PointF(411.282f, 589.092f), new PointF(411.183f, 594f));
			p.AddBezier(new PointF(411.183f, 594f), new PointF(411.172f, 594.574f), new PointF(409.976f, 589.439f), new PointF(409.986f, 589.476f));
			p.AddBezier(new PointF(409.986f, 589.476f), new PointF(412.163f, 602.304f), new PointF(416.224f, 617.783f), new PointF(420.64f, 628.563f));
			p.AddBezier(new PointF(420.64f, 628.563f), new PointF(421.906f, 631.647f), new PointF(422.627f, 639.812f), new PointF(424.996f, 640.716f));
			// Around here the back-and-forth run reaches the bottom of the outline, near y 659 to
			// 668, after crossing the interior from about y 382 downwards.
			p.AddBezier(new PointF(424.996f, 640.716f), new PointF(426.899f, 641.62f), new PointF(425.986f, 656.134f), new PointF(425.936f, 659.354f));
			p.AddBezier(new PointF(425.936f, 659.354f), new PointF(421.983f, 645.51f), new PointF(416.299f, 632.792f), new PointF(412.014f, 619.124f));
			p.AddBezier(new PointF(412.014f, 619.124f), new PointF(410.494f, 614.282f), new PointF(408.834f, 609.842f), new PointF(407.375f, 605.151f));
			p.AddBezier(new PointF(407.375f, 605.151f), new PointF(407.392f, 605.414f), new PointF(407.432f, 605.667f), new PointF(407.494f, 605.91f));
			p.AddBezier(new PointF(407.494f, 605.91f), new PointF(407.083f, 604.312f), new PointF(405.668f, 597.035f), new PointF(404.466f, 597.34f));
			p.AddBezier(new PointF(404.466f, 597.34f), new PointF(404.774f, 598f), new PointF(405.264f, 598.578f), new PointF(405.52f, 600.227f));
			p.AddBezier(new PointF(405.52f, 600.227f), new PointF(405.49f, 600.131f), new PointF(404.72f, 598.434f), new PointF(404.584f, 597.867f));
			p.AddBezier(new PointF(404.584f, 597.867f), new PointF(405.338f, 603.383f), new PointF(408.068f, 609.522f), new PointF(407.971f, 614.431f));
			p.AddBezier(new PointF(407.971f, 614.431f), new PointF(407.959f, 615.003f), new PointF(406.764f, 609.87f), new PointF(406.774f, 609.908f));
			p.AddBezier(new PointF(406.774f, 609.908f), new PointF(408.998f, 623.015f), new PointF(413.363f, 635.252f), new PointF(416.878f, 647.326f));
			p.AddBezier(new PointF(416.878f, 647.326f), new PointF(417.995f, 651.167f), new PointF(419.164f, 657.686f), new PointF(421.012f, 660.438f));
			p.AddBezier(new PointF(421.012f, 660.438f), new PointF(421.75f, 661.542f), new PointF(423.696f, 666.468f), new PointF(423.15f, 665.571f));
			p.AddBezier(new PointF(423.15f, 665.571f), new PointF(423.708f, 666.394f), new PointF(424.178f, 667.362f), new PointF(424.556f, 668.475f));
			// The chain now runs leftwards along the bottom, from x about 424 to about 391 over
			// the following segments, while still dipping up and down in y.
			p.AddBezier(new PointF(424.556f, 668.475f), new PointF(422.994f, 669.138f), new PointF(424.078f, 670.014f), new PointF(423.816f, 671.514f));
			p.AddBezier(new PointF(423.816f, 671.514f), new PointF(421.824f, 671.068f), new PointF(421.292f, 668.883f), new PointF(419.527f, 668.479f));
			p.AddBezier(new PointF(419.527f, 668.479f), new PointF(419.716f, 669.279f), new PointF(419.707f, 670.068f), new PointF(419.502f, 670.85f));
			p.AddBezier(new PointF(419.502f, 670.85f), new PointF(418.919f, 665.198f), new PointF(416.698f, 661.616f), new PointF(415.112f, 656.938f));
			p.AddBezier(new PointF(415.112f, 656.938f), new PointF(412.782f, 650.066f), new PointF(410.359f, 643.124f), new PointF(408.202f, 636.062f));
			p.AddBezier(new PointF(408.202f, 636.062f), new PointF(407.006f, 632.143f), new PointF(405.75f, 628.274f), new PointF(404.522f, 624.43f));
			p.AddBezier(new PointF(404.522f, 624.43f), new PointF(404.546f, 624.547f), new PointF(404.567f, 624.686f), new PointF(404.575f, 624.867f));
			p.AddBezier(new PointF(404.575f, 624.867f), new PointF(404.351f, 624.831f), new PointF(404.171f, 624.466f), new PointF(404.103f, 623.948f));
			p.AddBezier(new PointF(404.103f, 623.948f), new PointF(404.239f, 623.94f), new PointF(404.367f, 624.006f), new PointF(404.458f, 624.234f));
			p.AddBezier(new PointF(404.458f, 624.234f), new PointF(403.77f, 622.075f), new PointF(403.087f, 619.927f), new PointF(402.435f, 617.79f));
			p.AddBezier(new PointF(402.435f, 617.79f), new PointF(402.423f, 617.907f), new PointF(402.522f, 618.472f), new PointF(402.526f, 618.472f));
			p.AddBezier(new PointF(402.526f, 618.472f), new PointF(402.21f, 617.192f), new PointF(400.967f, 610.528f), new PointF(399.924f, 610.976f));
			p.AddBezier(new PointF(399.924f, 610.976f), new PointF(400.162f, 611.574f), new PointF(400.626f, 611.916f), new PointF(400.834f, 613.498f));
			p.AddBezier(new PointF(400.834f, 613.498f), new PointF(400.847f, 613.542f), new PointF(400.114f, 611.859f), new PointF(400.02f, 611.446f));
			p.AddBezier(new PointF(400.02f, 611.446f), new PointF(400.579f, 616.484f), new PointF(402.956f, 621.99f), new PointF(402.747f, 626.328f));
			p.AddBezier(new PointF(402.747f, 626.328f), new PointF(402.716f, 626.976f), new PointF(401.73f, 622.218f), new PointF(401.748f, 622.306f));
			p.AddBezier(new PointF(401.748f, 622.306f), new PointF(402.486f, 627.347f), new PointF(413.542f, 667.95f), new PointF(415.3f, 669.544f));
			p.AddBezier(new PointF(415.3f, 669.544f), new PointF(414.587f, 669.427f), new PointF(412.451f, 668.758f), new PointF(413.18f, 667.151f));
			p.AddBezier(new PointF(413.18f, 667.151f), new PointF(413.195f, 667.575f), new PointF(413.314f, 667.782f), new PointF(413.532f, 667.767f));
			p.AddBezier(new PointF(413.532f, 667.767f), new PointF(413.175f, 666.49f), new PointF(411.491f, 664.618f), new PointF(412.008f, 667.683f));
			p.AddBezier(new PointF(412.008f, 667.683f), new PointF(408.438f, 661.7f), new PointF(403.707f, 649.222f), new PointF(401.38f, 643.146f));
			p.AddBezier(new PointF(401.38f, 643.146f), new PointF(401.2f, 643.279f), new PointF(401.075f, 643.118f), new PointF(401.051f, 642.754f));
			p.AddBezier(new PointF(401.051f, 642.754f), new PointF(401.108f, 642.7f), new PointF(401.162f, 642.671f), new PointF(401.211f, 642.659f));
			p.AddBezier(new PointF(401.211f, 642.659f), new PointF(400.498f, 640.782f), new PointF(400.035f, 639.58f), new PointF(399.962f, 639.534f));
			p.AddBezier(new PointF(399.962f, 639.534f), new PointF(399.895f, 638.792f), new PointF(399.178f, 634.519f), new PointF(398.42f, 635.462f));
			p.AddBezier(new PointF(398.42f, 635.462f), new PointF(398.563f, 635.654f), new PointF(398.616f, 635.766f), new PointF(398.654f, 635.91f));
			p.AddBezier(new PointF(398.654f, 635.91f), new PointF(398.596f, 635.86f), new PointF(398.547f, 635.808f), new PointF(398.472f, 635.768f));
			p.AddBezier(new PointF(398.472f, 635.768f), new PointF(398.472f, 638.2f), new PointF(398.919f, 640.284f), new PointF(399.207f, 642.416f));
			p.AddBezier(new PointF(399.207f, 642.416f), new PointF(399.239f, 640.722f), new PointF(399.868f, 646.368f), new PointF(399.712f, 645.703f));
			p.AddBezier(new PointF(399.712f, 645.703f), new PointF(399.556f, 644.844f), new PointF(399.402f, 643.984f), new PointF(399.246f, 643.127f));
			p.AddBezier(new PointF(399.246f, 643.127f), new PointF(399.991f, 651.568f), new PointF(403.347f, 658.396f), new PointF(405.054f, 666.138f));
			p.AddBezier(new PointF(405.054f, 666.138f), new PointF(404.664f, 666.726f), new PointF(403.347f, 669.112f), new PointF(403.814f, 669.911f));
			p.AddBezier(new PointF(403.814f, 669.911f), new PointF(402.632f, 668.947f), new PointF(400.878f, 669.683f), new PointF(399.65f, 670.718f));
			p.AddBezier(new PointF(399.65f, 670.718f), new PointF(399.414f, 669.76f), new PointF(399.022f, 665.126f), new PointF(398.475f, 664.818f));
			p.AddBezier(new PointF(398.475f, 664.818f), new PointF(398.324f, 666.812f), new PointF(397.563f, 666.443f), new PointF(397.474f, 667.024f));
			p.AddBezier(new PointF(397.474f, 667.024f), new PointF(396.294f, 664.387f), new PointF(396.484f, 670.93f), new PointF(396.216f, 670.884f));
			p.AddBezier(new PointF(396.216f, 670.884f), new PointF(394.824f, 670.546f), new PointF(392.979f, 662.548f), new PointF(393.164f, 668.484f));
			p.AddBezier(new PointF(393.164f, 668.484f), new PointF(392.075f, 668.167f), new PointF(392.199f, 670.432f), new PointF(391.034f, 669.844f));
			// From here the chain climbs the left side, with x held near 390 to 392 while y falls
			// from about 670 to 388. A later run goes back down this side slightly further left,
			// near x 388 to 390, in the opposite direction.
			p.AddBezier(new PointF(391.034f, 669.844f), new PointF(391.176f, 668.415f), new PointF(391.208f, 661.647f), new PointF(391.128f, 660.202f));
			p.AddBezier(new PointF(391.128f, 660.202f), new PointF(390.648f, 663.732f), new PointF(390.914f, 658.128f), new PointF(390.818f, 657.419f));
			p.AddBezier(new PointF(390.818f, 657.419f), new PointF(390.62f, 655.964f), new PointF(389.956f, 653.359f), new PointF(390.571f, 651.979f));
			p.AddBezier(new PointF(390.571f, 651.979f), new PointF(391.082f, 650.838f), new PointF(391.562f, 645.446f), new PointF(390.96f, 643.118f));
			p.AddBezier(new PointF(390.96f, 643.118f), new PointF(390.902f, 643.803f), new PointF(390.792f, 644.462f), new PointF(390.63f, 645.088f));
			p.AddBezier(new PointF(390.63f, 645.088f), new PointF(390.414f, 645.471f), new PointF(390.631f, 637.419f), new PointF(390.62f, 637.318f));
			p.AddBezier(new PointF(390.62f, 637.318f), new PointF(390.814f, 637.579f), new PointF(391.01f, 637.839f), new PointF(391.203f, 638.102f));
			p.AddBezier(new PointF(391.203f, 638.102f), new PointF(390.463f, 635.192f), new PointF(391.247f, 630.506f), new PointF(391.174f, 627.575f));
			p.AddBezier(new PointF(391.174f, 627.575f), new PointF(391.124f, 625.639f), new PointF(391.512f, 613.94f), new PointF(390.946f, 612.36f));
			p.AddBezier(new PointF(390.946f, 612.36f), new PointF(390.939f, 611.516f), new PointF(390.843f, 610.976f), new PointF(390.48f, 612.147f));
			p.AddBezier(new PointF(390.48f, 612.147f), new PointF(390.203f, 609.298f), new PointF(392.488f, 598.411f), new PointF(390.407f, 598.023f));
			p.AddBezier(new PointF(390.407f, 598.023f), new PointF(390.519f, 595.451f), new PointF(391.023f, 592.304f), new PointF(390.254f, 591.843f));
			p.AddBezier(new PointF(390.254f, 591.843f), new PointF(391.014f, 592.298f), new PointF(390.37f, 588.498f), new PointF(390.479f, 587.474f));
			p.AddBezier(new PointF(390.479f, 587.474f), new PointF(390.754f, 588.446f), new PointF(391.31f, 589.354f), new PointF(391.315f, 590.462f));
			p.AddBezier(new PointF(391.315f, 590.462f), new PointF(391.755f, 588.435f), new PointF(392.091f, 582.315f), new PointF(391.836f, 580.055f));
			p.AddBezier(new PointF(391.836f, 580.055f), new PointF(391.778f, 579.536f), new PointF(390.944f, 582.307f), new PointF(390.958f, 582.244f));
			p.AddBezier(new PointF(390.958f, 582.244f), new PointF(390.543f, 579.64f), new PointF(391.422f, 579.115f), new PointF(391.235f, 576.976f));
			p.AddBezier(new PointF(391.235f, 576.976f), new PointF(390.787f, 580.411f), new PointF(390.515f, 571.948f), new PointF(391.363f, 570.742f));
			p.AddBezier(new PointF(391.363f, 570.742f), new PointF(391.486f, 566.451f), new PointF(390.5f, 562.536f), new PointF(391.372f, 558.078f));
			p.AddBezier(new PointF(391.372f, 558.078f), new PointF(391.086f, 555.782f), new PointF(389.51f, 555.852f), new PointF(390.836f, 552.55f));
			p.AddBezier(new PointF(390.836f, 552.55f), new PointF(391.511f, 550.87f), new PointF(391.459f, 546.258f), new PointF(391.378f, 543.26f));
			p.AddBezier(new PointF(391.378f, 543.26f), new PointF(391.196f, 536.607f), new PointF(392.212f, 528.987f), new PointF(391.184f, 522.252f));
			p.AddBezier(new PointF(391.184f, 522.252f), new PointF(391.006f, 524.258f), new PointF(390.082f, 520.859f), new PointF(390.842f, 520.178f));
			p.AddBezier(new PointF(390.842f, 520.178f), new PointF(391.295f, 520.276f), new PointF(391.499f, 520.815f), new PointF(391.45f, 521.796f));
			p.AddBezier(new PointF(391.45f, 521.796f), new PointF(391.616f, 518.49f), new PointF(391.834f, 514.463f), new PointF(391.323f, 511.216f));
			p.AddBezier(new PointF(391.323f, 511.216f), new PointF(391.172f, 510.24f), new PointF(391.98f, 504.62f), new PointF(391.604f, 502.232f));
			p.AddBezier(new PointF(391.604f, 502.232f), new PointF(391.694f, 500.479f), new PointF(391.655f, 491.62f), new PointF(391.695f, 492.118f));
			// Along this upward left-side run, x stays within about 389.8 to 392.5 while y covers
			// nearly 280 units, so after scaling the run becomes a thin, slightly wavering line.
			p.AddBezier(new PointF(391.695f, 492.118f), new PointF(390.915f, 481.703f), new PointF(392.999f, 468.831f), new PointF(391.935f, 459.815f));
			p.AddBezier(new PointF(391.935f, 459.815f), new PointF(391.694f, 460.506f), new PointF(391.476f, 458.158f), new PointF(391.176f, 459.86f));
			p.AddBezier(new PointF(391.176f, 459.86f), new PointF(390.983f, 457.647f), new PointF(391.774f, 455.147f), new PointF(391.883f, 455.495f));
			p.AddBezier(new PointF(391.883f, 455.495f), new PointF(392.204f, 454.567f), new PointF(391.391f, 451.816f), new PointF(392.107f, 451.139f));
			p.AddBezier(new PointF(392.107f, 451.139f), new PointF(391.834f, 450.675f), new PointF(391.858f, 448.867f), new PointF(391.355f, 449.25f));
			p.AddBezier(new PointF(391.355f, 449.25f), new PointF(390.73f, 449.73f), new PointF(390.978f, 452.298f), new PointF(390.294f, 452.667f));
			p.AddBezier(new PointF(390.294f, 452.667f), new PointF(389.796f, 452.935f), new PointF(390.074f, 449.907f), new PointF(389.804f, 450.463f));
			p.AddBezier(new PointF(389.804f, 450.463f), new PointF(389.742f, 450.596f), new PointF(391.291f, 446.424f), new PointF(391.067f, 445.984f));
			p.AddBezier(new PointF(391.067f, 445.984f), new PointF(390.97f, 444.211f), new PointF(390.996f, 442.443f), new PointF(391.144f, 440.682f));
			p.AddBezier(new PointF(391.144f, 440.682f), new PointF(391.395f, 443.27f), new PointF(391.836f, 434.996f), new PointF(392.044f, 437.471f));
			p.AddBezier(new PointF(392.044f, 437.471f), new PointF(392.231f, 436.012f), new PointF(392.332f, 434.534f), new PointF(392.347f, 433.034f));
			p.AddBezier(new PointF(392.347f, 433.034f), new PointF(392.003f, 432.296f), new PointF(391.662f, 434.343f), new PointF(391.362f, 434.036f));
			p.AddBezier(new PointF(391.362f, 434.036f), new PointF(390.77f, 433.43f), new PointF(391.915f, 429.603f), new PointF(392.316f, 430.668f));
			p.AddBezier(new PointF(392.316f, 430.668f), new PointF(392.204f, 429.495f), new PointF(391.972f, 429.343f), new PointF(391.62f, 430.214f));
			p.AddBezier(new PointF(391.62f, 430.214f), new PointF(391.156f, 427.079f), new PointF(392.223f, 425.45f), new PointF(391.508f, 422.683f));
			p.AddBezier(new PointF(391.508f, 422.683f), new PointF(391.496f, 420.571f), new PointF(392.007f, 418.62f), new PointF(392.192f, 418.998f));
			p.AddBezier(new PointF(392.192f, 418.998f), new PointF(391.7f, 417.45f), new PointF(391.959f, 404.047f), new PointF(392.46f, 401.726f));
			p.AddBezier(new PointF(392.46f, 401.726f), new PointF(392.323f, 402.436f), new PointF(392.14f, 391.904f), new PointF(391.91f, 392.175f));
			// At about y 388 the chain turns right and runs along the top, reaching x about 420.6.
			// It then turns back left along nearly the same band and ends at x about 390.9, y
			// about 382.1.
			p.AddBezier(new PointF(391.91f, 392.175f), new PointF(391.674f, 390.606f), new PointF(390.191f, 387.386f), new PointF(392.246f, 387.739f));
			p.AddBezier(new PointF(392.246f, 387.739f), new PointF(395.51f, 388.299f), new PointF(392.068f, 388.202f), new PointF(392.246f, 389.024f));
			p.AddBezier(new PointF(392.246f, 389.024f), new PointF(394.612f, 390.242f), new PointF(391.67f, 389.767f), new PointF(393.168f, 392.454f));
			p.AddBezier(new PointF(393.168f, 392.454f), new PointF(393.124f, 392.147f), new PointF(394.531f, 388.571f), new PointF(394.487f, 388.267f));
			p.AddBezier(new PointF(394.487f, 388.267f), new PointF(395.542f, 387.634f), new PointF(393.727f, 385.968f), new PointF(393.894f, 385.366f));
			p.AddBezier(new PointF(393.894f, 385.366f), new PointF(393.61f, 383.628f), new PointF(397.094f, 388.77f), new PointF(397.347f, 386.264f));
			p.AddBezier(new PointF(397.347f, 386.264f), new PointF(398.415f, 385.83f), new PointF(399.588f, 389.93f), new PointF(400.247f, 391.355f));
			p.AddBezier(new PointF(400.247f, 391.355f), new PointF(400.568f, 390.514f), new PointF(400.514f, 387.139f), new PointF(400.08f, 386.567f));
			p.AddBezier(new PointF(400.08f, 386.567f), new PointF(401.291f, 386.972f), new PointF(404.242f, 388.271f), new PointF(404.48f, 390.799f));
			p.AddBezier(new PointF(404.48f, 390.799f), new PointF(404.944f, 386.079f), new PointF(405.452f, 388.37f), new PointF(407.908f, 389.42f));
			p.AddBezier(new PointF(407.908f, 389.42f), new PointF(409.036f, 387.748f), new PointF(410.43f, 389.38f), new PointF(411.626f, 389.458f));
			p.AddBezier(new PointF(411.626f, 389.458f), new PointF(411.794f, 388.362f), new PointF(412.032f, 387.319f), new PointF(412.34f, 386.331f));
			p.AddBezier(new PointF(412.34f, 386.331f), new PointF(412.588f, 386.696f), new PointF(412.612f, 387.126f), new PointF(412.411f, 387.62f));
			p.AddBezier(new PointF(412.411f, 387.62f), new PointF(412.415f, 387f), new PointF(414.527f, 386.331f), new PointF(414.76f, 388.607f));
			p.AddBezier(new PointF(414.76f, 388.607f), new PointF(414.662f, 387.911f), new PointF(414.564f, 387.215f), new PointF(414.464f, 386.519f));
			p.AddBezier(new PointF(414.464f, 386.519f), new PointF(415.312f, 385.608f), new PointF(414.942f, 385.395f), new PointF(416.76f, 385.572f));
			p.AddBezier(new PointF(416.76f, 385.572f), new PointF(416.624f, 385.984f), new PointF(416.486f, 386.395f), new PointF(416.348f, 386.807f));
			p.AddBezier(new PointF(416.348f, 386.807f), new PointF(417.516f, 387.836f), new PointF(418.91f, 387.568f), new PointF(419.211f, 385.772f));
			p.AddBezier(new PointF(419.211f, 385.772f), new PointF(419.422f, 386.012f), new PointF(419.631f, 386.255f), new PointF(419.843f, 386.494f));
			p.AddBezier(new PointF(419.843f, 386.494f), new PointF(419.798f, 385.156f), new PointF(420.051f, 384.84f), new PointF(420.602f, 385.551f));
			p.AddBezier(new PointF(420.602f, 385.551f), new PointF(420.192f, 384.567f), new PointF(419.587f, 383.548f), new PointF(419.056f, 382.74f));
			p.AddBezier(new PointF(419.056f, 382.74f), new PointF(419.124f, 383.795f), new PointF(418.352f, 388.947f), new PointF(417.787f, 384.788f));
			p.AddBezier(new PointF(417.787f, 384.788f), new PointF(418.079f, 384.708f), new PointF(418.307f, 384.899f), new PointF(418.472f, 385.359f));
			p.AddBezier(new PointF(418.472f, 385.359f), new PointF(418.639f, 383.103f), new PointF(418.518f, 382.744f), new PointF(417.662f, 382.695f));
			p.AddBezier(new PointF(417.662f, 382.695f), new PointF(417.776f, 383.227f), new PointF(416.932f, 382.76f), new PointF(416.768f, 383.24f));
			p.AddBezier(new PointF(416.768f, 383.24f), new PointF(416.724f, 381.943f), new PointF(413.659f, 382.694f), new PointF(413.014f, 383.024f));
			p.AddBezier(new PointF(413.014f, 383.024f), new PointF(413.311f, 384.39f), new PointF(413.652f, 383.556f), new PointF(414.299f, 384.402f));
			p.AddBezier(new PointF(414.299f, 384.402f), new PointF(412.63f, 386.558f), new PointF(413.175f, 384.624f), new PointF(411.966f, 383.535f));
			p.AddBezier(new PointF(411.966f, 383.535f), new PointF(411.952f, 383.904f), new PointF(411.939f, 384.274f), new PointF(411.924f, 384.644f));
			p.AddBezier(new PointF(411.924f, 384.644f), new PointF(410.487f, 383.46f), new PointF(406.858f, 381.883f), new PointF(406.02f, 385.264f));
			p.AddBezier(new PointF(406.02f, 385.264f), new PointF(405.292f, 382.55f), new PointF(401.426f, 383.336f), new PointF(400.17f, 383.362f));
			p.AddBezier(new PointF(400.17f, 383.362f), new PointF(397.556f, 383.411f), new PointF(394.474f, 382.488f), new PointF(391.683f, 382.918f));
			p.AddBezier(new PointF(391.683f, 382.918f), new PointF(391.834f, 383.451f), new PointF(391.982f, 383.988f), new PointF(392.131f, 384.522f));
			p.AddBezier(new PointF(392.131f, 384.522f), new PointF(391.655f, 383.342f), new PointF(391.82f, 385.448f), new PointF(391.354f, 385.21f));
			p.AddBezier(new PointF(391.354f, 385.21f), new PointF(392.586f, 382.27f), new PointF(390.183f, 384.522f), new PointF(390.88f, 382.142f));
			// This starts the downward pass along the left side, opposite in direction to the
			// earlier upward pass. Under Winding, an area bounded by passes running opposite ways
			// fills differently from one bounded by passes running the same way, so reversing
			// either pass changes the fill.
			p.AddBezier(new PointF(390.88f, 382.142f), new PointF(387.716f, 392.958f), new PointF(390.551f, 400.127f), new PointF(389.17f, 411.311f));
			p.AddBezier(new PointF(389.17f, 411.311f), new PointF(388.411f, 417.448f), new PointF(389.127f, 423.48f), new PointF(388.836f, 429.642f));
			p.AddBezier(new PointF(388.836f, 429.642f), new PointF(388.48f, 437.154f), new PointF(388.662f, 444.702f), new PointF(388.478f, 452.222f));
			p.AddBezier(new PointF(388.478f, 452.222f), new PointF(388.203f, 463.476f), new PointF(390.154f, 475.566f), new PointF(389.57f, 487.352f));
		    // The only straight segment in the chain. It is added to the same figure, so it joins
		    // the curves on either side without a break.
		    p.AddLine(new PointF(389.57f, 487.352f), new PointF(390.223f, 486.531f));
			p.AddBezier(new PointF(390.223f, 486.531f), new PointF(390.522f, 490.474f), new PointF(389.514f, 493.779f), new PointF(389.559f, 497.911f));
			p.AddBezier(new PointF(389.559f, 497.911f), new PointF(389.59f, 500.722f), new PointF(389.53f, 503.003f), new PointF(389.42f, 505.818f));
			p.AddBezier(new PointF(389.42f, 505.818f), new PointF(389.592f, 509.618f), new PointF(390.798f, 519.85f), new PointF(389.706f, 523.206f));
			p.AddBezier(new PointF(389.706f, 523.206f), new PointF(388.903f, 525.667f), new PointF(390.07f, 557.198f), new PointF(389.414f, 557.552f));
			p.AddBezier(new PointF(389.414f, 557.552f), new PointF(388.372f, 558.11f), new PointF(389.38f, 585.578f), new PointF(389.328f, 588.828f));
			p.AddBezier(new PointF(389.328f, 588.828f), new PointF(389.172f, 598.884f), new PointF(389.294f, 608.946f), new PointF(389.236f, 619f));
			p.AddBezier(new PointF(389.236f, 619f), new PointF(389.275f, 631.87f), new PointF(388.744f, 647.083f), new PointF(389.608f, 660.784f));
			p.AddBezier(new PointF(389.608f, 660.784f), new PointF(389.63f, 660.216f), new PointF(389.72f, 659.692f), new PointF(389.88f, 659.214f));
			p.AddBezier(new PointF(389.88f, 659.214f), new PointF(390.058f, 660.344f), new PointF(389.684f, 666.172f), new PointF(389.624f, 666.376f));
			p.AddBezier(new PointF(389.624f, 666.376f), new PointF(389.715f, 668.482f), new PointF(387.622f, 668.615f), new PointF(388.524f, 671.676f));
			// Along the bottom the chain runs right, from x about 390.6 to 424.6 near y 673 to
			// 674, then climbs the right side back towards the start point.
			p.AddBezier(new PointF(388.524f, 671.676f), new PointF(388.51f, 671.626f), new PointF(390.439f, 672.691f), new PointF(390.595f, 672.711f));
			p.AddBezier(new PointF(390.595f, 672.711f), new PointF(392.063f, 672.908f), new PointF(395.044f, 672.528f), new PointF(396.504f, 672.882f));
			p.AddBezier(new PointF(396.504f, 672.882f), new PointF(397.891f, 673.219f), new PointF(398.498f, 674.107f), new PointF(398.742f, 674.066f));
			p.AddBezier(new PointF(398.742f, 674.066f), new PointF(398.686f, 674.075f), new PointF(400.75f, 672.235f), new PointF(401.254f, 671.684f));
			p.AddBezier(new PointF(401.254f, 671.684f), new PointF(401.398f, 673.948f), new PointF(404.574f, 673.282f), new PointF(404.435f, 673.404f));
			p.AddBezier(new PointF(404.435f, 673.404f), new PointF(411.336f, 673.744f), new PointF(418.691f, 672.992f), new PointF(424.568f, 673.716f));
			p.AddBezier(new PointF(424.568f, 673.716f), new PointF(427.931f, 674.131f), new PointF(427.191f, 674.544f), new PointF(428.624f, 669.603f));
			p.AddBezier(new PointF(428.624f, 669.603f), new PointF(428.426f, 670.287f), new PointF(428.227f, 670.968f), new PointF(428.02f, 671.646f));
			// On the way up, the right side stays within x about 428 to 429.2. Together with the
			// first few segments, it forms the outline's rightmost edge.
			p.AddBezier(new PointF(428.02f, 671.646f), new PointF(429.803f, 665.76f), new PointF(428.366f, 651.498f), new PointF(428.36f, 645.383f));
			p.AddBezier(new PointF(428.36f, 645.383f), new PointF(428.351f, 631.948f), new PointF(428.431f, 618.51f), new PointF(428.383f, 605.074f));
			p.AddBezier(new PointF(428.383f, 605.074f), new PointF(428.343f, 594.112f), new PointF(428.711f, 582.948f), new PointF(429.154f, 572.08f));
			p.AddBezier(new PointF(429.154f, 572.08f), new PointF(429.486f, 571.23f), new PointF(427.664f, 558.632f), new PointF(428.514f, 560.714f));
			p.AddBezier(new PointF(428.514f, 560.714f), new PointF(427.519f, 554.331f), new PointF(428.194f, 546.85f), new PointF(428.195f, 540.287f));
			// Ends at the exact start point of the first segment, so the closing line that
			// CloseFigure adds has zero length.
			p.AddBezier(new PointF(428.195f, 540.287f), new PointF(428.07f, 543.623f), new PointF(427.792f, 538.266f), new PointF(428.152f, 537.047f));
			// Once the figure is closed, any further segment added to p would start a new figure
			// instead of joining this chain.
			p.CloseFigure();
            // The backing shape is a simple polygon with no self-crossings, so Alternate and
            // Winding give the same fill here.
            GraphicsPath path2 = new GraphicsPath(FillMode.Alternate);
			// The figure is never closed. FillPath fills an open figure as if a straight line
			// joined its last point (391, 387) back to its first (394, 383.5).
			path2.StartFigure();
			// The top edge is a run of short lines whose y wobbles between 383.5 and 386. Scaling
			// for a 200-pixel-tall bar multiplies y by 200/286 ≈ 0.70, so that 2.5-unit wobble
			// becomes about 1.75 pixels.
			path2.AddLine(new PointF(394f, 383.5f), new PointF(396.5f, 384.5f));
			path2.AddLine(new PointF(396.5f, 384.5f), new PointF(400f, 385f));
			path2.AddLine(new PointF(400f, 385f), new PointF(404.5f, 385f));
			path2.AddLine(new PointF(404.5f, 385f), new PointF(407.5f, 385f));
			path2.AddLine(new PointF(407.5f, 385f), new PointF(412.5f, 386f));
			path2.AddLine(new PointF(412.5f, 386f), new PointF(415f, 385f));
			path2.AddLine(new PointF(415f, 385f), new PointF(417.5f, 384f));
			path2.AddLine(new PointF(417.5f, 384f), new PointF(419.5f, 384f));
			path2.AddLine(new PointF(419.5f, 384f), new PointF(423f, 384f));
			path2.AddLine(new PointF(423f, 384f), new PointF(426f, 384f));
			// The right side is a straight vertical edge at x 426 from y 384 to 669. Because 426
			// is the largest x in this shape, the edge lands exactly on rect's right edge after
			// scaling.
			path2.AddLine(new PointF(426f, 384f), new PointF(426f, 669f));
			// The bottom edge slopes by half a unit, from y 669 to 669.5. Since 669.5 is the
			// largest y, that corner lands on rect's bottom edge.
			path2.AddLine(new PointF(426f, 669f), new PointF(390f, 669.5f));
			// The left side leans by one unit, from x 390 at the bottom to 391. Since 390 is the
			// smallest x, the bottom-left corner lands on rect's left edge.
			path2.AddLine(new PointF(390f, 669.5f), new PointF(391f, 403f));
			path2.AddLine(new PointF(391f, 403f), new PointF(391f, 387f));


            // The bounds are taken before transforming, in p's raw coordinates, and they define
            // the box that is mapped onto rect.
            RectangleF pathBounds = p.GetBounds();
			// This Matrix constructor builds the affine transform that sends the bounds' top-left,
			// top-right and bottom-left corners to the three given points, here rect's matching
			// corners. x and y are scaled separately, so the sketch's height-to-width ratio of
			// about 7 to 1 is not kept: a 40 by 200 bar scales x by about 40/41 and y by about
			// 200/292.
			Matrix m = new Matrix(pathBounds, new PointF[] {
                new PointF( rect.X, rect.Y ),
                new PointF( rect.X + rect.Width, rect.Y ),
				new PointF( rect.X, rect.Y + rect.Height )
            }
            );
			// Rewrites every point of p in place, so from here on p is in the same coordinates as
			// rect.
			p.Transform(m);
			// The matrix is needed only for the Transform call, which has already applied it, so
			// it can be released before the variable is reused for the backing shape.
			m.Dispose();

            // The backing shape is fitted to its own bounds, not p's, so both shapes fill rect
            // completely and their different raw offsets are discarded. Its bounds are x 390 to
            // 426 and y 383.5 to 669.5, a 36 by 286 box. For rect (100, 50, 40, 200), the corner
            // (426, 384) maps to x = 100 + 40 × 36/36 = 140 and y = 50 + 200 × 0.5/286 ≈ 50.35.
            RectangleF backingPathBounds = path2.GetBounds();
            m = new Matrix(backingPathBounds, new PointF[] {
                new PointF( rect.X, rect.Y ),
                new PointF( rect.X + rect.Width, rect.Y ),
				new PointF( rect.X, rect.Y + rect.Height )
            }
            );
            // After this, path2.GetBounds() returns about rect itself, which the gradient below
            // uses as its span.
            path2.Transform(m);
            m.Dispose();

            // Fill second path
			if (ser.Points[pointNum].Color != Color.Transparent)
			{
				// Only a point colour equal to Color.Transparent skips the backing fill, which
				// leaves the outline with nothing behind it from this method. The brush runs
				// horizontally (angle 0) across the transformed bounds, from the point colour at
				// the left edge to the Saturate result at the right edge, so the shading always
				// spans the bar's full width. Those bounds need nonzero width and height, because
				// LinearGradientBrush does not accept an empty rectangle.
				LinearGradientBrush secondShadowBrush = new LinearGradientBrush(
					path2.GetBounds(), 
					ser.Points[pointNum].Color, 
					Saturate(ser.Points[pointNum].Color, 100), 
					0f);
				// The backing shape is painted first so that the outline fill drawn next lands on
				// top of it. Swapping the two fills would hide the outline wherever they overlap.
				graph.FillPath(secondShadowBrush, path2);
				// Disposed straight after its single use; only the drawn pixels remain.
				secondShadowBrush.Dispose();
			}
			
			// Fill main path
			SolidBrush backBrush;
			// Color.Empty is the unset default, so only a point with no end colour falls back to
			// black. Any other value, including a fully transparent one, is used as given.
			if (ser.Points[pointNum].BackGradientEndColor != Color.Empty)
			{
				// The end colour fills the outline as one flat colour; no gradient is built from
				// it.
				backBrush = new SolidBrush(ser.Points[pointNum].BackGradientEndColor);
			}
			else
			{
				// Black is the outline colour whenever no end colour is set.
				backBrush = new SolidBrush(Color.Black);
			}
			// Fills with the Winding mode set when p was built, so which parts of the scribbled
			// outline get painted follows the direction of each run of curves.
			graph.FillPath(backBrush, p);
			backBrush.Dispose();

		    // Both paths are disposed only after both fills, because each FillPath call still
		    // needs its path's points.
		    p.Dispose();
			path2.Dispose();
        }
    }
}
