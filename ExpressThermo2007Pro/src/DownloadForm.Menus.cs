/*
 * Handles user actions on the download window: switching data tabs, toggling graph series and
 * alarm lines from the context menu, zooming, and renaming the iButton. Tab changes are judged by
 * which page is Visible after the switch. Pages a DS9108 cannot show send the selection back to
 * the previous tab with a message, while other pages refresh their graph, table or computed P or F
 * value. Menu toggles copy their Checked state into Properties.Settings.Default, save it and
 * redraw the log graph. On the histogram tab, temperature and humidity act as a pair that keeps
 * one series selected. Renaming swaps the name label for a text box; Leave or Return starts
 * updateNameBW, and UpdateiButtonName builds a 32-byte, space-padded name ending in a CRC8 byte
 * and writes it through _MainForm.
 */
using System;
using System.IO;
using System.Xml.Serialization;
using System.Windows.Forms;
using System.Resources;

using ZedGraph;
using USBEclo;
using USBEclo.OWEcloAPI;
using USBEclo.Utils;

namespace ExpressThermo2007Pro
{
	/// <summary>
	/// DownloadForm is the form used to display the data downloaded from
	/// an iButton Grade 2: Main graph and two scratchpads.
	/// </summary>
	public partial class DownloadForm : System.Windows.Forms.Form
	{
		#region controls events handlers

