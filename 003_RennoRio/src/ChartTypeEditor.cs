/*
 * A property-grid editor that shows ChartTypeSelectionForm as a drop-down and paints a chart-type
 * icon beside the value. EditValue blocks in DropDownControl until the form's ValueChanged event
 * runs the handler that closes the drop-down, and then it returns the form's type field.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.Resources;
using System.Reflection;

public class ChartTypeEditor : UITypeEditor
{

    /// <summary>
    /// Stored in a field so that the ValueChanged handler can close the drop-down that EditValue
    /// opened.
    /// </summary>
    private IWindowsFormsEditorService edSvc;
    public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
    {
        if ((context != null) && (context.Instance != null) && (provider != null))
        {
            edSvc = (IWindowsFormsEditorService)provider.GetService(typeof(IWindowsFormsEditorService));
            if (edSvc != null)
            {
                ChartTypeSelectionForm lb = new ChartTypeSelectionForm();
                lb.ValueChanged += new EventHandler(this.ValueChanged);
                edSvc.DropDownControl(lb);
                // Only StackedBar100 is mapped back to its 100% name; StackedColumn100,
                // StackedArea100 and all other names are returned as listed. If the drop-down
                // closes without a click, type is still empty and the existing value is kept.
                if (lb.type.Equals("StackedBar100"))
                {
                    value = "100%StackedBar";
                }
                else if (!string.IsNullOrEmpty(lb.type))
                {
                    value = lb.type;
                }
                lb.Dispose();
            }
        }
        return value;
    }
    public override bool GetPaintValueSupported(ITypeDescriptorContext context)
    {
        return true;
    }

    public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
    {
        if ((context != null) && (context.Instance != null))
        {
            return UITypeEditorEditStyle.DropDown;
        }
        return base.GetEditStyle(context);

    }

    private void ValueChanged(object sender, EventArgs e)
    {
        if (edSvc != null)
        {
            edSvc.CloseDropDown();
        }
    }

    public override void PaintValue(System.Drawing.Design.PaintValueEventArgs e)
    {
        ResourceManager res_man = new ResourceManager("RennoRio.Properties.ChartImages", Assembly.GetExecutingAssembly());
        if (e.Value != null)
        {
            // The image name is the value followed by ChartType, so Pie reads PieChartType from
            // the ChartImages resources. Names with no such image get the CustomType bitmap, and a
            // null value draws nothing.
            Image img = (Image)res_man.GetObject(e.Value.ToString() + "ChartType");
            if (img != null)
            {
                using (img)
                {
                    e.Graphics.DrawImage(img, e.Bounds);
                }
            }
            else
            {
                using (Image custom = RennoRio.Properties.Resources.CustomType)
                {
                    e.Graphics.DrawImage(custom, e.Bounds);
                }
            }
        }
    }
}
