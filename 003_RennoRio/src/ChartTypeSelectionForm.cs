/*
 * Builds the drop-down list of chart types that the property-grid editor shows. The constructor
 * registers chart types from add-in files in a temporary chart's type registry and reads every
 * registered name back through a non-public registry method. It then sorts the names and adds one
 * clickable row, with a preview image, per name to a scrolling panel. Clicking a row sets
 * ChartType, which raises ValueChanged and then stores the name in the public type field, where
 * the editor reads it.
 */
using System;
using System.Resources;
using System.Drawing;
using System.Drawing.Design;
using System.Windows.Forms;
using System.ComponentModel;
using System.Collections;
using System.Reflection;
using Dundas.Charting.WinControl.ChartTypes;
using Dundas.Charting.WinControl;

internal class ChartTypeSelectionForm : Control
{
    private System.ComponentModel.Container components = null;
    private EventHandler onValueChanged;
    Panel panel = new Panel();
    /// <summary>
    /// Holds the chosen name exactly as the row label shows it (for example StackedBar100) and
    /// stays empty until a row is clicked. The editor reads this field because the ChartType getter
    /// always returns an empty string.
    /// </summary>
    public string type = "";
    Region lastUpdatedRegion = new Region();

    public ChartTypeSelectionForm()
    {
        // This call is required by the Windows.Forms Designer.
        InitializeComponent();

        // With Opaque set, no background is painted for this control; the docked panel covers the
        // whole area.
        SetStyle(ControlStyles.Opaque, true);
        SetStyle(ControlStyles.ResizeRedraw, true);
        panel.Dock = DockStyle.Fill;
        this.Controls.Add(panel);
        panel.AutoScroll = true;

        ResourceManager res_man = new ResourceManager("RennoRio.Properties.ChartImages", Assembly.GetExecutingAssembly());
        ArrayList names = new ArrayList();
        // A chart is created here only to obtain its ChartTypeRegistry service.
        Dundas.Charting.WinControl.Chart tempChart = new Dundas.Charting.WinControl.Chart();
        Dundas.Charting.WinControl.ChartTypes.ChartTypeRegistry registry = (Dundas.Charting.WinControl.ChartTypes.ChartTypeRegistry)tempChart.GetService(typeof(Dundas.Charting.WinControl.ChartTypes.ChartTypeRegistry));
        RennoRio.Utility util = new RennoRio.Utility();
        ArrayList fileList = util.getFiles();
        System.Collections.Specialized.StringCollection str_col = new System.Collections.Specialized.StringCollection();
        if (fileList != null)
        {
            foreach (string f in fileList)
            {
                Dundas.Charting.WinControl.ChartTypes.IChartType cht = util.GetChartTypes(f);
                if (cht != null)
                {
                    // An exception from registering one add-in type is swallowed, so the remaining
                    // files and the built-in types still load.
                    try
                    {
                        registry.Register(cht.Name, cht.GetType());
                    }
                    catch
                    {
                    }
                }
            }
        }

        // If anything below throws, including the case where the non-public method is not found
        // and mi is null, the rows added so far stay, the rest are skipped and "error" is written
        // to the console.
        try
        {
            Type ch_reg_type = typeof(Dundas.Charting.WinControl.ChartTypes.ChartTypeRegistry);
            MethodInfo mi = ch_reg_type.GetMethod("GetRegisteredChartTypes", BindingFlags.NonPublic | BindingFlags.Instance);
            str_col = (System.Collections.Specialized.StringCollection)mi.Invoke(registry, null);
            foreach (string s in str_col)
            {
                names.Add(s);
            }
            // The 100% names get a trailing 100 before sorting, so each sorts beside its Stacked
            // counterpart instead of by its leading digits; for example, 100%StackedBar becomes
            // StackedBar100 and lands just after StackedBar.
            for (int i = 0; i < names.Count; i++)
            {
                if (((string)names[i]).Equals("100%StackedBar"))
                {
                    names[i] = "StackedBar100";
                }
                if (((string)names[i]).Equals("100%StackedColumn"))
                {
                    names[i] = "StackedColumn100";
                }
                if (((string)names[i]).Equals("100%StackedArea"))
                {
                    names[i] = "StackedArea100";
                }
            }
            names.Sort();
            int count = 0;
            foreach (string s in names)
            {
                // The registry returned the 100% forms, so the lookup converts back to them. The
                // row is still labelled with s, so a click reports a name such as
                // StackedColumn100.
                string ss = s;
                if (ss.Equals("StackedBar100"))
                {
                    ss = "100%StackedBar";
                }
                if (ss.Equals("StackedColumn100"))
                {
                    ss = "100%StackedColumn";
                }
                if (ss.Equals("StackedArea100"))
                {
                    ss = "100%StackedArea";
                }
                Dundas.Charting.WinControl.ChartTypes.IChartType cht_type = registry.GetChartType(ss);
                Image img_type = cht_type.GetImage(registry);
                // A chart type that supplies no image gets the CustomType bitmap.
                if (img_type == null)
                {
                    img_type =  RennoRio.Properties.Resources.CustomType;
                }
                RennoRio.ChartTypeDropDownItem menuItem1 = new RennoRio.ChartTypeDropDownItem(img_type, s);
                // Rows sit 14 pixels apart in sorted order, so the third row is at y = 28. At the
                // 300-pixel height about 21 rows fit before the panel scrolls.
                menuItem1.Location = new Point(0, 14 * count);
                menuItem1.Click += new EventHandler(chartType_Click);
                panel.Controls.Add(menuItem1);
                count += 1;
            }
        }
        catch
        {
            Console.Write("error");
        }
        tempChart.Dispose();
    }

    protected void chartType_Click(object sender, EventArgs e)
    {
        RennoRio.ChartTypeDropDownItem menu = (RennoRio.ChartTypeDropDownItem)sender;
        this.ChartType = menu.ChartTypeName.Text;
    }

    protected override void Dispose(bool disposing)
    {
        base.Dispose(disposing);
        components.Dispose();
    }

    void InitializeComponent()
    {
        this.components = new System.ComponentModel.Container();
        this.Size = new System.Drawing.Size(130, 300);
    }

    /// <summary>
    /// Sets the selected chart type name and raises ValueChanged.
    /// </summary>
    [DefaultValue(0), Category("Data")]
    public string ChartType
    {
        get
        {
            return "";
        }
        set
        {
            // An empty name is ignored. The event fires before type is assigned; the editor's
            // handler only closes the drop-down, and the editor reads type after DropDownControl
            // returns.
            if (value != "")
            {
                OnValueChanged(EventArgs.Empty);
                this.type = value;
            }
        }

    }

    /// <summary>
    /// Event to catch when the value gets changed
    /// </summary>
    [Description("Raised when the Value displayed changes")]
    public event EventHandler ValueChanged
    {
        add { onValueChanged += value; }
        remove { onValueChanged -= value; }
    }

    /// <summary>
    /// Throws the ValueChanged event
    /// </summary>
    protected virtual void OnValueChanged(EventArgs e)
    {
        // Invokes the delegates.
        if (onValueChanged != null)
            onValueChanged(this, e);
    }
}