		/// <summary>
		/// The blocks are independent ifs keyed on each page's Visible state rather than on
		/// newPage, so each acts only when its own page is the one now shown.
		/// </summary>
		private void dataTabControl_SelectionChanged(Crownwood.DotNetMagic.Controls.TabControl sender,
													 Crownwood.DotNetMagic.Controls.TabPage oldPage,
													 Crownwood.DotNetMagic.Controls.TabPage newPage)
		{
			if (graphTabPage.Visible)
			{
				showContextMenuItems(true);
				graphHandler();
			}

			if (histogramTabPage.Visible)
			{
				if (_DS9108)
				{
					// With DS9108 data the histogram is not offered: the selection returns to the
					// previous page before the message is shown.
					sender.SelectedTab = oldPage;
					MessageBox.Show(this, ExpressThermo2007Pro.Resources.Strings.msgFeatureNotAvailableForDS9108,
						"Kestrel ExpressThermo", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				}
				else
				{
					// The context menu items are hidden before the histogram is drawn; passing
					// true draws the temperature series, as the temperature toggle does below.
					showContextMenuItems(false);
					histogramGraphHandler(true);
				}
			}

			if (logDataTabPage.Visible)
			{
				// For DS9108 data the TTF value is recomputed before the table is filled, using
				// whichever method's box is checked, with Nurse-Saul taking precedence over
				// Arrhenius.
				if (DS9108)
				{
					if (calculateNurseSaulCheckBox.Checked)
						calculateNurseSaulTTFValue();
					else if (calculateArrheniusCheckBox.Checked)
						calculateArrheniusTTFValue();
				}

				fillDataTable();
			}

			if (statisticTabPage.Visible)
			{
				if (_DS9108)
				{
					sender.SelectedTab = oldPage;
					MessageBox.Show(this, ExpressThermo2007Pro.Resources.Strings.msgFeatureNotAvailableForDS9108,
						"Kestrel ExpressThermo", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				}
				else
					fillDataTable();
			}

			if (_TTModule && tTModuleTabPage.Visible)
			{
				pasteurizationPValueResultLabel.Refresh();

				if (tTModuleTabPage.Visible)
				{
					// The two checkboxes act as exclusive choices. Pasteurization wins and clears
					// sterilization, giving a PU result. Sterilization gives a result in minutes
					// labelled F with an o. With neither checked, the result box is hidden and the
					// labels are blank.
					if (pasteurizationComputePValueCheckBox.Checked)
					{
						sterilizationComputeSValueCheckBox.Checked = false;
						pasteurizationPValueResultTextBox.Visible = true;
						pasteurizationPValueUnitLabel.Text = "PU";
						superScriptLabelHandler("PV", "");
					}
					else if (sterilizationComputeSValueCheckBox.Checked)
					{
						pasteurizationComputePValueCheckBox.Checked = false;
						pasteurizationPValueUnitLabel.Text = "min";
						superScriptLabelHandler("F", "o");
						pasteurizationPValueResultTextBox.Visible = true;
					}
					else if (!sterilizationComputeSValueCheckBox.Checked)
					{
						pasteurizationPValueUnitLabel.Text = "";
						pasteurizationPValueResultTextBox.Visible = false;
						superScriptLabelHandler("", "");
					}
				}

				// The unit labels follow the global Celsius option each time this page is shown;
				// the NumericUpDown values themselves are not converted here.
				if (Properties.Settings.Default.OptionsCelsius)
				{
					pasteurizationTrefValueUnitLabel.Text = "ºC";
					pasteurizationTMinValueUnitLabel.Text = "ºC";
					pasteurizationZValueUnitLabel.Text = "ºC";
				}
				else
				{
					pasteurizationTrefValueUnitLabel.Text = "ºF";
					pasteurizationTMinValueUnitLabel.Text = "ºF";
					pasteurizationZValueUnitLabel.Text = "ºF";
				}

				// calculatePValue takes Tref, Z and TMin in that order, read from the current
				// control values.
				calculatePValue((double)pasteurizationTrefValueNumericUpDown.Value,
					(double)pasteurizationZValueNumericUpDown.Value,
					(double)pasteurizationTMinNumericUpDown.Value);
			}

			if (scratchpadTabPage.Visible && _DS9108)
			{
				sender.SelectedTab = oldPage;
				MessageBox.Show(this, ExpressThermo2007Pro.Resources.Strings.msgFeatureNotAvailableForDS9108,
					"Kestrel ExpressThermo", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			}

			if (concreteTabPage.Visible)
			{
				// Replace swaps only the unit symbol inside each label and keeps the rest of its
				// text; running it again is harmless because the other symbol is then absent.
				if (Properties.Settings.Default.OptionsCelsius)
				{
					nurseSaulDatumTUnitLabel.Text =
						nurseSaulDatumTUnitLabel.Text.Replace("ºF", "ºC");
					arrheniusTrefUnitLabel.Text =
						arrheniusTrefUnitLabel.Text.Replace("ºF", "ºC");
				}
				else
				{
					nurseSaulDatumTUnitLabel.Text =
						nurseSaulDatumTUnitLabel.Text.Replace("ºC", "ºF");
					arrheniusTrefUnitLabel.Text =
						arrheniusTrefUnitLabel.Text.Replace("ºC", "ºF");
				}
			}
		}

		/// <summary>
		/// Looks up the mission data for this window's serial and fills the data grid for that
		/// device family.
		/// </summary>
		public void fillDataTable()
		{
			iButtonDS1921 ThermochronTag = null;
            iButtonDS1921[] ThermochronTags = new iButtonDS1921[3];
			iButtonDS1922_3 ThermoHygrochronTag = null;

			// For DS9108 data, _ThisSerial is three 16-character serials joined, so it must hold
			// at least 48 characters or Substring throws ArgumentOutOfRangeException; for example,
			// characters 16 to 31 form the second device's serial.
			if (_DS9108)
			{
				// When the form's Tag is "File", each lookup key gets "File" appended to the
				// 16-character serial.
				if (this.Tag.ToString().Equals("File"))
				{
					ThermochronTags[0] = _MainForm.FindThermochron(_ThisSerial.Substring(0, 16) + "File", _MainForm.ThermochronArray);
					ThermochronTags[1] = _MainForm.FindThermochron(_ThisSerial.Substring(16, 16) + "File", _MainForm.ThermochronArray);
					ThermochronTags[2] = _MainForm.FindThermochron(_ThisSerial.Substring(32, 16) + "File", _MainForm.ThermochronArray);
				}
				else
				{
					ThermochronTags[0] = _MainForm.FindThermochron(_ThisSerial.Substring(0, 16), _MainForm.ThermochronArray);
					ThermochronTags[1] = _MainForm.FindThermochron(_ThisSerial.Substring(16, 16), _MainForm.ThermochronArray);
					ThermochronTags[2] = _MainForm.FindThermochron(_ThisSerial.Substring(32, 16), _MainForm.ThermochronArray);
				}
			}
			else
			{
				// Both arrays are searched; a Thermochron match takes precedence below.
				ThermochronTag = _MainForm.FindThermochron(_ThisSerial, _MainForm.ThermochronArray);
				ThermoHygrochronTag = _MainForm.FindThermoHygrochron(_ThisSerial, _MainForm.ThermoHygrochronArray);
			}

			// A DS9108 passes all three tags with no single tag. Otherwise the third argument
			// tells the grid whether the mission's serial address string is longer than 16
			// characters.
			if (ThermochronTag != null || ThermochronTags[0] != null)
			{
				if (_DS9108)
					fillThermochronDataGrid(ThermochronTags, null, false);
				else
				{
					if (ThermochronTag.MissionParameters.SerialAddressString.Length > 16)
						fillThermochronDataGrid(ThermochronTags, ThermochronTag, true);
					else
						fillThermochronDataGrid(ThermochronTags, ThermochronTag, false);
				}
			}
			else
			{
				if (ThermoHygrochronTag.MissionParameters.SerialAddressString.Length > 16)
					fillThermoHygrochronDataGrid(ThermoHygrochronTag, true);
				else
					fillThermoHygrochronDataGrid(ThermoHygrochronTag, false);
			}
		}

		private void temperatureToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			temperatureToolStripMenuItemHandler();
		}

		/// <summary>
		/// The temperature toggle means different things per tab: on the histogram it picks the one
		/// series to draw; elsewhere it shows or hides the temperature line and sets whether its
		/// alarm-line items can be used.
		/// </summary>
		private void temperatureToolStripMenuItemHandler()
		{
			iButtonDS1921 ThermochronTag = null;
			iButtonDS1922_3 ThermoHygrochronTag = null;

			ThermochronTag = _MainForm.FindThermochron(_ThisSerial, _MainForm.ThermochronArray);
			ThermoHygrochronTag = _MainForm.FindThermoHygrochron(_ThisSerial, _MainForm.ThermoHygrochronArray);

			// missionParameters stays null when neither array holds the serial (a DS9108 combined
			// serial); it is only read on the histogram tab, which a DS9108 never shows.
			MissionStatus missionParameters = null;
			if (ThermochronTag != null)
				missionParameters = ThermochronTag.MissionParameters;
			else if (ThermoHygrochronTag != null)
				missionParameters = ThermoHygrochronTag.MissionParameters;

			if (histogramTabPage.Visible)
			{
				if (temperatureToolStripMenuItem.Checked)
				{
					humidityToolStripMenuItem.Checked = false;

					histogramGraphHandler(true);
				}
				else
				{
					// Only the Hygrochron family can fall back to humidity. Any other family forces the
					// temperature item back on, so the histogram always has one series.
					if (missionParameters.iButtonFamily == OWEclo.iButtonFamily.Hygrochron)
					{
						temperatureToolStripMenuItem.Checked = false;

						humidityToolStripMenuItem.Checked = true;
						humidityToolStripMenuItem.Enabled = true;

						histogramGraphHandler(false);
					}
					else
					{
						temperatureToolStripMenuItem.Checked = true;
					}
				}
			}
			else
			{
				// En el cas de que el grafic de dades no estigui visible fem que el
				// check de highAlarm i LowAlarm nomes es pugin activar en cas de que
				// el temperature estigui visible.
				if (temperatureToolStripMenuItem.Checked)
				{
					// An alarm-line item is enabled only when the mission had that alarm enabled;
					// disabling an item leaves its Checked state and its saved setting as they
					// were.
					if (ThermochronTag != null)
					{
						if (ThermochronTag.MissionParameters.temperatureHighAlarmEnable)
							temperatureHighToolStripMenuItem.Enabled = true;
						else
							temperatureHighToolStripMenuItem.Enabled = false;						

						if (ThermochronTag.MissionParameters.temperatureLowAlarmEnable)
							temperatureLowToolStripMenuItem.Enabled = true;
						else
							temperatureLowToolStripMenuItem.Enabled = false;
					}
					else if (ThermoHygrochronTag != null)
					{
						if (ThermoHygrochronTag.MissionParameters.temperatureHighAlarmEnable)
							temperatureHighToolStripMenuItem.Enabled = true;
						else
							temperatureHighToolStripMenuItem.Enabled = false;

						if (ThermoHygrochronTag.MissionParameters.temperatureLowAlarmEnable)
							temperatureLowToolStripMenuItem.Enabled = true;
						else
							temperatureLowToolStripMenuItem.Enabled = false;
					}
				}
				else
				{
					temperatureHighToolStripMenuItem.Enabled = false;
					temperatureLowToolStripMenuItem.Enabled = false;
				}

				// The choice is saved at once and the log graph redrawn with it; the histogram
				// path above neither saves nor redraws the log graph.
				Properties.Settings.Default.PrefShowTempLine = temperatureToolStripMenuItem.Checked;
				Properties.Settings.Default.Save();
				updateGraph(logGraphControl.GraphPane);
			}
		}

		private void temperatureHighToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			temperatureHighToolStripMenuItemHandler();
		}

		private void temperatureHighToolStripMenuItemHandler()
		{
			// Each line toggle follows the same pattern: copy Checked into its setting, save, then
			// redraw the log graph pane.
			Properties.Settings.Default.PrefShowTempHighLine =
				temperatureHighToolStripMenuItem.Checked;
			Properties.Settings.Default.Save();
			updateGraph(logGraphControl.GraphPane);
		}

		private void temperatureLowToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			temperatureLowToolStripMenuItemHandler();
		}

