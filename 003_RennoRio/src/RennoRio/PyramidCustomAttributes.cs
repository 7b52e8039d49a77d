/*
 * Exposes a chart series' pyramid settings as typed properties, with categories and descriptions,
 * for a property grid, keeping every value as a string in the series' named custom attributes. The
 * constructor keeps the chart and series, then fills in defaults for the attributes that the enum
 * and color getters parse, so those getters find a value on first read. Each getter parses the
 * stored text into an enum, float or Color, and each setter writes it back as text, so the series
 * itself holds all the state.
 */
namespace RennoRio
{
	using System;
	using System.ComponentModel;
	using System.Drawing;
	using System.Text.RegularExpressions;

	//**********************************
	//	New Custom Attributes
	// Pyramid Custom Attributes
	//**********************************
	#region Pyramid Custom Attributes

	internal class PyramidCustomAttributes : CustomAttributes
	{
		private Dundas.Charting.WinControl.Chart chartObj;
		Dundas.Charting.WinControl.Series selectedSeries;

		/// <summary>
		/// Both references are stored before Validate runs, and every property reads and writes
		/// selectedSeries, so the series passed in must not be null.
		/// </summary>
		public PyramidCustomAttributes
			(Dundas.Charting.WinControl.Chart chartObj, Dundas.Charting.WinControl.Series selectedSeries)
		{
			this.chartObj = chartObj;
			this.selectedSeries = selectedSeries;
			Validate(selectedSeries);
		}

		//Validate that custom attributes exist
		static void Validate(Dundas.Charting.WinControl.Series selectedSeries)
		{
			if (selectedSeries["PyramidInsideLabelAlignment"] == null)
			{
				selectedSeries["PyramidInsideLabelAlignment"] = "Center";
			}

			if (selectedSeries["PyramidOutsideLabelPlacement"] == null)
			{
				selectedSeries["PyramidOutsideLabelPlacement"] = "Right";
			}

			if (selectedSeries["PyramidLabelStyle"] == null)
			{
				selectedSeries["PyramidLabelStyle"] = "OutsideInColumn";
			}

            if (selectedSeries["CalloutLineColor"] == null)
            {
                // Stored as A, R, G, B in the comma-and-space layout that the CalloutLineColor
                // getter parses, so this default reads back as opaque white.
                selectedSeries["CalloutLineColor"] = "255, 255, 255, 255";
            }

            if (selectedSeries["PyramidValueType"] == null)
            {
                selectedSeries["PyramidValueType"] = "Linear";
            }
		}

        #region PyramidCustomAttributes

        #region PyramidInsideLabelAlignment
        public enum PyramidPyramidInsideLabelAlignment
        {
            Center,
            Top,
            Bottom
        }

        [
        TypeConverter("PyramidPyramidInsideLabelAlignment"),
        Category("Custom Attributes"),
        Bindable(true),
        Description("Determines how an empty point is treated when the chart is drawn")
        ]
        public PyramidPyramidInsideLabelAlignment PyramidInsideLabelAlignment
        {
            get
            {
                // Enum.Parse is case-sensitive here, so the stored text must be exactly a member
                // name such as "Top" (or a numeric value); any other text throws
                // ArgumentException.
                PyramidPyramidInsideLabelAlignment pyramidInsideLabelAlignment =
                    (PyramidPyramidInsideLabelAlignment)Enum.Parse(typeof(PyramidPyramidInsideLabelAlignment), selectedSeries["PyramidInsideLabelAlignment"]);

                return pyramidInsideLabelAlignment;
            }
            set
            {
                // ToString yields the member name, which is the same form the getter parses back.
                selectedSeries["PyramidInsideLabelAlignment"] = ((PyramidPyramidInsideLabelAlignment)value).ToString();
            }
        }
        #endregion

        #region PyramidOutsideLabelPlacement
        public enum PyramidPyramidOutsideLabelPlacement			
        {
            Right,
            Left
        }

        [
        TypeConverter("PyramidPyramidOutsideLabelPlacement"),
        Category("Custom Attributes"), 
        Bindable(true),
        Description("Gets or sets the outside labels position")
        ]
        public PyramidPyramidOutsideLabelPlacement PyramidOutsideLabelPlacement
        {
            get
            {
                PyramidPyramidOutsideLabelPlacement pyramidOutsideLabelPlacement =
                    (PyramidPyramidOutsideLabelPlacement)Enum.Parse(typeof(PyramidPyramidOutsideLabelPlacement), selectedSeries["PyramidOutsideLabelPlacement"]);

                return pyramidOutsideLabelPlacement;
            }
            set
            {
                selectedSeries["PyramidOutsideLabelPlacement"] =
                    ((PyramidPyramidOutsideLabelPlacement)value).ToString();
            }
        }
        #endregion

