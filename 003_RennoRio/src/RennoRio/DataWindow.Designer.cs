namespace RennoRio
{
    partial class DataWindow
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.label1 = new System.Windows.Forms.Label();
            this.seriesSelection = new System.Windows.Forms.ListBox();
            this.mincheck = new System.Windows.Forms.CheckBox();
            this.maxCheck = new System.Windows.Forms.CheckBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.smoothDataCheck = new System.Windows.Forms.CheckBox();
            this.closeButton = new System.Windows.Forms.Button();
            this.selectedAxis = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.linePanel2 = new System.Windows.Forms.Panel();
            this.linePanel = new System.Windows.Forms.Panel();
            this.sensitivityGauge = new System.Windows.Forms.TrackBar();
            this.sensitivityLabel = new System.Windows.Forms.Label();
            this.yAxisPanel = new System.Windows.Forms.Panel();
            this.evenValuesCheck = new System.Windows.Forms.CheckBox();
            this.maxValue = new RegTextBox(this.components);
            this.minValue = new RegTextBox(this.components);
            this.sensitivityLabel2 = new System.Windows.Forms.Label();
            this.sensitivityLabel1 = new System.Windows.Forms.Label();
            this.xAxisPanel = new System.Windows.Forms.Panel();
            this.includeTimeCheck = new System.Windows.Forms.CheckBox();
            this.randomValues = new System.Windows.Forms.CheckBox();
            this.evenNumbers = new System.Windows.Forms.CheckBox();
            this.startDateLabel = new System.Windows.Forms.Label();
            this.dateTimePicker1 = new System.Windows.Forms.DateTimePicker();
            this.pickerLabel = new System.Windows.Forms.Label();
            this.intervalDisplay = new System.Windows.Forms.Label();
            this.intervalPicker = new System.Windows.Forms.TrackBar();
            this.radioNumeric = new System.Windows.Forms.RadioButton();
            this.radioDates = new System.Windows.Forms.RadioButton();
            this.label6 = new System.Windows.Forms.Label();
            this.addRemovePoints = new Dundas.Charting.DundadEditor.Button3D();
            this.doneButton = new Dundas.Charting.DundadEditor.Button3D();
            this.generateDataButton = new Dundas.Charting.DundadEditor.Button3D();
            this.titleLabel = new System.Windows.Forms.Label();
            this.panel5 = new System.Windows.Forms.Panel();
            this.panel6 = new System.Windows.Forms.Panel();
            this.generateCountries = new Dundas.Charting.DundadEditor.Button3D();
            this.generateNames = new Dundas.Charting.DundadEditor.Button3D();
            this.generateProducts = new Dundas.Charting.DundadEditor.Button3D();
            this.removeLabels = new Dundas.Charting.DundadEditor.Button3D();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sensitivityGauge)).BeginInit();
            this.yAxisPanel.SuspendLayout();
            this.xAxisPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.intervalPicker)).BeginInit();
            this.panel5.SuspendLayout();
            this.panel6.SuspendLayout();
            this.SuspendLayout();
            // 
            // dataGridView1
            // 
            this.dataGridView1.BackgroundColor = System.Drawing.Color.LightGray;
            this.dataGridView1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Location = new System.Drawing.Point(170, 48);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.Size = new System.Drawing.Size(486, 472);
            this.dataGridView1.TabIndex = 0;
            this.dataGridView1.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellEndEdit);
            this.dataGridView1.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dataGridView1_DataError);
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Location = new System.Drawing.Point(10, 34);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(153, 16);
            this.label1.TabIndex = 2;
            this.label1.Text = "Series:";
            // 
            // seriesSelection
            // 
            this.seriesSelection.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.seriesSelection.FormattingEnabled = true;
            this.seriesSelection.Location = new System.Drawing.Point(0, 0);
            this.seriesSelection.Name = "seriesSelection";
            this.seriesSelection.Size = new System.Drawing.Size(151, 169);
            this.seriesSelection.TabIndex = 4;
            this.seriesSelection.TabStop = false;
            this.seriesSelection.SelectedIndexChanged += new System.EventHandler(this.seriesSelection_SelectedIndexChanged);
            // 
            // mincheck
            // 
            this.mincheck.AutoSize = true;
            this.mincheck.BackColor = System.Drawing.Color.Transparent;
            this.mincheck.ForeColor = System.Drawing.Color.White;
            this.mincheck.Location = new System.Drawing.Point(6, 22);
            this.mincheck.Name = "mincheck";
            this.mincheck.Size = new System.Drawing.Size(67, 17);
            this.mincheck.TabIndex = 5;
            this.mincheck.TabStop = false;
            this.mincheck.Text = "Minimum";
            this.mincheck.UseVisualStyleBackColor = false;
            this.mincheck.CheckedChanged += new System.EventHandler(this.mincheck_CheckedChanged);
            // 
            // maxCheck
            // 
            this.maxCheck.AutoSize = true;
            this.maxCheck.BackColor = System.Drawing.Color.Transparent;
            this.maxCheck.ForeColor = System.Drawing.Color.White;
            this.maxCheck.Location = new System.Drawing.Point(6, 44);
            this.maxCheck.Name = "maxCheck";
            this.maxCheck.Size = new System.Drawing.Size(70, 17);
            this.maxCheck.TabIndex = 6;
            this.maxCheck.TabStop = false;
            this.maxCheck.Text = "Maximum";
            this.maxCheck.UseVisualStyleBackColor = false;
            this.maxCheck.CheckedChanged += new System.EventHandler(this.maxCheck_CheckedChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.ForeColor = System.Drawing.Color.White;
            this.label2.Location = new System.Drawing.Point(47, 1);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(75, 13);
            this.label2.TabIndex = 10;
            this.label2.Text = "Y-Axis Options";
            // 
            // label3
            // 
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Location = new System.Drawing.Point(169, 32);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(468, 14);
            this.label3.TabIndex = 11;
            this.label3.Text = "Series Data:";
            // 
            // smoothDataCheck
            // 
            this.smoothDataCheck.AutoSize = true;
            this.smoothDataCheck.BackColor = System.Drawing.Color.Transparent;
            this.smoothDataCheck.ForeColor = System.Drawing.Color.White;
            this.smoothDataCheck.Location = new System.Drawing.Point(6, 85);
            this.smoothDataCheck.Name = "smoothDataCheck";
            this.smoothDataCheck.Size = new System.Drawing.Size(80, 17);
            this.smoothDataCheck.TabIndex = 12;
            this.smoothDataCheck.TabStop = false;
            this.smoothDataCheck.Text = "Trend Data";
            this.smoothDataCheck.UseVisualStyleBackColor = false;
            this.smoothDataCheck.CheckedChanged += new System.EventHandler(this.smoothDataCheck_CheckedChanged);
            // 
            // closeButton
            // 
            this.closeButton.BackgroundImage = global::RennoRio.Properties.Resources.WB_Close;
            this.closeButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.closeButton.FlatAppearance.BorderSize = 0;
            this.closeButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.closeButton.ForeColor = System.Drawing.Color.LightSteelBlue;
            this.closeButton.Location = new System.Drawing.Point(632, 6);
            this.closeButton.Name = "closeButton";
            this.closeButton.Size = new System.Drawing.Size(16, 15);
            this.closeButton.TabIndex = 15;
            this.closeButton.UseVisualStyleBackColor = true;
            this.closeButton.MouseLeave += new System.EventHandler(this.closeButton_MouseLeave);
            this.closeButton.Click += new System.EventHandler(this.closeButton_Click);
            this.closeButton.MouseDown += new System.Windows.Forms.MouseEventHandler(this.closeButton_MouseDown);
            this.closeButton.MouseUp += new System.Windows.Forms.MouseEventHandler(this.closeButton_MouseUp);
            this.closeButton.MouseEnter += new System.EventHandler(this.closeButton_MouseHover);
            // 
            // selectedAxis
            // 
            this.selectedAxis.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.selectedAxis.FormattingEnabled = true;
            this.selectedAxis.Location = new System.Drawing.Point(30, 241);
            this.selectedAxis.Name = "selectedAxis";
            this.selectedAxis.Size = new System.Drawing.Size(121, 21);
            this.selectedAxis.TabIndex = 0;
            this.selectedAxis.TabStop = false;
            this.selectedAxis.SelectedIndexChanged += new System.EventHandler(this.selectedAxis_SelectedIndexChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.ForeColor = System.Drawing.Color.White;
            this.label4.Location = new System.Drawing.Point(68, 225);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(42, 13);
            this.label4.TabIndex = 18;
            this.label4.Text = "Values:";
            // 
            // linePanel2
            // 
            this.linePanel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.linePanel2.ForeColor = System.Drawing.Color.White;
            this.linePanel2.Location = new System.Drawing.Point(13, 328);
            this.linePanel2.Name = "linePanel2";
            this.linePanel2.Size = new System.Drawing.Size(150, 2);
            this.linePanel2.TabIndex = 19;
            // 
            // linePanel
            // 
            this.linePanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.linePanel.ForeColor = System.Drawing.Color.White;
            this.linePanel.Location = new System.Drawing.Point(13, 271);
            this.linePanel.Name = "linePanel";
            this.linePanel.Size = new System.Drawing.Size(150, 2);
            this.linePanel.TabIndex = 20;
            // 
            // sensitivityGauge
            // 
            this.sensitivityGauge.AutoSize = false;
            this.sensitivityGauge.BackColor = System.Drawing.Color.FromArgb(46, 100, 174);
            this.sensitivityGauge.Location = new System.Drawing.Point(28, 118);
            this.sensitivityGauge.Maximum = 50;
            this.sensitivityGauge.Minimum = 2;
            this.sensitivityGauge.Name = "sensitivityGauge";
            this.sensitivityGauge.Size = new System.Drawing.Size(106, 32);
            this.sensitivityGauge.TabIndex = 24;
            this.sensitivityGauge.TabStop = false;
            this.sensitivityGauge.TickFrequency = 10;
            this.sensitivityGauge.Value = 2;
            this.sensitivityGauge.Visible = false;
            // 
            // sensitivityLabel
            // 
            this.sensitivityLabel.AutoSize = true;
            this.sensitivityLabel.BackColor = System.Drawing.Color.Transparent;
            this.sensitivityLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sensitivityLabel.ForeColor = System.Drawing.Color.White;
            this.sensitivityLabel.Location = new System.Drawing.Point(50, 104);
            this.sensitivityLabel.Name = "sensitivityLabel";
            this.sensitivityLabel.Size = new System.Drawing.Size(57, 13);
            this.sensitivityLabel.TabIndex = 25;
            this.sensitivityLabel.Text = "Sensitivity:";
            this.sensitivityLabel.Visible = false;
            // 
            // yAxisPanel
            // 
            this.yAxisPanel.BackColor = System.Drawing.Color.Transparent;
            this.yAxisPanel.Controls.Add(this.evenValuesCheck);
            this.yAxisPanel.Controls.Add(this.maxValue);
            this.yAxisPanel.Controls.Add(this.minValue);
            this.yAxisPanel.Controls.Add(this.sensitivityLabel2);
            this.yAxisPanel.Controls.Add(this.sensitivityLabel1);
            this.yAxisPanel.Controls.Add(this.sensitivityLabel);
            this.yAxisPanel.Controls.Add(this.sensitivityGauge);
            this.yAxisPanel.Controls.Add(this.smoothDataCheck);
            this.yAxisPanel.Controls.Add(this.label2);
            this.yAxisPanel.Controls.Add(this.maxCheck);
            this.yAxisPanel.Controls.Add(this.mincheck);
            this.yAxisPanel.Location = new System.Drawing.Point(399, 110);
            this.yAxisPanel.Name = "yAxisPanel";
            this.yAxisPanel.Size = new System.Drawing.Size(161, 163);
            this.yAxisPanel.TabIndex = 26;
            // 
            // evenValuesCheck
            // 
            this.evenValuesCheck.AutoSize = true;
            this.evenValuesCheck.BackColor = System.Drawing.Color.Transparent;
            this.evenValuesCheck.Checked = true;
            this.evenValuesCheck.CheckState = System.Windows.Forms.CheckState.Checked;
            this.evenValuesCheck.ForeColor = System.Drawing.Color.White;
            this.evenValuesCheck.Location = new System.Drawing.Point(6, 65);
            this.evenValuesCheck.Name = "evenValuesCheck";
            this.evenValuesCheck.Size = new System.Drawing.Size(96, 17);
            this.evenValuesCheck.TabIndex = 30;
            this.evenValuesCheck.TabStop = false;
            this.evenValuesCheck.Text = "Even Numbers";
            this.evenValuesCheck.UseVisualStyleBackColor = false;
            // 
            // maxValue
            // 
            this.maxValue.Enabled = false;
            this.maxValue.Location = new System.Drawing.Point(92, 44);
            this.maxValue.Name = "maxValue";
            this.maxValue.Regular_Expression = "^-?\\d+$";
            this.maxValue.Size = new System.Drawing.Size(64, 20);
            this.maxValue.TabIndex = 29;
            this.maxValue.TabStop = false;
            this.maxValue.Text = "100";
            // 
            // minValue
            // 
            this.minValue.Enabled = false;
            this.minValue.Location = new System.Drawing.Point(92, 19);
            this.minValue.Name = "minValue";
            this.minValue.Regular_Expression = "^-?\\d+$";
            this.minValue.Size = new System.Drawing.Size(64, 20);
            this.minValue.TabIndex = 28;
            this.minValue.TabStop = false;
            this.minValue.Text = "0";
            // 
            // sensitivityLabel2
            // 
            this.sensitivityLabel2.AutoSize = true;
            this.sensitivityLabel2.BackColor = System.Drawing.Color.Transparent;
            this.sensitivityLabel2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sensitivityLabel2.ForeColor = System.Drawing.Color.White;
            this.sensitivityLabel2.Location = new System.Drawing.Point(111, 147);
            this.sensitivityLabel2.Name = "sensitivityLabel2";
            this.sensitivityLabel2.Size = new System.Drawing.Size(29, 13);
            this.sensitivityLabel2.TabIndex = 27;
            this.sensitivityLabel2.Text = "Less";
            this.sensitivityLabel2.Visible = false;
            // 
            // sensitivityLabel1
            // 
            this.sensitivityLabel1.AutoSize = true;
            this.sensitivityLabel1.BackColor = System.Drawing.Color.Transparent;
            this.sensitivityLabel1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sensitivityLabel1.ForeColor = System.Drawing.Color.White;
            this.sensitivityLabel1.Location = new System.Drawing.Point(24, 147);
            this.sensitivityLabel1.Name = "sensitivityLabel1";
            this.sensitivityLabel1.Size = new System.Drawing.Size(31, 13);
            this.sensitivityLabel1.TabIndex = 26;
            this.sensitivityLabel1.Text = "More";
            this.sensitivityLabel1.Visible = false;
            // 
            // xAxisPanel
            // 
            this.xAxisPanel.BackColor = System.Drawing.Color.Transparent;
            this.xAxisPanel.Controls.Add(this.includeTimeCheck);
            this.xAxisPanel.Controls.Add(this.randomValues);
            this.xAxisPanel.Controls.Add(this.evenNumbers);
            this.xAxisPanel.Controls.Add(this.startDateLabel);
            this.xAxisPanel.Controls.Add(this.dateTimePicker1);
            this.xAxisPanel.Controls.Add(this.pickerLabel);
            this.xAxisPanel.Controls.Add(this.intervalDisplay);
            this.xAxisPanel.Controls.Add(this.intervalPicker);
            this.xAxisPanel.Controls.Add(this.radioNumeric);
            this.xAxisPanel.Controls.Add(this.radioDates);
            this.xAxisPanel.Controls.Add(this.label6);
            this.xAxisPanel.Location = new System.Drawing.Point(200, 99);
            this.xAxisPanel.Name = "xAxisPanel";
            this.xAxisPanel.Size = new System.Drawing.Size(161, 163);
            this.xAxisPanel.TabIndex = 27;
            // 
            // includeTimeCheck
            // 
            this.includeTimeCheck.AutoSize = true;
            this.includeTimeCheck.Checked = true;
            this.includeTimeCheck.CheckState = System.Windows.Forms.CheckState.Checked;
            this.includeTimeCheck.ForeColor = System.Drawing.Color.White;
            this.includeTimeCheck.Location = new System.Drawing.Point(14, 147);
            this.includeTimeCheck.Name = "includeTimeCheck";
            this.includeTimeCheck.Size = new System.Drawing.Size(87, 17);
            this.includeTimeCheck.TabIndex = 33;
            this.includeTimeCheck.Text = "Include Time";
            this.includeTimeCheck.UseVisualStyleBackColor = true;
            // 
            // randomValues
            // 
            this.randomValues.AutoSize = true;
            this.randomValues.BackColor = System.Drawing.Color.Transparent;
            this.randomValues.ForeColor = System.Drawing.Color.White;
            this.randomValues.Location = new System.Drawing.Point(36, 64);
            this.randomValues.Name = "randomValues";
            this.randomValues.Size = new System.Drawing.Size(101, 17);
            this.randomValues.TabIndex = 32;
            this.randomValues.TabStop = false;
            this.randomValues.Text = "Random Values";
            this.randomValues.UseVisualStyleBackColor = false;
            this.randomValues.Visible = false;
            this.randomValues.CheckedChanged += new System.EventHandler(this.randomValues_CheckedChanged);
            // 
            // evenNumbers
            // 
            this.evenNumbers.AutoSize = true;
            this.evenNumbers.BackColor = System.Drawing.Color.Transparent;
            this.evenNumbers.Checked = true;
            this.evenNumbers.CheckState = System.Windows.Forms.CheckState.Checked;
            this.evenNumbers.ForeColor = System.Drawing.Color.White;
            this.evenNumbers.Location = new System.Drawing.Point(36, 46);
            this.evenNumbers.Name = "evenNumbers";
            this.evenNumbers.Size = new System.Drawing.Size(64, 17);
            this.evenNumbers.TabIndex = 31;
            this.evenNumbers.TabStop = false;
            this.evenNumbers.Text = "Integers";
            this.evenNumbers.UseVisualStyleBackColor = false;
            this.evenNumbers.Visible = false;
            // 
            // startDateLabel
            // 
            this.startDateLabel.AutoSize = true;
            this.startDateLabel.ForeColor = System.Drawing.Color.White;
            this.startDateLabel.Location = new System.Drawing.Point(11, 44);
            this.startDateLabel.Name = "startDateLabel";
            this.startDateLabel.Size = new System.Drawing.Size(58, 13);
            this.startDateLabel.TabIndex = 30;
            this.startDateLabel.Text = "Start Date:";
            // 
            // dateTimePicker1
            // 
            this.dateTimePicker1.CustomFormat = "MM/dd/yyyy  HH:mm:ss";
            this.dateTimePicker1.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePicker1.Location = new System.Drawing.Point(12, 59);
            this.dateTimePicker1.Name = "dateTimePicker1";
            this.dateTimePicker1.Size = new System.Drawing.Size(146, 20);
            this.dateTimePicker1.TabIndex = 13;
            this.dateTimePicker1.TabStop = false;
            // 
            // pickerLabel
            // 
            this.pickerLabel.AutoSize = true;
            this.pickerLabel.ForeColor = System.Drawing.Color.White;
            this.pickerLabel.Location = new System.Drawing.Point(59, 85);
            this.pickerLabel.Name = "pickerLabel";
            this.pickerLabel.Size = new System.Drawing.Size(45, 13);
            this.pickerLabel.TabIndex = 28;
            this.pickerLabel.Text = "Interval:";
            // 
            // intervalDisplay
            // 
            this.intervalDisplay.ForeColor = System.Drawing.Color.White;
            this.intervalDisplay.Location = new System.Drawing.Point(33, 128);
            this.intervalDisplay.Name = "intervalDisplay";
            this.intervalDisplay.Size = new System.Drawing.Size(97, 17);
            this.intervalDisplay.TabIndex = 27;
            this.intervalDisplay.Text = "Years";
            this.intervalDisplay.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // intervalPicker
            // 
            this.intervalPicker.AutoSize = false;
            this.intervalPicker.BackColor = System.Drawing.Color.FromArgb(47, 103, 178);
            this.intervalPicker.Location = new System.Drawing.Point(29, 98);
            this.intervalPicker.Maximum = 7;
            this.intervalPicker.Name = "intervalPicker";
            this.intervalPicker.Size = new System.Drawing.Size(106, 32);
            this.intervalPicker.TabIndex = 14;
            this.intervalPicker.TabStop = false;
            this.intervalPicker.Scroll += new System.EventHandler(this.intervalPicker_Scroll);
            // 
            // radioNumeric
            // 
            this.radioNumeric.AutoSize = true;
            this.radioNumeric.ForeColor = System.Drawing.Color.White;
            this.radioNumeric.Location = new System.Drawing.Point(85, 19);
            this.radioNumeric.Name = "radioNumeric";
            this.radioNumeric.Size = new System.Drawing.Size(64, 17);
            this.radioNumeric.TabIndex = 12;
            this.radioNumeric.Text = "Numeric";
            this.radioNumeric.UseVisualStyleBackColor = true;
            this.radioNumeric.CheckedChanged += new System.EventHandler(this.radioNumeric_CheckedChanged);
            // 
            // radioDates
            // 
            this.radioDates.AutoSize = true;
            this.radioDates.Checked = true;
            this.radioDates.ForeColor = System.Drawing.Color.White;
            this.radioDates.Location = new System.Drawing.Point(15, 19);
            this.radioDates.Name = "radioDates";
            this.radioDates.Size = new System.Drawing.Size(53, 17);
            this.radioDates.TabIndex = 11;
            this.radioDates.TabStop = true;
            this.radioDates.Text = "Dates";
            this.radioDates.UseVisualStyleBackColor = true;
            this.radioDates.CheckedChanged += new System.EventHandler(this.radioDates_CheckedChanged);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.BackColor = System.Drawing.Color.Transparent;
            this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.ForeColor = System.Drawing.Color.White;
            this.label6.Location = new System.Drawing.Point(41, 1);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(78, 13);
            this.label6.TabIndex = 10;
            this.label6.Text = "X-Axis  Options";
            // 
            // addRemovePoints
            // 
            this.addRemovePoints.BackColor = System.Drawing.Color.Silver;
            this.addRemovePoints.Location = new System.Drawing.Point(30, 279);
            this.addRemovePoints.Name = "addRemovePoints";
            this.addRemovePoints.ParentBackColor = System.Drawing.SystemColors.Control;
            this.addRemovePoints.Size = new System.Drawing.Size(119, 23);
            this.addRemovePoints.TabIndex = 1;
            this.addRemovePoints.Text = "Add/Remove Points";
            this.addRemovePoints.UseVisualStyleBackColor = false;
            this.addRemovePoints.Click += new System.EventHandler(this.addRemovePoints_Click);
            // 
            // doneButton
            // 
            this.doneButton.BackColor = System.Drawing.Color.Silver;
            this.doneButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.doneButton.Location = new System.Drawing.Point(38, 2);
            this.doneButton.Name = "doneButton";
            this.doneButton.ParentBackColor = System.Drawing.Color.FromArgb(64, 95, 165);
            this.doneButton.Size = new System.Drawing.Size(90, 23);
            this.doneButton.TabIndex = 3;
            this.doneButton.Text = "Close";
            this.doneButton.UseVisualStyleBackColor = false;
            this.doneButton.Click += new System.EventHandler(this.cancelButton_Click);
            // 
            // generateDataButton
            // 
            this.generateDataButton.BackColor = System.Drawing.Color.Silver;
            this.generateDataButton.Location = new System.Drawing.Point(32, 303);
            this.generateDataButton.Name = "generateDataButton";
            this.generateDataButton.ParentBackColor = System.Drawing.SystemColors.Control;
            this.generateDataButton.Size = new System.Drawing.Size(117, 23);
            this.generateDataButton.TabIndex = 2;
            this.generateDataButton.Text = "Generate Data";
            this.generateDataButton.UseVisualStyleBackColor = false;
            this.generateDataButton.Click += new System.EventHandler(this.generateData_Click);
            // 
            // titleLabel
            // 
            this.titleLabel.AutoSize = true;
            this.titleLabel.BackColor = System.Drawing.Color.Transparent;
            this.titleLabel.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.titleLabel.ForeColor = System.Drawing.Color.Black;
            this.titleLabel.Location = new System.Drawing.Point(288, 6);
            this.titleLabel.Name = "titleLabel";
            this.titleLabel.Size = new System.Drawing.Size(93, 15);
            this.titleLabel.TabIndex = 28;
            this.titleLabel.Text = "Data Generator";
            this.titleLabel.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Templates_MouseMove);
            this.titleLabel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Templates_MouseDown);
            this.titleLabel.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Templates_MouseUp);
            // 
            // panel5
            // 
            this.panel5.BackColor = System.Drawing.Color.Transparent;
            this.panel5.Controls.Add(this.seriesSelection);
            this.panel5.Location = new System.Drawing.Point(10, 49);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(151, 162);
            this.panel5.TabIndex = 29;
            // 
            // panel6
            // 
            this.panel6.BackColor = System.Drawing.Color.Transparent;
            this.panel6.Controls.Add(this.doneButton);
            this.panel6.Location = new System.Drawing.Point(5, 499);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(154, 26);
            this.panel6.TabIndex = 33;
            // 
            // generateCountries
            // 
            this.generateCountries.BackColor = System.Drawing.Color.Silver;
            this.generateCountries.Location = new System.Drawing.Point(30, 444);
            this.generateCountries.Name = "generateCountries";
            this.generateCountries.ParentBackColor = System.Drawing.SystemColors.Control;
            this.generateCountries.Size = new System.Drawing.Size(117, 23);
            this.generateCountries.TabIndex = 37;
            this.generateCountries.TabStop = false;
            this.generateCountries.Text = "Generate Countries";
            this.generateCountries.UseVisualStyleBackColor = false;
            this.generateCountries.Visible = false;
            this.generateCountries.Click += new System.EventHandler(this.generateCountries_Click);
            // 
            // generateNames
            // 
            this.generateNames.BackColor = System.Drawing.Color.Silver;
            this.generateNames.Location = new System.Drawing.Point(30, 415);
            this.generateNames.Name = "generateNames";
            this.generateNames.ParentBackColor = System.Drawing.SystemColors.Control;
            this.generateNames.Size = new System.Drawing.Size(117, 23);
            this.generateNames.TabIndex = 36;
            this.generateNames.TabStop = false;
            this.generateNames.Text = "Generate Names";
            this.generateNames.UseVisualStyleBackColor = false;
            this.generateNames.Visible = false;
            this.generateNames.Click += new System.EventHandler(this.generateNames_Click);
            // 
            // generateProducts
            // 
            this.generateProducts.BackColor = System.Drawing.Color.Silver;
            this.generateProducts.Location = new System.Drawing.Point(30, 386);
            this.generateProducts.Name = "generateProducts";
            this.generateProducts.ParentBackColor = System.Drawing.SystemColors.Control;
            this.generateProducts.Size = new System.Drawing.Size(117, 23);
            this.generateProducts.TabIndex = 35;
            this.generateProducts.TabStop = false;
            this.generateProducts.Text = "Generate Products";
            this.generateProducts.UseVisualStyleBackColor = false;
            this.generateProducts.Visible = false;
            this.generateProducts.Click += new System.EventHandler(this.generateProducts_Click);
            // 
            // removeLabels
            // 
            this.removeLabels.BackColor = System.Drawing.Color.Silver;
            this.removeLabels.Location = new System.Drawing.Point(30, 359);
            this.removeLabels.Name = "removeLabels";
            this.removeLabels.ParentBackColor = System.Drawing.Color.FromArgb(132, 157, 206);
            this.removeLabels.Size = new System.Drawing.Size(117, 23);
            this.removeLabels.TabIndex = 34;
            this.removeLabels.TabStop = false;
            this.removeLabels.Text = "Remove AxisLabels";
            this.removeLabels.UseVisualStyleBackColor = false;
            this.removeLabels.Visible = false;
            this.removeLabels.Click += new System.EventHandler(this.removeLabels_Click);
            // 
            // DataWindow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(132, 157, 206);
            this.BackgroundImage = global::RennoRio.Properties.Resources.ifaceSelection;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.CancelButton = this.doneButton;
            this.ClientSize = new System.Drawing.Size(668, 535);
            this.Controls.Add(this.generateCountries);
            this.Controls.Add(this.generateNames);
            this.Controls.Add(this.panel6);
            this.Controls.Add(this.generateProducts);
            this.Controls.Add(this.panel5);
            this.Controls.Add(this.removeLabels);
            this.Controls.Add(this.titleLabel);
            this.Controls.Add(this.linePanel);
            this.Controls.Add(this.linePanel2);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.addRemovePoints);
            this.Controls.Add(this.selectedAxis);
            this.Controls.Add(this.closeButton);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.generateDataButton);
            this.Controls.Add(this.xAxisPanel);
            this.Controls.Add(this.yAxisPanel);
            this.Controls.Add(this.dataGridView1);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "DataWindow";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "DataWindow";
            this.TransparencyKey = System.Drawing.Color.FromArgb(132, 157, 206);
            this.Load += new System.EventHandler(this.DataWindow_Load);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Templates_MouseUp);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Templates_MouseDown);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Templates_MouseMove);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sensitivityGauge)).EndInit();
            this.yAxisPanel.ResumeLayout(false);
            this.yAxisPanel.PerformLayout();
            this.xAxisPanel.ResumeLayout(false);
            this.xAxisPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.intervalPicker)).EndInit();
            this.panel5.ResumeLayout(false);
            this.panel6.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.DataGridView dataGridView1;
        private Dundas.Charting.DundadEditor.Button3D generateDataButton;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ListBox seriesSelection;
        private System.Windows.Forms.CheckBox mincheck;
        private System.Windows.Forms.CheckBox maxCheck;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.CheckBox smoothDataCheck;
        private Dundas.Charting.DundadEditor.Button3D doneButton;
        private System.Windows.Forms.Button closeButton;
        private System.Windows.Forms.ComboBox selectedAxis;
        private Dundas.Charting.DundadEditor.Button3D addRemovePoints;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Panel linePanel2;
        private System.Windows.Forms.Panel linePanel;
        private System.Windows.Forms.TrackBar sensitivityGauge;
        private System.Windows.Forms.Label sensitivityLabel;
        private System.Windows.Forms.Panel yAxisPanel;
        private System.Windows.Forms.Panel xAxisPanel;
        private System.Windows.Forms.TrackBar intervalPicker;
        private System.Windows.Forms.RadioButton radioNumeric;
        private System.Windows.Forms.RadioButton radioDates;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label pickerLabel;
        private System.Windows.Forms.Label intervalDisplay;
        private System.Windows.Forms.DateTimePicker dateTimePicker1;
        private System.Windows.Forms.Label startDateLabel;
        private System.Windows.Forms.Label sensitivityLabel2;
        private System.Windows.Forms.Label sensitivityLabel1;
        private System.Windows.Forms.CheckBox evenNumbers;
        private System.Windows.Forms.CheckBox randomValues;
        private System.Windows.Forms.Label titleLabel;
        private RegTextBox minValue;
        private RegTextBox maxValue;
        private System.Windows.Forms.CheckBox evenValuesCheck;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.Panel panel6;
        private Dundas.Charting.DundadEditor.Button3D removeLabels;
        private Dundas.Charting.DundadEditor.Button3D generateCountries;
        private Dundas.Charting.DundadEditor.Button3D generateNames;
        private Dundas.Charting.DundadEditor.Button3D generateProducts;
        private System.Windows.Forms.CheckBox includeTimeCheck;
    }
}