		private void temperatureLowToolStripMenuItemHandler()
		{
			Properties.Settings.Default.PrefShowTempLowLine =
				temperatureLowToolStripMenuItem.Checked;
			Properties.Settings.Default.Save();
			updateGraph(logGraphControl.GraphPane);
		}

		private void humidityToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			humidityToolStripMenuItemHandler();
		}

		/// <summary>
		/// Mirrors the temperature toggle, with the roles of the two series swapped.
		/// </summary>
		private void humidityToolStripMenuItemHandler()
		{
			iButtonDS1922_3 ThermoHygrochronTag = null;

			ThermoHygrochronTag = _MainForm.FindThermoHygrochron(_ThisSerial, _MainForm.ThermoHygrochronArray);

			if (histogramTabPage.Visible)
			{
				if (humidityToolStripMenuItem.Checked)
				{
					temperatureToolStripMenuItem.Checked = false;

					histogramGraphHandler(false);
				}
				else
				{
					// Turning humidity off switches to temperature only if the mission logged
					// temperature; otherwise humidity is checked again so the histogram keeps a
					// series.
					if (ThermoHygrochronTag.MissionParameters.temperatureLogEnable)
					{
						temperatureToolStripMenuItem.Checked = true;
						humidityToolStripMenuItem.Checked = false;

						histogramGraphHandler(true);
					}
					else
					{
						humidityToolStripMenuItem.Checked = true;
					}
				}
			}
			else
			{
				// En el cas de que el grafic de dades no estigui visible fem que el
				// check de highAlarm i LowAlarm nomes es pugin activar en cas de que
				// el humidity estigui visible.
				if (humidityToolStripMenuItem.Checked)
				{
					// Same enabling rule as the temperature alarms, using the mission's humidity
					// alarm flags.
					if (ThermoHygrochronTag.MissionParameters.humidityHighAlarmEnable)
						humidityHighToolStripMenuItem.Enabled = true;
					else
						humidityHighToolStripMenuItem.Enabled = false;

					if (ThermoHygrochronTag.MissionParameters.humidityLowAlarmEnable)
						humidityLowToolStripMenuItem.Enabled = true;
					else
						humidityLowToolStripMenuItem.Enabled = false;
				}
				else
				{
					humidityHighToolStripMenuItem.Enabled = false;
					humidityLowToolStripMenuItem.Enabled = false;
				}
				Properties.Settings.Default.PrefShowHumLine = humidityToolStripMenuItem.Checked;
				Properties.Settings.Default.Save();
				updateGraph(logGraphControl.GraphPane);
			}
		}