        #region PyramidLabelStyle
        public enum PyramidPyramidLabelStyle
        {
            Inside,
            Outside,
            OutsideInColumn,
            Disabled
        }
        [
        TypeConverter("PyramidLabelStyle"),
        Category("Custom Attributes"),
        Bindable(true),
        Description("Gets or sets the data point labels position")
        ]
        public PyramidPyramidLabelStyle PyramidLabelStyle
        {
            get
            {
                PyramidPyramidLabelStyle pyramidLabelStyle =
                    (PyramidPyramidLabelStyle)Enum.Parse(typeof(PyramidPyramidLabelStyle), selectedSeries["PyramidLabelStyle"]);

                return pyramidLabelStyle;
            }
            set
            {
                selectedSeries["PyramidLabelStyle"] = ((PyramidPyramidLabelStyle)value).ToString();
            }
        }
        #endregion

        #region PyramidMinPointHeight
        [
        Category("Custom Attributes"),
        Bindable(true),
        TypeConverter(typeof(float)),
        Description("Gets or sets the minimum height (in pixels) of data points")
        ]
        public float PyramidMinPointHeight
        {
            get
            {
                // With no attribute stored, the indexer gives null, and Convert.ToSingle turns a
                // null string into 0, so an unset height reads as 0.
                float pyramidMinPointHeight = Convert.ToSingle(selectedSeries["PyramidMinPointHeight"]);

                return pyramidMinPointHeight;
            }
            set
            {
                // The number is written in the current culture's format, and the getter's
                // Convert.ToSingle reads it back in that same culture.
                selectedSeries["PyramidMinPointHeight"] =value.ToString();
            }
        }
        #endregion

        #region PyramidPointGap
        [
        Category("Custom Attributes"),
        Bindable(true),
        TypeConverter(typeof(float)),
        Description("Gets or sets the gap between points")
        ]
        public float PyramidPointGap
        {
            get
            {
                float pyramidPointGap = Convert.ToSingle(selectedSeries["PyramidPointGap"]);

                return pyramidPointGap;
            }
            set
            {
                selectedSeries["PyramidPointGap"] = value.ToString();
            }
        }
        #endregion

        #region CalloutLineColor
        [
        TypeConverter(typeof(Color)),
        Category("Custom Attributes"),
        Bindable(true),
        Description("Gets or sets the color for a candle if a data point's Close value is less that it's Open")
        ]
        public System.Drawing.Color CalloutLineColor
        {
            get
            {
                // Groups 1 to 4 are A, R, G, B, in the order the setter writes them; "128, 10, 20,
                // 30" gives A=128, R=10, G=20, B=30.
                Regex re = new Regex(@"(\d*), (\d*), (\d*), (\d*)");
                MatchCollection matches = re.Matches(selectedSeries["CalloutLineColor"]);

                // Only the first match is used. Text without the comma-and-space pattern leaves
                // matches empty, so matches[0] throws, and a component above 255 makes FromArgb
                // throw ArgumentException.
                int A = Convert.ToInt32(matches[0].Groups[1].Value);
                int R = Convert.ToInt32(matches[0].Groups[2].Value);
                int G = Convert.ToInt32(matches[0].Groups[3].Value);
                int B = Convert.ToInt32(matches[0].Groups[4].Value);

                return System.Drawing.Color.FromArgb(A, R, G, B);
            }
            set
            {
                // Written as "A, R, G, B" with a comma and a space, which is the only layout the
                // getter's pattern accepts.
                selectedSeries["CalloutLineColor"] = value.A + ", " + value.R + ", " + value.G + ", " + value.B;
            }
        }
        #endregion

        #region PyramidValueType
        public enum PyramidPyramidValueType
        {
            Linear,
            Surface
        }

        [
        Category("Custom Attributes"),
        Bindable(true),
        TypeConverter("PyramidPyramidStyle"),
        Description("Gets or sets the appearance of the Pyramid")
        ]
        public PyramidPyramidValueType PyramidValueType
        {
            get
            {
                // Only Linear and Surface parse. Validate makes sure some value exists, but the
                // stored text must still be one of these names.
                PyramidPyramidValueType pyramidValueType = 
                    (PyramidPyramidValueType)Enum.Parse(typeof(PyramidPyramidValueType), selectedSeries["PyramidValueType"]);

                return pyramidValueType;
            }
            set
            {
                selectedSeries["PyramidValueType"] = ((PyramidPyramidValueType)value).ToString();
            }
        }
        #endregion

        #endregion
    }

	#endregion

}
