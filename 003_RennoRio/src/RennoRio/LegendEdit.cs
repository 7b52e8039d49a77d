/*
 * Edits the custom items of the chart's legends: pick a legend, then add, remove or select one of
 * its custom items and change it in the property grid. Every change redraws the chart.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Dundas.Charting.WinControl;

namespace RennoRio
{
    public partial class LegendEdit : Form
    {
        private Chart chart1;

        public LegendEdit(Chart chart1)
        {
            InitializeComponent();
            this.chart1 = chart1;
            foreach (Legend each in chart1.Legends)
            {
                legendList.Items.Add(each.Name);
            }
            if (legendList.Items.Count > 0)
            {
                legendList.SelectedIndex = 0;
            }
        }

        private Legend legend
        {
            get { return chart1.Legends[legendList.Text]; }
        }

        /// <summary>
        /// Lists the item names of the chosen legend and selects the item at index, if there is one.
        /// </summary>
        private void fillItems(int index)
        {
            itemList.Items.Clear();
            for (int i = 0; i < legend.CustomItems.Count; i++)
            {
                itemList.Items.Add(legend.CustomItems[i].Name);
            }
            itemList.SelectedIndex = Math.Min(index, itemList.Items.Count - 1);
            if (itemList.SelectedIndex < 0)
            {
                grid.SelectedObject = null;
            }
            chart1.Invalidate();
        }

        private void legendList_SelectedIndexChanged(object sender, EventArgs e)
        {
            fillItems(0);
        }

        private void itemList_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (itemList.SelectedIndex >= 0)
            {
                grid.SelectedObject = legend.CustomItems[itemList.SelectedIndex];
            }
        }

        private void addButton_Click(object sender, EventArgs e)
        {
            legend.CustomItems.Add(Color.White, "Item" + (legend.CustomItems.Count + 1));
            fillItems(legend.CustomItems.Count - 1);
        }

        private void removeButton_Click(object sender, EventArgs e)
        {
            if (itemList.SelectedIndex >= 0)
            {
                int index = itemList.SelectedIndex;
                legend.CustomItems.RemoveAt(index);
                fillItems(index);
            }
        }

        private void grid_PropertyValueChanged(object s, PropertyValueChangedEventArgs e)
        {
            fillItems(itemList.SelectedIndex);
        }

        private void closeButton_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