		private void humidityHighToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			humidityHighToolStripMenuItemHandler();
		}

		private void humidityHighToolStripMenuItemHandler()
		{
			Properties.Settings.Default.PrefShowHumHighLine =
				humidityHighToolStripMenuItem.Checked;
			Properties.Settings.Default.Save();
			updateGraph(logGraphControl.GraphPane);
		}


		private void humidityLowToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			humidityLowToolStripMenuItemHandler();
		}

		private void humidityLowToolStripMenuItemHandler()
		{
			Properties.Settings.Default.PrefShowHumLowLine =
				humidityLowToolStripMenuItem.Checked;
			Properties.Settings.Default.Save();
			updateGraph(logGraphControl.GraphPane);
		}

		private void symbolToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			symbolToolStripMenuItemHandler();
		}

		private void symbolToolStripMenuItemHandler()
		{
			Properties.Settings.Default.PrefShowLineSymbol =
				symbolToolStripMenuItem.Checked;
			Properties.Settings.Default.Save();
			updateGraph(logGraphControl.GraphPane);
		}

		private void zoomExtentsToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			zoomExtentsToolStripMenuItemHandler();
		}

		private void zoomExtentsToolStripMenuItemHandler()
		{
			// Only the visible graph is reset to its full extent; on any other tab nothing
			// happens.
			if (graphTabPage.Visible)
			{
				// Get a reference to the GraphPane
				GraphPane pane = logGraphControl.GraphPane;
				logGraphControl.ZoomOutAll(pane);
			}
			else if (histogramTabPage.Visible)
			{
				// Get a reference to the GraphPane
				GraphPane pane = histogramGraphControl.GraphPane;
				histogramGraphControl.ZoomOutAll(pane);
			}
		}

        #region iButtonName methods

		private void iButtonNameLabel_Click(object sender, System.EventArgs e)
		{
			// A Leave handler is attached on every click; Leave, Return and Escape each detach it.
			iButtonNameTextBox.Leave += new EventHandler(iButtonNameTextBox_Leave);
			//Make the edit field visible and hide the label so it is out of the way 
			iButtonNameLabel.Visible = false;
			iButtonNameTextBox.Visible = true;
			//Copy the label's contents into the edit field so the user can see it
			iButtonNameTextBox.Text = iButtonNameLabel.Text;
			//Focus the edit field so the user can modify it
			iButtonNameTextBox.Focus();
		}

		private void iButtonNameTextBox_Leave(object sender, System.EventArgs e)
		{
			// The worker is not started again while it is running, nor while an Escape prompt has
			// set cancelUpdateName.
			iButtonNameTextBox.Leave -= new EventHandler(iButtonNameTextBox_Leave);
			//Start updateNameBW to write the modifed name to the iButton
			if (!updateNameBW.IsBusy && !cancelUpdateName)
				updateNameBW.RunWorkerAsync();
		}

		// Aquest metode s'executa des de el background worker.
		private void UpdateiButtonName()
		{
			// Called off the UI thread, it queues itself with BeginInvoke and returns at once, so
			// all control access and the device write run on the UI thread.
			if (this.InvokeRequired)
			{
				this.BeginInvoke(new UpdateNameDelegate(UpdateiButtonName));
			}
			else
			{
				bool result = false;
				byte[] iButtonName = new byte[40];
				iButtonDS1921 ThermochronTag = null;
				iButtonDS1922_3 ThermoHygrochronTag = null;

				ThermochronTag = _MainForm.FindThermochron(_ThisSerial, _MainForm.ThermochronArray);
				ThermoHygrochronTag = _MainForm.FindThermoHygrochron(_ThisSerial, _MainForm.ThermoHygrochronArray);

				// The string array is passed as the format argument array, so {0} in msgUpdateName
				// and msgUpdateFailed becomes the model label text.
				string[] ModelArray = { iButtonModelLabel.Text };
				string pending = string.Format
					(ExpressThermo2007Pro.Resources.Strings.msgUpdateName, ModelArray);

				// Unchanged text means no write: only the edit box is swapped back for the label.
				if (iButtonNameTextBox.Text != iButtonNameLabel.Text)
				{
					// posem la cadena amb 32 caracters d'espai
					if (iButtonNameTextBox.Text == "")
						iButtonName = BuilNameArray("");
					else
						iButtonName = BuilNameArray(iButtonNameTextBox.Text);

					// For a DS9108 the name goes only to the first of the three devices, found by
					// the first 16 characters of ThisSerial.
					if (_DS9108)
					{
                        result = _MainForm.updateiButtonName(_MainForm.FindThermochron(ThisSerial.Substring(0, 16), _MainForm.ThermochronArray), null, iButtonName);
					}
					else
					{
						if (ThermochronTag != null)
							result = _MainForm.updateiButtonName(ThermochronTag, ThermoHygrochronTag, iButtonName);
						else
							result = _MainForm.updateiButtonName(ThermochronTag, ThermoHygrochronTag, iButtonName);
					}

					if (result)
					{
						// A blank name is shown as "..." rather than as empty label text.
						if (iButtonNameTextBox.Text == "")
							iButtonNameLabel.Text = "...";
						else
							iButtonNameLabel.Text = iButtonNameTextBox.Text;

						iButtonNameTextBox.Text = "";
						iButtonNameTextBox.Visible = false;
						iButtonNameLabel.Visible = true;
					}
					else
					{
						// On failure the label keeps its old text and the edit is thrown away.
						pending = string.Format
							(ExpressThermo2007Pro.Resources.Strings.msgUpdateFailed, ModelArray);
						MessageBox.Show(this, pending, "ExpressThermo",
							MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
						iButtonNameLabel.Text = iButtonNameLabel.Text;
						iButtonNameTextBox.Text = "";
						iButtonNameTextBox.Visible = false;
						iButtonNameLabel.Visible = true;
					}
				}
				else
				{
					iButtonNameTextBox.Visible = false;
					iButtonNameLabel.Visible = true;
				}
			}
		}

		private void iButtonNameLabel_MouseHover(object sender, System.EventArgs e)
		{
			downloadToolTip.SetToolTip(iButtonNameLabel, Resources.Strings.iButtonNameLabelToolTip);
		}

		private byte[] BuilNameArray(string name)
		{
			// Example: "Tank" puts its four character codes at indexes 0 to 3, spaces at 4 to 30,
			// and the CRC byte at 31.
			byte[] new_name = new byte[32];
			int i = 0;
			for (; i < name.Length; i++)
			{
				// Each character of the name becomes one byte, so only characters up to 255
				// survive the cast. The name box's MaxLength (31) keeps the name off the CRC slot.
				new_name[i] = (byte)char.Parse(name.Substring(i, 1));
			}

			// Aqui es posteo per que sempre es l'ultima posicio
			for (; i < 31; i++)
			{
				// i carries on from the first loop, so padding starts right after the name; a
				// 31-character name gets no padding.
				new_name[i] = 32;	// espai en ASCII
			}

			// no passem de 31 perque el ultim element es el CRC
			new_name[31] = (byte)CRC8.compute(new_name, 0, 31);
			// Byte 31 holds the result of CRC8.compute over the buffer from 0 with length 31,
			// taken after the padding is written, so the padding must come before it.
			return new_name;
		}

		private void iButtonNameTextBox_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			iButtonNameTextBoxHandler(e);
		}

		private void iButtonNameTextBoxHandler(System.Windows.Forms.KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Return)
			{
				// Return detaches Leave before writing, so the focus change that follows does not
				// reach the Leave path a second time; e.Handled marks the key as dealt with.
				iButtonNameTextBox.Leave -= new EventHandler(iButtonNameTextBox_Leave);
				e.Handled = true;

				//Start updateNameBW to write the modifed name to the iButton after applying changes
				if (!updateNameBW.IsBusy)
					updateNameBW.RunWorkerAsync();
			}
			else if (e.KeyCode == Keys.Escape)
			{
				// cancelUpdateName is set before the dialog takes focus, which keeps the Leave
				// path from writing while the question is open; both answers clear it again.
				cancelUpdateName = true;

				iButtonNameTextBox.Leave -= new EventHandler(iButtonNameTextBox_Leave);
				e.Handled = true;
				DialogResult dr = MessageBox.Show(this, ExpressThermo2007Pro.Resources.Strings.msgExitWithoutUpdating, "ExpressThermo",
						System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question,
						MessageBoxDefaultButton.Button1);
				// Answering No keeps the edit and writes it. Answering Yes discards it and shows
				// the label unchanged.
				if (dr == DialogResult.No)
				{
					//Start updateNameBW to write the modifed name to the iButton
					if (!updateNameBW.IsBusy)
						updateNameBW.RunWorkerAsync();
					cancelUpdateName = false;
				}
				else
				{
					//Restore old name and go back to Label
					iButtonNameTextBox.Text = "";
					iButtonNameLabel.Visible = true;
					iButtonNameTextBox.Visible = false;
					cancelUpdateName = false;
				}
			}
		}

        #endregion

		#endregion
	}
}
