using ExpressThermo2007Pro.Properties;
namespace ExpressThermo2007Pro
{
	public partial class DownloadForm
	{
		/// <summary> 
		/// Part of the initializer
		/// </summary>
		private void InitializeComponentPart2()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DownloadForm));
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle11 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle12 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle13 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle14 = new System.Windows.Forms.DataGridViewCellStyle();

			this.helpProvider1.SetHelpKeyword(this.parameterTempThresholdLowAlarmLabel, null);
			this.helpProvider1.SetHelpNavigator(this.parameterTempThresholdLowAlarmLabel, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("parameterTempThresholdLowAlarmLabel.HelpNavigator"))));
			this.helpProvider1.SetHelpString(this.parameterTempThresholdLowAlarmLabel, null);
			this.parameterTempThresholdLowAlarmLabel.Name = "parameterTempThresholdLowAlarmLabel";
			this.helpProvider1.SetShowHelp(this.parameterTempThresholdLowAlarmLabel, ((bool)(resources.GetObject("parameterTempThresholdLowAlarmLabel.ShowHelp"))));
			this.downloadToolTip.SetToolTip(this.parameterTempThresholdLowAlarmLabel, resources.GetString("parameterTempThresholdLowAlarmLabel.ToolTip"));
			// 
			// parameterTempThresholdHighAlarmLabel
			// 
			this.parameterTempThresholdHighAlarmLabel.AccessibleDescription = null;
			this.parameterTempThresholdHighAlarmLabel.AccessibleName = null;
			resources.ApplyResources(this.parameterTempThresholdHighAlarmLabel, "parameterTempThresholdHighAlarmLabel");
			this.parameterTempThresholdHighAlarmLabel.Font = null;
			this.helpProvider1.SetHelpKeyword(this.parameterTempThresholdHighAlarmLabel, null);
			this.helpProvider1.SetHelpNavigator(this.parameterTempThresholdHighAlarmLabel, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("parameterTempThresholdHighAlarmLabel.HelpNavigator"))));
			this.helpProvider1.SetHelpString(this.parameterTempThresholdHighAlarmLabel, null);
			this.parameterTempThresholdHighAlarmLabel.Name = "parameterTempThresholdHighAlarmLabel";
			this.helpProvider1.SetShowHelp(this.parameterTempThresholdHighAlarmLabel, ((bool)(resources.GetObject("parameterTempThresholdHighAlarmLabel.ShowHelp"))));
			this.downloadToolTip.SetToolTip(this.parameterTempThresholdHighAlarmLabel, resources.GetString("parameterTempThresholdHighAlarmLabel.ToolTip"));
			// 
			// parameterTempLogEnabledCheckBox
			// 
			this.parameterTempLogEnabledCheckBox.AccessibleDescription = null;
			this.parameterTempLogEnabledCheckBox.AccessibleName = null;
			resources.ApplyResources(this.parameterTempLogEnabledCheckBox, "parameterTempLogEnabledCheckBox");
			this.parameterTempLogEnabledCheckBox.AutoCheck = false;
			this.parameterTempLogEnabledCheckBox.BackgroundImage = null;
			this.parameterTempLogEnabledCheckBox.Checked = true;
			this.parameterTempLogEnabledCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
			this.parameterTempLogEnabledCheckBox.Font = null;
			this.helpProvider1.SetHelpKeyword(this.parameterTempLogEnabledCheckBox, null);
			this.helpProvider1.SetHelpNavigator(this.parameterTempLogEnabledCheckBox, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("parameterTempLogEnabledCheckBox.HelpNavigator"))));
			this.helpProvider1.SetHelpString(this.parameterTempLogEnabledCheckBox, null);
			this.parameterTempLogEnabledCheckBox.Name = "parameterTempLogEnabledCheckBox";
			this.helpProvider1.SetShowHelp(this.parameterTempLogEnabledCheckBox, ((bool)(resources.GetObject("parameterTempLogEnabledCheckBox.ShowHelp"))));
			this.parameterTempLogEnabledCheckBox.ThreeState = true;
			this.downloadToolTip.SetToolTip(this.parameterTempLogEnabledCheckBox, resources.GetString("parameterTempLogEnabledCheckBox.ToolTip"));
			// 
			// parameterTempThresholdHighUnitLabel
			// 
			this.parameterTempThresholdHighUnitLabel.AccessibleDescription = null;
			this.parameterTempThresholdHighUnitLabel.AccessibleName = null;
			resources.ApplyResources(this.parameterTempThresholdHighUnitLabel, "parameterTempThresholdHighUnitLabel");
			this.parameterTempThresholdHighUnitLabel.Font = null;
			this.helpProvider1.SetHelpKeyword(this.parameterTempThresholdHighUnitLabel, null);
			this.helpProvider1.SetHelpNavigator(this.parameterTempThresholdHighUnitLabel, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("parameterTempThresholdHighUnitLabel.HelpNavigator"))));
			this.helpProvider1.SetHelpString(this.parameterTempThresholdHighUnitLabel, null);
			this.parameterTempThresholdHighUnitLabel.Name = "parameterTempThresholdHighUnitLabel";
			this.helpProvider1.SetShowHelp(this.parameterTempThresholdHighUnitLabel, ((bool)(resources.GetObject("parameterTempThresholdHighUnitLabel.ShowHelp"))));
			this.downloadToolTip.SetToolTip(this.parameterTempThresholdHighUnitLabel, resources.GetString("parameterTempThresholdHighUnitLabel.ToolTip"));
			// 
			// parameterTempThresholdLowTextBox
			// 
			this.parameterTempThresholdLowTextBox.AccessibleDescription = null;
			this.parameterTempThresholdLowTextBox.AccessibleName = null;
			resources.ApplyResources(this.parameterTempThresholdLowTextBox, "parameterTempThresholdLowTextBox");
			this.parameterTempThresholdLowTextBox.BackColor = System.Drawing.SystemColors.Window;
			this.parameterTempThresholdLowTextBox.BackgroundImage = null;
			this.parameterTempThresholdLowTextBox.Font = null;
			this.helpProvider1.SetHelpKeyword(this.parameterTempThresholdLowTextBox, null);
			this.helpProvider1.SetHelpNavigator(this.parameterTempThresholdLowTextBox, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("parameterTempThresholdLowTextBox.HelpNavigator"))));
			this.helpProvider1.SetHelpString(this.parameterTempThresholdLowTextBox, null);
			this.parameterTempThresholdLowTextBox.Name = "parameterTempThresholdLowTextBox";
			this.parameterTempThresholdLowTextBox.ReadOnly = true;
			this.helpProvider1.SetShowHelp(this.parameterTempThresholdLowTextBox, ((bool)(resources.GetObject("parameterTempThresholdLowTextBox.ShowHelp"))));
			this.downloadToolTip.SetToolTip(this.parameterTempThresholdLowTextBox, resources.GetString("parameterTempThresholdLowTextBox.ToolTip"));
			// 
			// parameterTempThresholdLowUnitLabel
			// 
			this.parameterTempThresholdLowUnitLabel.AccessibleDescription = null;
			this.parameterTempThresholdLowUnitLabel.AccessibleName = null;
			resources.ApplyResources(this.parameterTempThresholdLowUnitLabel, "parameterTempThresholdLowUnitLabel");
			this.parameterTempThresholdLowUnitLabel.Font = null;
			this.helpProvider1.SetHelpKeyword(this.parameterTempThresholdLowUnitLabel, null);
			this.helpProvider1.SetHelpNavigator(this.parameterTempThresholdLowUnitLabel, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("parameterTempThresholdLowUnitLabel.HelpNavigator"))));
			this.helpProvider1.SetHelpString(this.parameterTempThresholdLowUnitLabel, null);
			this.parameterTempThresholdLowUnitLabel.Name = "parameterTempThresholdLowUnitLabel";
			this.helpProvider1.SetShowHelp(this.parameterTempThresholdLowUnitLabel, ((bool)(resources.GetObject("parameterTempThresholdLowUnitLabel.ShowHelp"))));
			this.downloadToolTip.SetToolTip(this.parameterTempThresholdLowUnitLabel, resources.GetString("parameterTempThresholdLowUnitLabel.ToolTip"));
			// 
			// parameterTempThresholdHighCheckBox
			// 
			this.parameterTempThresholdHighCheckBox.AccessibleDescription = null;
			this.parameterTempThresholdHighCheckBox.AccessibleName = null;
			resources.ApplyResources(this.parameterTempThresholdHighCheckBox, "parameterTempThresholdHighCheckBox");
			this.parameterTempThresholdHighCheckBox.AutoCheck = false;
			this.parameterTempThresholdHighCheckBox.BackgroundImage = null;
			this.parameterTempThresholdHighCheckBox.Checked = true;
			this.parameterTempThresholdHighCheckBox.CheckState = System.Windows.Forms.CheckState.Indeterminate;
			this.parameterTempThresholdHighCheckBox.Font = null;
			this.helpProvider1.SetHelpKeyword(this.parameterTempThresholdHighCheckBox, null);
			this.helpProvider1.SetHelpNavigator(this.parameterTempThresholdHighCheckBox, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("parameterTempThresholdHighCheckBox.HelpNavigator"))));
			this.helpProvider1.SetHelpString(this.parameterTempThresholdHighCheckBox, null);
			this.parameterTempThresholdHighCheckBox.Name = "parameterTempThresholdHighCheckBox";
			this.helpProvider1.SetShowHelp(this.parameterTempThresholdHighCheckBox, ((bool)(resources.GetObject("parameterTempThresholdHighCheckBox.ShowHelp"))));
			this.parameterTempThresholdHighCheckBox.ThreeState = true;
			this.downloadToolTip.SetToolTip(this.parameterTempThresholdHighCheckBox, resources.GetString("parameterTempThresholdHighCheckBox.ToolTip"));
			// 
			// parameterTempThresholdHighTextBox
			// 
			this.parameterTempThresholdHighTextBox.AccessibleDescription = null;
			this.parameterTempThresholdHighTextBox.AccessibleName = null;
			resources.ApplyResources(this.parameterTempThresholdHighTextBox, "parameterTempThresholdHighTextBox");
			this.parameterTempThresholdHighTextBox.BackColor = System.Drawing.SystemColors.Window;
			this.parameterTempThresholdHighTextBox.BackgroundImage = null;
			this.parameterTempThresholdHighTextBox.Font = null;
			this.helpProvider1.SetHelpKeyword(this.parameterTempThresholdHighTextBox, null);
			this.helpProvider1.SetHelpNavigator(this.parameterTempThresholdHighTextBox, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("parameterTempThresholdHighTextBox.HelpNavigator"))));
			this.helpProvider1.SetHelpString(this.parameterTempThresholdHighTextBox, null);
			this.parameterTempThresholdHighTextBox.Name = "parameterTempThresholdHighTextBox";
			this.parameterTempThresholdHighTextBox.ReadOnly = true;
			this.helpProvider1.SetShowHelp(this.parameterTempThresholdHighTextBox, ((bool)(resources.GetObject("parameterTempThresholdHighTextBox.ShowHelp"))));
			this.downloadToolTip.SetToolTip(this.parameterTempThresholdHighTextBox, resources.GetString("parameterTempThresholdHighTextBox.ToolTip"));
			// 
			// parameterTempThresholdLowCheckBox
			// 
			this.parameterTempThresholdLowCheckBox.AccessibleDescription = null;
			this.parameterTempThresholdLowCheckBox.AccessibleName = null;
			resources.ApplyResources(this.parameterTempThresholdLowCheckBox, "parameterTempThresholdLowCheckBox");
			this.parameterTempThresholdLowCheckBox.AutoCheck = false;
			this.parameterTempThresholdLowCheckBox.BackgroundImage = null;
			this.parameterTempThresholdLowCheckBox.Checked = true;
			this.parameterTempThresholdLowCheckBox.CheckState = System.Windows.Forms.CheckState.Indeterminate;
			this.parameterTempThresholdLowCheckBox.Font = null;
			this.helpProvider1.SetHelpKeyword(this.parameterTempThresholdLowCheckBox, null);
			this.helpProvider1.SetHelpNavigator(this.parameterTempThresholdLowCheckBox, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("parameterTempThresholdLowCheckBox.HelpNavigator"))));
			this.helpProvider1.SetHelpString(this.parameterTempThresholdLowCheckBox, null);
			this.parameterTempThresholdLowCheckBox.Name = "parameterTempThresholdLowCheckBox";
			this.helpProvider1.SetShowHelp(this.parameterTempThresholdLowCheckBox, ((bool)(resources.GetObject("parameterTempThresholdLowCheckBox.ShowHelp"))));
			this.parameterTempThresholdLowCheckBox.ThreeState = true;
			this.downloadToolTip.SetToolTip(this.parameterTempThresholdLowCheckBox, resources.GetString("parameterTempThresholdLowCheckBox.ToolTip"));
			// 
			// logDataTabPage
			// 
			this.logDataTabPage.AccessibleDescription = null;
			this.logDataTabPage.AccessibleName = null;
			resources.ApplyResources(this.logDataTabPage, "logDataTabPage");
			this.logDataTabPage.BackgroundImage = null;
			this.logDataTabPage.Controls.Add(this.SamplesTakenLabel);
			this.logDataTabPage.Controls.Add(this.logDataGridView);
			this.logDataTabPage.Font = null;
			this.logDataTabPage.ForeColor = System.Drawing.SystemColors.ControlText;
			this.helpProvider1.SetHelpKeyword(this.logDataTabPage, null);
			this.helpProvider1.SetHelpNavigator(this.logDataTabPage, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("logDataTabPage.HelpNavigator"))));
			this.helpProvider1.SetHelpString(this.logDataTabPage, null);
			this.logDataTabPage.Image = global::ExpressThermo2007Pro.Properties.Resources.row_1616pl;
			this.logDataTabPage.ImageIndex = 1;
			this.logDataTabPage.InactiveBackColor = System.Drawing.Color.Empty;
			this.logDataTabPage.InactiveTextBackColor = System.Drawing.Color.Empty;
			this.logDataTabPage.InactiveTextColor = System.Drawing.Color.Empty;
			this.logDataTabPage.Name = "logDataTabPage";
			this.logDataTabPage.SelectBackColor = System.Drawing.Color.Empty;
			this.logDataTabPage.Selected = false;
			this.logDataTabPage.SelectTextBackColor = System.Drawing.Color.Empty;
			this.logDataTabPage.SelectTextColor = System.Drawing.Color.Empty;
			this.helpProvider1.SetShowHelp(this.logDataTabPage, ((bool)(resources.GetObject("logDataTabPage.ShowHelp"))));
			this.downloadToolTip.SetToolTip(this.logDataTabPage, resources.GetString("logDataTabPage.ToolTip"));
			this.logDataTabPage.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.logDataTabPage_HelpRequested);
			// 
			// SamplesTakenLabel
			// 
			this.SamplesTakenLabel.AccessibleDescription = null;
			this.SamplesTakenLabel.AccessibleName = null;
			resources.ApplyResources(this.SamplesTakenLabel, "SamplesTakenLabel");
			this.SamplesTakenLabel.Font = null;
			this.helpProvider1.SetHelpKeyword(this.SamplesTakenLabel, null);
			this.helpProvider1.SetHelpNavigator(this.SamplesTakenLabel, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("SamplesTakenLabel.HelpNavigator"))));
			this.helpProvider1.SetHelpString(this.SamplesTakenLabel, null);
			this.SamplesTakenLabel.Name = "SamplesTakenLabel";
			this.helpProvider1.SetShowHelp(this.SamplesTakenLabel, ((bool)(resources.GetObject("SamplesTakenLabel.ShowHelp"))));
			this.downloadToolTip.SetToolTip(this.SamplesTakenLabel, resources.GetString("SamplesTakenLabel.ToolTip"));
			// 
			// logDataGridView
			// 
			this.logDataGridView.AccessibleDescription = null;
			this.logDataGridView.AccessibleName = null;
			this.logDataGridView.AllowUserToAddRows = false;
			this.logDataGridView.AllowUserToDeleteRows = false;
			this.logDataGridView.AllowUserToResizeColumns = false;
			this.logDataGridView.AllowUserToResizeRows = false;
			resources.ApplyResources(this.logDataGridView, "logDataGridView");
			this.logDataGridView.BackgroundColor = System.Drawing.Color.WhiteSmoke;
			this.logDataGridView.BackgroundImage = null;
			this.logDataGridView.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.logDataGridView.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
			dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.ControlLightLight;
			dataGridViewCellStyle1.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World);
			dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
			dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.logDataGridView.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
			this.logDataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dateTime,
            this.ElapsedTime,
            this.temperatureCol,
            this.tTFTopCol,
            this.MCurveTopCol,
            this.temperatureMCol,
            this.tTFMidCol,
            this.mCurveMidCol,
            this.temperatureBCol,
            this.tTFBotCol,
            this.mCurveBotCol,
            this.humidityCol,
            this.dewPointCol});
			this.logDataGridView.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
			this.logDataGridView.Font = null;
			this.logDataGridView.GridColor = System.Drawing.SystemColors.ControlLight;
			this.helpProvider1.SetHelpKeyword(this.logDataGridView, null);
			this.helpProvider1.SetHelpNavigator(this.logDataGridView, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("logDataGridView.HelpNavigator"))));
			this.helpProvider1.SetHelpString(this.logDataGridView, null);
			this.logDataGridView.MultiSelect = false;
			this.logDataGridView.Name = "logDataGridView";
			this.logDataGridView.ReadOnly = true;
			this.logDataGridView.RowHeadersVisible = false;
			this.logDataGridView.ShowEditingIcon = false;
			this.helpProvider1.SetShowHelp(this.logDataGridView, ((bool)(resources.GetObject("logDataGridView.ShowHelp"))));
			this.downloadToolTip.SetToolTip(this.logDataGridView, resources.GetString("logDataGridView.ToolTip"));
			this.logDataGridView.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.logDataGridView_CellFormatting);
			this.logDataGridView.RowsAdded += new System.Windows.Forms.DataGridViewRowsAddedEventHandler(this.logDataGridView_RowsAdded);
			this.logDataGridView.Resize += new System.EventHandler(this.logDataGridView_Resize);
			this.logDataGridView.RowsRemoved += new System.Windows.Forms.DataGridViewRowsRemovedEventHandler(this.logDataGridView_RowsRemoved);
			// 
			// dateTime
			// 
			this.dateTime.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.dateTime.DataPropertyName = "DateTime";
			dataGridViewCellStyle2.Format = "G";
			dataGridViewCellStyle2.NullValue = null;
			this.dateTime.DefaultCellStyle = dataGridViewCellStyle2;
			resources.ApplyResources(this.dateTime, "dateTime");
			this.dateTime.Name = "dateTime";
			this.dateTime.ReadOnly = true;
			// 
			// ElapsedTime
			// 
			this.ElapsedTime.DataPropertyName = "ElapsedTime";
			dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			this.ElapsedTime.DefaultCellStyle = dataGridViewCellStyle3;
			resources.ApplyResources(this.ElapsedTime, "ElapsedTime");
			this.ElapsedTime.Name = "ElapsedTime";
			this.ElapsedTime.ReadOnly = true;
			// 
			// temperatureCol
			// 
			this.temperatureCol.DataPropertyName = "Temperature";
			dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle4.NullValue = null;
			this.temperatureCol.DefaultCellStyle = dataGridViewCellStyle4;
			resources.ApplyResources(this.temperatureCol, "temperatureCol");
			this.temperatureCol.Name = "temperatureCol";
			this.temperatureCol.ReadOnly = true;
			// 
			// tTFTopCol
			// 
			this.tTFTopCol.DataPropertyName = "TTFTop";
			dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			this.tTFTopCol.DefaultCellStyle = dataGridViewCellStyle5;
			resources.ApplyResources(this.tTFTopCol, "tTFTopCol");
			this.tTFTopCol.Name = "tTFTopCol";
			this.tTFTopCol.ReadOnly = true;
			// 
			// MCurveTopCol
			// 
			this.MCurveTopCol.DataPropertyName = "MCurveTop";
			dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			this.MCurveTopCol.DefaultCellStyle = dataGridViewCellStyle6;
			resources.ApplyResources(this.MCurveTopCol, "MCurveTopCol");
			this.MCurveTopCol.Name = "MCurveTopCol";
			this.MCurveTopCol.ReadOnly = true;
			// 
			// temperatureMCol
			// 
			this.temperatureMCol.DataPropertyName = "TemperatureMid";
			dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			this.temperatureMCol.DefaultCellStyle = dataGridViewCellStyle7;
			resources.ApplyResources(this.temperatureMCol, "temperatureMCol");
			this.temperatureMCol.Name = "temperatureMCol";
			this.temperatureMCol.ReadOnly = true;
			// 
			// tTFMidCol
			// 
			this.tTFMidCol.DataPropertyName = "TTFMiddle";
			dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			this.tTFMidCol.DefaultCellStyle = dataGridViewCellStyle8;
			resources.ApplyResources(this.tTFMidCol, "tTFMidCol");
			this.tTFMidCol.Name = "tTFMidCol";
			this.tTFMidCol.ReadOnly = true;
			// 
			// mCurveMidCol
			// 
			this.mCurveMidCol.DataPropertyName = "MCurveMiddle";
			dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			this.mCurveMidCol.DefaultCellStyle = dataGridViewCellStyle9;
			resources.ApplyResources(this.mCurveMidCol, "mCurveMidCol");
			this.mCurveMidCol.Name = "mCurveMidCol";
			this.mCurveMidCol.ReadOnly = true;
			// 
			// temperatureBCol
			// 
			this.temperatureBCol.DataPropertyName = "TemperatureBot";
			dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			this.temperatureBCol.DefaultCellStyle = dataGridViewCellStyle10;
			resources.ApplyResources(this.temperatureBCol, "temperatureBCol");
			this.temperatureBCol.Name = "temperatureBCol";
			this.temperatureBCol.ReadOnly = true;
			// 
			// tTFBotCol
			// 
			this.tTFBotCol.DataPropertyName = "TTFBottom";
			dataGridViewCellStyle11.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			this.tTFBotCol.DefaultCellStyle = dataGridViewCellStyle11;
			resources.ApplyResources(this.tTFBotCol, "tTFBotCol");
			this.tTFBotCol.Name = "tTFBotCol";
			this.tTFBotCol.ReadOnly = true;
			// 
			// mCurveBotCol
			// 
			this.mCurveBotCol.DataPropertyName = "MCurveBottom";
			dataGridViewCellStyle12.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			this.mCurveBotCol.DefaultCellStyle = dataGridViewCellStyle12;
			resources.ApplyResources(this.mCurveBotCol, "mCurveBotCol");
			this.mCurveBotCol.Name = "mCurveBotCol";
			this.mCurveBotCol.ReadOnly = true;
			// 
			// humidityCol
			// 
			this.humidityCol.DataPropertyName = "Humidity";
			dataGridViewCellStyle13.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			this.humidityCol.DefaultCellStyle = dataGridViewCellStyle13;
			resources.ApplyResources(this.humidityCol, "humidityCol");
			this.humidityCol.Name = "humidityCol";
			this.humidityCol.ReadOnly = true;
			// 
			// dewPointCol
			// 
			this.dewPointCol.DataPropertyName = "DewPoint";
			dataGridViewCellStyle14.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			this.dewPointCol.DefaultCellStyle = dataGridViewCellStyle14;
			resources.ApplyResources(this.dewPointCol, "dewPointCol");
			this.dewPointCol.Name = "dewPointCol";
			this.dewPointCol.ReadOnly = true;
			// 
			// statisticTabPage
			// 
			this.statisticTabPage.AccessibleDescription = null;
			this.statisticTabPage.AccessibleName = null;
			resources.ApplyResources(this.statisticTabPage, "statisticTabPage");
			this.statisticTabPage.BackgroundImage = null;
			this.statisticTabPage.Controls.Add(this.humidityStatisticsGroupBox);
			this.statisticTabPage.Controls.Add(this.temperatureStatisticsGroupBox);
			this.statisticTabPage.Font = null;
			this.helpProvider1.SetHelpKeyword(this.statisticTabPage, null);
			this.helpProvider1.SetHelpNavigator(this.statisticTabPage, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("statisticTabPage.HelpNavigator"))));
			this.helpProvider1.SetHelpString(this.statisticTabPage, null);
			this.statisticTabPage.Image = global::ExpressThermo2007Pro.Properties.Resources.table_view_1616pl;
			this.statisticTabPage.InactiveBackColor = System.Drawing.Color.Empty;
			this.statisticTabPage.InactiveTextBackColor = System.Drawing.Color.Empty;
			this.statisticTabPage.InactiveTextColor = System.Drawing.Color.Empty;
			this.statisticTabPage.Name = "statisticTabPage";
			this.statisticTabPage.SelectBackColor = System.Drawing.Color.Empty;
			this.statisticTabPage.Selected = false;
			this.statisticTabPage.SelectTextBackColor = System.Drawing.Color.Empty;
			this.statisticTabPage.SelectTextColor = System.Drawing.Color.Empty;
			this.helpProvider1.SetShowHelp(this.statisticTabPage, ((bool)(resources.GetObject("statisticTabPage.ShowHelp"))));
			this.downloadToolTip.SetToolTip(this.statisticTabPage, resources.GetString("statisticTabPage.ToolTip"));
			// 
			// humidityStatisticsGroupBox
			// 
			this.humidityStatisticsGroupBox.AccessibleDescription = null;
			this.humidityStatisticsGroupBox.AccessibleName = null;
			resources.ApplyResources(this.humidityStatisticsGroupBox, "humidityStatisticsGroupBox");
			this.humidityStatisticsGroupBox.BackgroundImage = null;
			this.humidityStatisticsGroupBox.Controls.Add(this.label1);
			this.humidityStatisticsGroupBox.Controls.Add(this.label14);
			this.humidityStatisticsGroupBox.Controls.Add(this.label13);
			this.humidityStatisticsGroupBox.Controls.Add(this.label12);
			this.humidityStatisticsGroupBox.Controls.Add(this.statsRHMinTimeTextBox);
			this.humidityStatisticsGroupBox.Controls.Add(this.statsRHStdDevTextBox);
			this.humidityStatisticsGroupBox.Controls.Add(this.label18);
			this.humidityStatisticsGroupBox.Controls.Add(this.statsRHAveTextBox);
			this.humidityStatisticsGroupBox.Controls.Add(this.statsRHMaxTimeTextBox);
			this.humidityStatisticsGroupBox.Controls.Add(this.label19);
			this.humidityStatisticsGroupBox.Controls.Add(this.statsRHMinTextBox);
			this.humidityStatisticsGroupBox.Controls.Add(this.label20);
			this.humidityStatisticsGroupBox.Controls.Add(this.statsRHMaxTextBox);
			this.humidityStatisticsGroupBox.Controls.Add(this.label22);
			this.humidityStatisticsGroupBox.Font = null;
			this.helpProvider1.SetHelpKeyword(this.humidityStatisticsGroupBox, null);
			this.helpProvider1.SetHelpNavigator(this.humidityStatisticsGroupBox, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("humidityStatisticsGroupBox.HelpNavigator"))));
			this.helpProvider1.SetHelpString(this.humidityStatisticsGroupBox, null);
			this.humidityStatisticsGroupBox.Name = "humidityStatisticsGroupBox";
			this.helpProvider1.SetShowHelp(this.humidityStatisticsGroupBox, ((bool)(resources.GetObject("humidityStatisticsGroupBox.ShowHelp"))));
			this.humidityStatisticsGroupBox.TabStop = false;
			this.downloadToolTip.SetToolTip(this.humidityStatisticsGroupBox, resources.GetString("humidityStatisticsGroupBox.ToolTip"));
			// 
			// label1
			// 
			this.label1.AccessibleDescription = null;
			this.label1.AccessibleName = null;
			resources.ApplyResources(this.label1, "label1");
			this.label1.Font = null;
			this.helpProvider1.SetHelpKeyword(this.label1, null);
			this.helpProvider1.SetHelpNavigator(this.label1, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("label1.HelpNavigator"))));
			this.helpProvider1.SetHelpString(this.label1, null);
			this.label1.Name = "label1";
			this.helpProvider1.SetShowHelp(this.label1, ((bool)(resources.GetObject("label1.ShowHelp"))));
			this.downloadToolTip.SetToolTip(this.label1, resources.GetString("label1.ToolTip"));
			// 
			// label14
			// 
			this.label14.AccessibleDescription = null;
			this.label14.AccessibleName = null;
			resources.ApplyResources(this.label14, "label14");
			this.label14.Font = null;
			this.helpProvider1.SetHelpKeyword(this.label14, null);
			this.helpProvider1.SetHelpNavigator(this.label14, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("label14.HelpNavigator"))));
			this.helpProvider1.SetHelpString(this.label14, null);
			this.label14.Name = "label14";
			this.helpProvider1.SetShowHelp(this.label14, ((bool)(resources.GetObject("label14.ShowHelp"))));
			this.downloadToolTip.SetToolTip(this.label14, resources.GetString("label14.ToolTip"));
			// 
			// label13
			// 
			this.label13.AccessibleDescription = null;
			this.label13.AccessibleName = null;
			resources.ApplyResources(this.label13, "label13");
			this.label13.Font = null;
			this.helpProvider1.SetHelpKeyword(this.label13, null);
			this.helpProvider1.SetHelpNavigator(this.label13, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("label13.HelpNavigator"))));
			this.helpProvider1.SetHelpString(this.label13, null);
			this.label13.Name = "label13";
			this.helpProvider1.SetShowHelp(this.label13, ((bool)(resources.GetObject("label13.ShowHelp"))));
			this.downloadToolTip.SetToolTip(this.label13, resources.GetString("label13.ToolTip"));
			// 
			// label12
			// 
			this.label12.AccessibleDescription = null;
			this.label12.AccessibleName = null;
			resources.ApplyResources(this.label12, "label12");
			this.label12.Font = null;
			this.helpProvider1.SetHelpKeyword(this.label12, null);
			this.helpProvider1.SetHelpNavigator(this.label12, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("label12.HelpNavigator"))));
			this.helpProvider1.SetHelpString(this.label12, null);
			this.label12.Name = "label12";
			this.helpProvider1.SetShowHelp(this.label12, ((bool)(resources.GetObject("label12.ShowHelp"))));
			this.downloadToolTip.SetToolTip(this.label12, resources.GetString("label12.ToolTip"));
			// 
			// statsRHMinTimeTextBox
			// 
			this.statsRHMinTimeTextBox.AccessibleDescription = null;
			this.statsRHMinTimeTextBox.AccessibleName = null;
			resources.ApplyResources(this.statsRHMinTimeTextBox, "statsRHMinTimeTextBox");
			this.statsRHMinTimeTextBox.BackgroundImage = null;
			this.statsRHMinTimeTextBox.Font = null;
			this.helpProvider1.SetHelpKeyword(this.statsRHMinTimeTextBox, null);
			this.helpProvider1.SetHelpNavigator(this.statsRHMinTimeTextBox, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("statsRHMinTimeTextBox.HelpNavigator"))));
			this.helpProvider1.SetHelpString(this.statsRHMinTimeTextBox, null);
			this.statsRHMinTimeTextBox.Name = "statsRHMinTimeTextBox";
			this.statsRHMinTimeTextBox.ReadOnly = true;
			this.helpProvider1.SetShowHelp(this.statsRHMinTimeTextBox, ((bool)(resources.GetObject("statsRHMinTimeTextBox.ShowHelp"))));
			this.statsRHMinTimeTextBox.TabStop = false;
			this.downloadToolTip.SetToolTip(this.statsRHMinTimeTextBox, resources.GetString("statsRHMinTimeTextBox.ToolTip"));
			// 
			// statsRHStdDevTextBox
			// 
			this.statsRHStdDevTextBox.AccessibleDescription = null;
			this.statsRHStdDevTextBox.AccessibleName = null;
			resources.ApplyResources(this.statsRHStdDevTextBox, "statsRHStdDevTextBox");
			this.statsRHStdDevTextBox.BackgroundImage = null;
			this.statsRHStdDevTextBox.Font = null;
			this.helpProvider1.SetHelpKeyword(this.statsRHStdDevTextBox, null);
			this.helpProvider1.SetHelpNavigator(this.statsRHStdDevTextBox, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("statsRHStdDevTextBox.HelpNavigator"))));
			this.helpProvider1.SetHelpString(this.statsRHStdDevTextBox, null);
			this.statsRHStdDevTextBox.Name = "statsRHStdDevTextBox";
			this.statsRHStdDevTextBox.ReadOnly = true;
			this.helpProvider1.SetShowHelp(this.statsRHStdDevTextBox, ((bool)(resources.GetObject("statsRHStdDevTextBox.ShowHelp"))));
			this.statsRHStdDevTextBox.TabStop = false;
			this.downloadToolTip.SetToolTip(this.statsRHStdDevTextBox, resources.GetString("statsRHStdDevTextBox.ToolTip"));
			// 
			// label18
			// 
			this.label18.AccessibleDescription = null;
			this.label18.AccessibleName = null;
			resources.ApplyResources(this.label18, "label18");
			this.label18.Font = null;
			this.helpProvider1.SetHelpKeyword(this.label18, null);
			this.helpProvider1.SetHelpNavigator(this.label18, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("label18.HelpNavigator"))));
			this.helpProvider1.SetHelpString(this.label18, null);
			this.label18.Name = "label18";
			this.helpProvider1.SetShowHelp(this.label18, ((bool)(resources.GetObject("label18.ShowHelp"))));
			this.downloadToolTip.SetToolTip(this.label18, resources.GetString("label18.ToolTip"));
			// 
			// statsRHAveTextBox
			// 
			this.statsRHAveTextBox.AccessibleDescription = null;
			this.statsRHAveTextBox.AccessibleName = null;
			resources.ApplyResources(this.statsRHAveTextBox, "statsRHAveTextBox");
			this.statsRHAveTextBox.BackgroundImage = null;
			this.statsRHAveTextBox.Font = null;
			this.helpProvider1.SetHelpKeyword(this.statsRHAveTextBox, null);
			this.helpProvider1.SetHelpNavigator(this.statsRHAveTextBox, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("statsRHAveTextBox.HelpNavigator"))));
			this.helpProvider1.SetHelpString(this.statsRHAveTextBox, null);
			this.statsRHAveTextBox.Name = "statsRHAveTextBox";
			this.statsRHAveTextBox.ReadOnly = true;
			this.helpProvider1.SetShowHelp(this.statsRHAveTextBox, ((bool)(resources.GetObject("statsRHAveTextBox.ShowHelp"))));
			this.statsRHAveTextBox.TabStop = false;
			this.downloadToolTip.SetToolTip(this.statsRHAveTextBox, resources.GetString("statsRHAveTextBox.ToolTip"));
			// 
			// statsRHMaxTimeTextBox
			// 
			this.statsRHMaxTimeTextBox.AccessibleDescription = null;
			this.statsRHMaxTimeTextBox.AccessibleName = null;
			resources.ApplyResources(this.statsRHMaxTimeTextBox, "statsRHMaxTimeTextBox");
			this.statsRHMaxTimeTextBox.BackgroundImage = null;
			this.statsRHMaxTimeTextBox.Font = null;
			this.helpProvider1.SetHelpKeyword(this.statsRHMaxTimeTextBox, null);
			this.helpProvider1.SetHelpNavigator(this.statsRHMaxTimeTextBox, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("statsRHMaxTimeTextBox.HelpNavigator"))));
			this.helpProvider1.SetHelpString(this.statsRHMaxTimeTextBox, null);
			this.statsRHMaxTimeTextBox.Name = "statsRHMaxTimeTextBox";
			this.statsRHMaxTimeTextBox.ReadOnly = true;
			this.helpProvider1.SetShowHelp(this.statsRHMaxTimeTextBox, ((bool)(resources.GetObject("statsRHMaxTimeTextBox.ShowHelp"))));
			this.statsRHMaxTimeTextBox.TabStop = false;
			this.downloadToolTip.SetToolTip(this.statsRHMaxTimeTextBox, resources.GetString("statsRHMaxTimeTextBox.ToolTip"));
			// 
			// label19
			// 
			this.label19.AccessibleDescription = null;
			this.label19.AccessibleName = null;
			resources.ApplyResources(this.label19, "label19");
			this.label19.Font = null;
			this.helpProvider1.SetHelpKeyword(this.label19, null);
			this.helpProvider1.SetHelpNavigator(this.label19, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("label19.HelpNavigator"))));
			this.helpProvider1.SetHelpString(this.label19, null);
			this.label19.Name = "label19";
			this.helpProvider1.SetShowHelp(this.label19, ((bool)(resources.GetObject("label19.ShowHelp"))));
			this.downloadToolTip.SetToolTip(this.label19, resources.GetString("label19.ToolTip"));
			// 
			// statsRHMinTextBox
			// 
			this.statsRHMinTextBox.AccessibleDescription = null;
			this.statsRHMinTextBox.AccessibleName = null;
			resources.ApplyResources(this.statsRHMinTextBox, "statsRHMinTextBox");
			this.statsRHMinTextBox.BackgroundImage = null;
			this.statsRHMinTextBox.Font = null;
			this.helpProvider1.SetHelpKeyword(this.statsRHMinTextBox, null);
			this.helpProvider1.SetHelpNavigator(this.statsRHMinTextBox, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("statsRHMinTextBox.HelpNavigator"))));
			this.helpProvider1.SetHelpString(this.statsRHMinTextBox, null);
			this.statsRHMinTextBox.Name = "statsRHMinTextBox";
			this.statsRHMinTextBox.ReadOnly = true;
			this.helpProvider1.SetShowHelp(this.statsRHMinTextBox, ((bool)(resources.GetObject("statsRHMinTextBox.ShowHelp"))));
			this.statsRHMinTextBox.TabStop = false;
			this.downloadToolTip.SetToolTip(this.statsRHMinTextBox, resources.GetString("statsRHMinTextBox.ToolTip"));
			// 
			// label20
			// 
			this.label20.AccessibleDescription = null;
			this.label20.AccessibleName = null;
			resources.ApplyResources(this.label20, "label20");
			this.label20.Font = null;
			this.helpProvider1.SetHelpKeyword(this.label20, null);
			this.helpProvider1.SetHelpNavigator(this.label20, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("label20.HelpNavigator"))));
			this.helpProvider1.SetHelpString(this.label20, null);
			this.label20.Name = "label20";
			this.helpProvider1.SetShowHelp(this.label20, ((bool)(resources.GetObject("label20.ShowHelp"))));
			this.downloadToolTip.SetToolTip(this.label20, resources.GetString("label20.ToolTip"));
			// 
			// statsRHMaxTextBox
			// 
			this.statsRHMaxTextBox.AccessibleDescription = null;
			this.statsRHMaxTextBox.AccessibleName = null;
			resources.ApplyResources(this.statsRHMaxTextBox, "statsRHMaxTextBox");
			this.statsRHMaxTextBox.BackgroundImage = null;
			this.statsRHMaxTextBox.Font = null;
			this.helpProvider1.SetHelpKeyword(this.statsRHMaxTextBox, null);
			this.helpProvider1.SetHelpNavigator(this.statsRHMaxTextBox, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("statsRHMaxTextBox.HelpNavigator"))));
			this.helpProvider1.SetHelpString(this.statsRHMaxTextBox, null);
			this.statsRHMaxTextBox.Name = "statsRHMaxTextBox";
			this.statsRHMaxTextBox.ReadOnly = true;
			this.helpProvider1.SetShowHelp(this.statsRHMaxTextBox, ((bool)(resources.GetObject("statsRHMaxTextBox.ShowHelp"))));
			this.statsRHMaxTextBox.TabStop = false;
			this.downloadToolTip.SetToolTip(this.statsRHMaxTextBox, resources.GetString("statsRHMaxTextBox.ToolTip"));
			// 
			// label22
			// 
			this.label22.AccessibleDescription = null;
			this.label22.AccessibleName = null;
			resources.ApplyResources(this.label22, "label22");
			this.label22.Font = null;
			this.helpProvider1.SetHelpKeyword(this.label22, null);
			this.helpProvider1.SetHelpNavigator(this.label22, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("label22.HelpNavigator"))));
			this.helpProvider1.SetHelpString(this.label22, null);
			this.label22.Name = "label22";
			this.helpProvider1.SetShowHelp(this.label22, ((bool)(resources.GetObject("label22.ShowHelp"))));
			this.downloadToolTip.SetToolTip(this.label22, resources.GetString("label22.ToolTip"));
			// 
			// temperatureStatisticsGroupBox
			// 
			this.temperatureStatisticsGroupBox.AccessibleDescription = null;
			this.temperatureStatisticsGroupBox.AccessibleName = null;
			resources.ApplyResources(this.temperatureStatisticsGroupBox, "temperatureStatisticsGroupBox");
			this.temperatureStatisticsGroupBox.BackgroundImage = null;
			this.temperatureStatisticsGroupBox.Controls.Add(this.statsTempStdDevUnitLabel);
			this.temperatureStatisticsGroupBox.Controls.Add(this.statsTempAveUnitLabel);
			this.temperatureStatisticsGroupBox.Controls.Add(this.statsTempMinUnitLabel);
			this.temperatureStatisticsGroupBox.Controls.Add(this.statsTempMaxUnitLabel);
			this.temperatureStatisticsGroupBox.Controls.Add(this.statsTempMinTimeTextBox);
			this.temperatureStatisticsGroupBox.Controls.Add(this.statsTempMaxTimeTextBox);
			this.temperatureStatisticsGroupBox.Controls.Add(this.statsTempStdDevTextBox);
			this.temperatureStatisticsGroupBox.Controls.Add(this.statsTempStdDevLabel);
			this.temperatureStatisticsGroupBox.Controls.Add(this.statsTempAveTextBox);
			this.temperatureStatisticsGroupBox.Controls.Add(this.statsTempAveLabel);
			this.temperatureStatisticsGroupBox.Controls.Add(this.statsTempMinTextBox);
			this.temperatureStatisticsGroupBox.Controls.Add(this.statsTempMinLabel);
			this.temperatureStatisticsGroupBox.Controls.Add(this.statsTempMaxTextBox);
			this.temperatureStatisticsGroupBox.Controls.Add(this.statsTempMaxLabel);
			this.temperatureStatisticsGroupBox.Font = null;
			this.helpProvider1.SetHelpKeyword(this.temperatureStatisticsGroupBox, null);
			this.helpProvider1.SetHelpNavigator(this.temperatureStatisticsGroupBox, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("temperatureStatisticsGroupBox.HelpNavigator"))));
			this.helpProvider1.SetHelpString(this.temperatureStatisticsGroupBox, null);
			this.temperatureStatisticsGroupBox.Name = "temperatureStatisticsGroupBox";
			this.helpProvider1.SetShowHelp(this.temperatureStatisticsGroupBox, ((bool)(resources.GetObject("temperatureStatisticsGroupBox.ShowHelp"))));
			this.temperatureStatisticsGroupBox.TabStop = false;
			this.downloadToolTip.SetToolTip(this.temperatureStatisticsGroupBox, resources.GetString("temperatureStatisticsGroupBox.ToolTip"));
			// 
			// statsTempStdDevUnitLabel
			// 
			this.statsTempStdDevUnitLabel.AccessibleDescription = null;
			this.statsTempStdDevUnitLabel.AccessibleName = null;
			resources.ApplyResources(this.statsTempStdDevUnitLabel, "statsTempStdDevUnitLabel");
			this.statsTempStdDevUnitLabel.Font = null;
			this.helpProvider1.SetHelpKeyword(this.statsTempStdDevUnitLabel, null);
			this.helpProvider1.SetHelpNavigator(this.statsTempStdDevUnitLabel, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("statsTempStdDevUnitLabel.HelpNavigator"))));
			this.helpProvider1.SetHelpString(this.statsTempStdDevUnitLabel, null);
			this.statsTempStdDevUnitLabel.Name = "statsTempStdDevUnitLabel";
			this.helpProvider1.SetShowHelp(this.statsTempStdDevUnitLabel, ((bool)(resources.GetObject("statsTempStdDevUnitLabel.ShowHelp"))));
			this.downloadToolTip.SetToolTip(this.statsTempStdDevUnitLabel, resources.GetString("statsTempStdDevUnitLabel.ToolTip"));
			// 
			// statsTempAveUnitLabel
			// 
			this.statsTempAveUnitLabel.AccessibleDescription = null;
			this.statsTempAveUnitLabel.AccessibleName = null;
			resources.ApplyResources(this.statsTempAveUnitLabel, "statsTempAveUnitLabel");
			this.statsTempAveUnitLabel.Font = null;
			this.helpProvider1.SetHelpKeyword(this.statsTempAveUnitLabel, null);
			this.helpProvider1.SetHelpNavigator(this.statsTempAveUnitLabel, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("statsTempAveUnitLabel.HelpNavigator"))));
			this.helpProvider1.SetHelpString(this.statsTempAveUnitLabel, null);
			this.statsTempAveUnitLabel.Name = "statsTempAveUnitLabel";
			this.helpProvider1.SetShowHelp(this.statsTempAveUnitLabel, ((bool)(resources.GetObject("statsTempAveUnitLabel.ShowHelp"))));
			this.downloadToolTip.SetToolTip(this.statsTempAveUnitLabel, resources.GetString("statsTempAveUnitLabel.ToolTip"));
			// 
			// statsTempMinUnitLabel
			// 
			this.statsTempMinUnitLabel.AccessibleDescription = null;
			this.statsTempMinUnitLabel.AccessibleName = null;
			resources.ApplyResources(this.statsTempMinUnitLabel, "statsTempMinUnitLabel");
			this.statsTempMinUnitLabel.Font = null;
			this.helpProvider1.SetHelpKeyword(this.statsTempMinUnitLabel, null);
			this.helpProvider1.SetHelpNavigator(this.statsTempMinUnitLabel, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("statsTempMinUnitLabel.HelpNavigator"))));
			this.helpProvider1.SetHelpString(this.statsTempMinUnitLabel, null);
			this.statsTempMinUnitLabel.Name = "statsTempMinUnitLabel";
			this.helpProvider1.SetShowHelp(this.statsTempMinUnitLabel, ((bool)(resources.GetObject("statsTempMinUnitLabel.ShowHelp"))));
			this.downloadToolTip.SetToolTip(this.statsTempMinUnitLabel, resources.GetString("statsTempMinUnitLabel.ToolTip"));
			// 
			// statsTempMaxUnitLabel
			// 
			this.statsTempMaxUnitLabel.AccessibleDescription = null;
			this.statsTempMaxUnitLabel.AccessibleName = null;
			resources.ApplyResources(this.statsTempMaxUnitLabel, "statsTempMaxUnitLabel");
			this.statsTempMaxUnitLabel.Font = null;
			this.helpProvider1.SetHelpKeyword(this.statsTempMaxUnitLabel, null);
			this.helpProvider1.SetHelpNavigator(this.statsTempMaxUnitLabel, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("statsTempMaxUnitLabel.HelpNavigator"))));
			this.helpProvider1.SetHelpString(this.statsTempMaxUnitLabel, null);
			this.statsTempMaxUnitLabel.Name = "statsTempMaxUnitLabel";
			this.helpProvider1.SetShowHelp(this.statsTempMaxUnitLabel, ((bool)(resources.GetObject("statsTempMaxUnitLabel.ShowHelp"))));
			this.downloadToolTip.SetToolTip(this.statsTempMaxUnitLabel, resources.GetString("statsTempMaxUnitLabel.ToolTip"));
			// 
			// statsTempMinTimeTextBox
			// 
			this.statsTempMinTimeTextBox.AccessibleDescription = null;
			this.statsTempMinTimeTextBox.AccessibleName = null;
			resources.ApplyResources(this.statsTempMinTimeTextBox, "statsTempMinTimeTextBox");
			this.statsTempMinTimeTextBox.BackgroundImage = null;
			this.statsTempMinTimeTextBox.Font = null;
			this.helpProvider1.SetHelpKeyword(this.statsTempMinTimeTextBox, null);
			this.helpProvider1.SetHelpNavigator(this.statsTempMinTimeTextBox, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("statsTempMinTimeTextBox.HelpNavigator"))));
			this.helpProvider1.SetHelpString(this.statsTempMinTimeTextBox, null);
			this.statsTempMinTimeTextBox.Name = "statsTempMinTimeTextBox";
			this.statsTempMinTimeTextBox.ReadOnly = true;
			this.helpProvider1.SetShowHelp(this.statsTempMinTimeTextBox, ((bool)(resources.GetObject("statsTempMinTimeTextBox.ShowHelp"))));
			this.statsTempMinTimeTextBox.TabStop = false;
			this.downloadToolTip.SetToolTip(this.statsTempMinTimeTextBox, resources.GetString("statsTempMinTimeTextBox.ToolTip"));
			// 
			// statsTempMaxTimeTextBox
			// 
			this.statsTempMaxTimeTextBox.AccessibleDescription = null;
			this.statsTempMaxTimeTextBox.AccessibleName = null;
			resources.ApplyResources(this.statsTempMaxTimeTextBox, "statsTempMaxTimeTextBox");
			this.statsTempMaxTimeTextBox.BackgroundImage = null;
			this.statsTempMaxTimeTextBox.Font = null;
			this.helpProvider1.SetHelpKeyword(this.statsTempMaxTimeTextBox, null);
			this.helpProvider1.SetHelpNavigator(this.statsTempMaxTimeTextBox, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("statsTempMaxTimeTextBox.HelpNavigator"))));
			this.helpProvider1.SetHelpString(this.statsTempMaxTimeTextBox, null);
			this.statsTempMaxTimeTextBox.Name = "statsTempMaxTimeTextBox";
			this.statsTempMaxTimeTextBox.ReadOnly = true;
			this.helpProvider1.SetShowHelp(this.statsTempMaxTimeTextBox, ((bool)(resources.GetObject("statsTempMaxTimeTextBox.ShowHelp"))));
			this.statsTempMaxTimeTextBox.TabStop = false;
			this.downloadToolTip.SetToolTip(this.statsTempMaxTimeTextBox, resources.GetString("statsTempMaxTimeTextBox.ToolTip"));
			// 
			// statsTempStdDevTextBox
			// 
			this.statsTempStdDevTextBox.AccessibleDescription = null;
			this.statsTempStdDevTextBox.AccessibleName = null;
			resources.ApplyResources(this.statsTempStdDevTextBox, "statsTempStdDevTextBox");
			this.statsTempStdDevTextBox.BackgroundImage = null;
			this.statsTempStdDevTextBox.Font = null;
			this.helpProvider1.SetHelpKeyword(this.statsTempStdDevTextBox, null);
			this.helpProvider1.SetHelpNavigator(this.statsTempStdDevTextBox, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("statsTempStdDevTextBox.HelpNavigator"))));
			this.helpProvider1.SetHelpString(this.statsTempStdDevTextBox, null);
			this.statsTempStdDevTextBox.Name = "statsTempStdDevTextBox";
			this.statsTempStdDevTextBox.ReadOnly = true;
			this.helpProvider1.SetShowHelp(this.statsTempStdDevTextBox, ((bool)(resources.GetObject("statsTempStdDevTextBox.ShowHelp"))));
			this.statsTempStdDevTextBox.TabStop = false;
			this.downloadToolTip.SetToolTip(this.statsTempStdDevTextBox, resources.GetString("statsTempStdDevTextBox.ToolTip"));
			// 
			// statsTempStdDevLabel
			// 
			this.statsTempStdDevLabel.AccessibleDescription = null;
			this.statsTempStdDevLabel.AccessibleName = null;
			resources.ApplyResources(this.statsTempStdDevLabel, "statsTempStdDevLabel");
			this.statsTempStdDevLabel.Font = null;
			this.helpProvider1.SetHelpKeyword(this.statsTempStdDevLabel, null);
			this.helpProvider1.SetHelpNavigator(this.statsTempStdDevLabel, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("statsTempStdDevLabel.HelpNavigator"))));
			this.helpProvider1.SetHelpString(this.statsTempStdDevLabel, null);
			this.statsTempStdDevLabel.Name = "statsTempStdDevLabel";
			this.helpProvider1.SetShowHelp(this.statsTempStdDevLabel, ((bool)(resources.GetObject("statsTempStdDevLabel.ShowHelp"))));
			this.downloadToolTip.SetToolTip(this.statsTempStdDevLabel, resources.GetString("statsTempStdDevLabel.ToolTip"));
			// 
			// statsTempAveTextBox
			// 
			this.statsTempAveTextBox.AccessibleDescription = null;
			this.statsTempAveTextBox.AccessibleName = null;
			resources.ApplyResources(this.statsTempAveTextBox, "statsTempAveTextBox");
			this.statsTempAveTextBox.BackgroundImage = null;
			this.statsTempAveTextBox.Font = null;
			this.helpProvider1.SetHelpKeyword(this.statsTempAveTextBox, null);
			this.helpProvider1.SetHelpNavigator(this.statsTempAveTextBox, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("statsTempAveTextBox.HelpNavigator"))));
			this.helpProvider1.SetHelpString(this.statsTempAveTextBox, null);
			this.statsTempAveTextBox.Name = "statsTempAveTextBox";
			this.statsTempAveTextBox.ReadOnly = true;
			this.helpProvider1.SetShowHelp(this.statsTempAveTextBox, ((bool)(resources.GetObject("statsTempAveTextBox.ShowHelp"))));
			this.statsTempAveTextBox.TabStop = false;
			this.downloadToolTip.SetToolTip(this.statsTempAveTextBox, resources.GetString("statsTempAveTextBox.ToolTip"));
			// 
			// statsTempAveLabel
			// 
			this.statsTempAveLabel.AccessibleDescription = null;
			this.statsTempAveLabel.AccessibleName = null;
			resources.ApplyResources(this.statsTempAveLabel, "statsTempAveLabel");
			this.statsTempAveLabel.Font = null;
			this.helpProvider1.SetHelpKeyword(this.statsTempAveLabel, null);
			this.helpProvider1.SetHelpNavigator(this.statsTempAveLabel, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("statsTempAveLabel.HelpNavigator"))));
			this.helpProvider1.SetHelpString(this.statsTempAveLabel, null);
			this.statsTempAveLabel.Name = "statsTempAveLabel";
			this.helpProvider1.SetShowHelp(this.statsTempAveLabel, ((bool)(resources.GetObject("statsTempAveLabel.ShowHelp"))));
			this.downloadToolTip.SetToolTip(this.statsTempAveLabel, resources.GetString("statsTempAveLabel.ToolTip"));
			// 
			// statsTempMinTextBox
			// 
			this.statsTempMinTextBox.AccessibleDescription = null;
			this.statsTempMinTextBox.AccessibleName = null;
			resources.ApplyResources(this.statsTempMinTextBox, "statsTempMinTextBox");
			this.statsTempMinTextBox.BackgroundImage = null;
			this.statsTempMinTextBox.Font = null;
			this.helpProvider1.SetHelpKeyword(this.statsTempMinTextBox, null);
			this.helpProvider1.SetHelpNavigator(this.statsTempMinTextBox, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("statsTempMinTextBox.HelpNavigator"))));
			this.helpProvider1.SetHelpString(this.statsTempMinTextBox, null);
			this.statsTempMinTextBox.Name = "statsTempMinTextBox";
			this.statsTempMinTextBox.ReadOnly = true;
			this.helpProvider1.SetShowHelp(this.statsTempMinTextBox, ((bool)(resources.GetObject("statsTempMinTextBox.ShowHelp"))));
			this.statsTempMinTextBox.TabStop = false;
			this.downloadToolTip.SetToolTip(this.statsTempMinTextBox, resources.GetString("statsTempMinTextBox.ToolTip"));
			// 
			// statsTempMinLabel
			// 
			this.statsTempMinLabel.AccessibleDescription = null;
			this.statsTempMinLabel.AccessibleName = null;
			resources.ApplyResources(this.statsTempMinLabel, "statsTempMinLabel");
			this.statsTempMinLabel.Font = null;
			this.helpProvider1.SetHelpKeyword(this.statsTempMinLabel, null);
			this.helpProvider1.SetHelpNavigator(this.statsTempMinLabel, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("statsTempMinLabel.HelpNavigator"))));
			this.helpProvider1.SetHelpString(this.statsTempMinLabel, null);
			this.statsTempMinLabel.Name = "statsTempMinLabel";
			this.helpProvider1.SetShowHelp(this.statsTempMinLabel, ((bool)(resources.GetObject("statsTempMinLabel.ShowHelp"))));
			this.downloadToolTip.SetToolTip(this.statsTempMinLabel, resources.GetString("statsTempMinLabel.ToolTip"));
			// 
			// statsTempMaxTextBox
			// 
			this.statsTempMaxTextBox.AccessibleDescription = null;
			this.statsTempMaxTextBox.AccessibleName = null;
			resources.ApplyResources(this.statsTempMaxTextBox, "statsTempMaxTextBox");
			this.statsTempMaxTextBox.BackgroundImage = null;
			this.statsTempMaxTextBox.Font = null;
			this.helpProvider1.SetHelpKeyword(this.statsTempMaxTextBox, null);
			this.helpProvider1.SetHelpNavigator(this.statsTempMaxTextBox, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("statsTempMaxTextBox.HelpNavigator"))));
			this.helpProvider1.SetHelpString(this.statsTempMaxTextBox, null);
			this.statsTempMaxTextBox.Name = "statsTempMaxTextBox";
			this.statsTempMaxTextBox.ReadOnly = true;
			this.helpProvider1.SetShowHelp(this.statsTempMaxTextBox, ((bool)(resources.GetObject("statsTempMaxTextBox.ShowHelp"))));
			this.statsTempMaxTextBox.TabStop = false;
			this.downloadToolTip.SetToolTip(this.statsTempMaxTextBox, resources.GetString("statsTempMaxTextBox.ToolTip"));
			// 
			// statsTempMaxLabel
			// 
			this.statsTempMaxLabel.AccessibleDescription = null;
			this.statsTempMaxLabel.AccessibleName = null;
			resources.ApplyResources(this.statsTempMaxLabel, "statsTempMaxLabel");
			this.statsTempMaxLabel.Font = null;
			this.helpProvider1.SetHelpKeyword(this.statsTempMaxLabel, null);
			this.helpProvider1.SetHelpNavigator(this.statsTempMaxLabel, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("statsTempMaxLabel.HelpNavigator"))));
			this.helpProvider1.SetHelpString(this.statsTempMaxLabel, null);
			this.statsTempMaxLabel.Name = "statsTempMaxLabel";
			this.helpProvider1.SetShowHelp(this.statsTempMaxLabel, ((bool)(resources.GetObject("statsTempMaxLabel.ShowHelp"))));
			this.downloadToolTip.SetToolTip(this.statsTempMaxLabel, resources.GetString("statsTempMaxLabel.ToolTip"));
			// 
			// graphTabPage
			// 
			this.graphTabPage.AccessibleDescription = null;
		}
	}
}
